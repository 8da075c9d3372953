/*
 * A Windows Forms dialog that reads four maintenance-notification settings from the selected
 * printer and sends edited values back; each setting is an enable/disable radio pair plus an
 * interval text box. The constructor localizes the captions, picks the icon and fills in defaults.
 * The Load event and the Refresh button then overwrite those defaults with values fetched through
 * ConfigurationGetter. Submit turns the radio states into "1"/"0" and the text boxes into
 * key:value lines, frames them with BuildCommands, and SendCommand routes the result by the
 * printer's interface type. The printer passed to the constructor is used by both the load path
 * and the send path.
 */
namespace obviBex.dialog
{
    using log4net;
    using obviBex;
    using obviBex.Resources.MultiLanguage;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    public class CL4NXWarningConf : Form
    {
        /// <summary>
        /// Set once in the constructor; LoadCL4NX reads its Model and SendCommand reads its
        /// protocol and interface fields.
        /// </summary>
        private ObviBexer printer;
        /// <summary>
        /// Replaced on every LoadCL4NX call. It is cleared first, so a fetch that throws leaves it
        /// null and takes the error path.
        /// </summary>
        private ConfigurationGetter config;
        private IContainer components;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label257;
        private System.Windows.Forms.Label label256;
        private System.Windows.Forms.TextBox txtROLLER_ITV_COUNT;
        private System.Windows.Forms.Label label254;
        private System.Windows.Forms.TextBox txtCUTUNT_ITV_COUNT;
        private System.Windows.Forms.TextBox txtHDCHG_ITV_COUNT;
        private System.Windows.Forms.Label label253;
        private System.Windows.Forms.TextBox txtPRTCLN_ITV_COUNT;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.RadioButton rdoPRTCLN_ENABLED;
        private System.Windows.Forms.RadioButton rdoPRTCLN_DISABLED;
        private System.Windows.Forms.Label label248;
        private System.Windows.Forms.Label label249;
        private System.Windows.Forms.Label label246;
        private System.Windows.Forms.Label label245;
        private System.Windows.Forms.Label label252;
        private System.Windows.Forms.Label label243;
        private System.Windows.Forms.Label label251;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoROLLER_ENABLED;
        private System.Windows.Forms.RadioButton rdoROLLER_DISABLED;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rdoCUTUNT_ENABLED;
        private System.Windows.Forms.RadioButton rdoCUTUNT_DISABLED;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rdoHDCHG_ENABLED;
        private System.Windows.Forms.RadioButton rdoHDCHG_DISABLED;
        /// <summary>
        /// Static logger keyed by this type; only the exception handler in LoadCL4NX writes to it.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private Label label1;

        /// <summary>
        /// InitializeComponent must run first, because ChangeUILangauge and LoadDefaultCL4NX write
        /// to controls it creates. The defaults set here stay visible only until the Load event
        /// runs LoadCL4NX, and they remain if that load returns early.
        /// </summary>
        public CL4NXWarningConf(ObviBexer selprinter)
        {
            this.InitializeComponent();
            this.printer = selprinter;
            this.ChangeUILangauge();
            if (CommonUtilities.VelrotroDataVersion)
            {
                base.Icon = Properties.Resources.velrotroIcon;
            }
            else
            {
                base.Icon = Properties.Resources.icon1;
            }
            this.LoadDropdownCL4NX();
            this.LoadDefaultCL4NX();
        }

        /// <summary>
        /// Wraps a settings body in two length-prefixed layers. The inner count is the ASCII byte
        /// length of settingtmp plus one newline. The outer count is the byte length of the whole
        /// inner block. With a two-character newline and settingtmp "A:1", the inner count is 5,
        /// giving the block "CB,5,\r\nA:1" of 10 bytes. The result is then the 0x12 character
        /// followed by "PA,10," and that block.
        /// </summary>
        private string BuildCommands(string settingtmp, string identifier)
        {
            string block = identifier + ",{b}{/b},";
            block = block + Environment.NewLine;
            // Encoding.ASCII turns each non-ASCII character into one byte, so the count equals the
            // character count.
            block = block.Replace("{b}{/b}", Encoding.ASCII.GetBytes(settingtmp + Environment.NewLine).Length.ToString());
            block = block + settingtmp;
            string command = '\x0012' + "PA,{a}{/a},";
            command = command.Replace("{a}{/a}", Encoding.ASCII.GetBytes(block).Length.ToString());
            return (command + block);
        }

        /// <summary>
        /// Handles the Submit button. It builds eight key:value lines in a fixed order, each radio
        /// giving "1" when its ENABLED option is checked and "0" otherwise, which includes when
        /// neither option is checked. Text box contents are inserted exactly as typed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string setting = "";
            StringBuilder sb = new StringBuilder();
            string prtcln = rdoPRTCLN_ENABLED.Checked ? "1" : "0";
            string hdchg = rdoHDCHG_ENABLED.Checked ? "1" : "0";
            string cutunt = rdoCUTUNT_ENABLED.Checked ? "1" : "0";
            string roller = rdoROLLER_ENABLED.Checked ? "1" : "0";
            setting = setting + "PRTCLN:" + prtcln + Environment.NewLine;
             
            setting = setting + "PRTCLN_ITV_COUNT:" + txtPRTCLN_ITV_COUNT.Text.ToString() + Environment.NewLine;
            setting = setting + "HDCHG:" + hdchg + Environment.NewLine;
            setting = setting + "HDCHG_ITV_COUNT:" + txtHDCHG_ITV_COUNT.Text.ToString() + Environment.NewLine;
            setting = setting + "CUTUNT:" + cutunt + Environment.NewLine;
            setting = setting + "CUTUNT_ITV_COUNT:" + txtCUTUNT_ITV_COUNT.Text.ToString() + Environment.NewLine;
            // The last line gets no trailing newline; BuildCommands adds one newline to its inner
            // byte count.
            setting = (setting + "ROLLER:" + roller + Environment.NewLine) + "ROLLER_ITV_COUNT:" + txtROLLER_ITV_COUNT.Text.ToString();
            sb.Append(this.BuildCommands(setting, "CB"));
            // The argument is a string while sb is a StringBuilder, so the object overload of
            // Equals is used.
            if (!sb.Equals(""))
            {
                this.SendCommand(sb.ToString());
            }

          
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.LoadCL4NX();
        }

        /// <summary>
        /// Overwrites the designer captions with localized strings. The range-hint labels (label1,
        /// label253, label256, label257) keep their designer text.
        /// </summary>
        private void ChangeUILangauge()
        {

            
            this.Text = LanguageStrings.CL4NXNotifSettConfDZ;

            this.rdoPRTCLN_DISABLED.Text = LanguageStrings.CTInterfaceConf_Disable;
            this.rdoHDCHG_DISABLED.Text = LanguageStrings.CTInterfaceConf_Disable;
            this.rdoCUTUNT_DISABLED.Text = LanguageStrings.CTInterfaceConf_Disable;
            this.rdoROLLER_DISABLED.Text = LanguageStrings.CTInterfaceConf_Disable;
            this.rdoPRTCLN_ENABLED.Text = LanguageStrings.CTInterfaceConf_Enable;
            this.rdoHDCHG_ENABLED.Text = LanguageStrings.CTInterfaceConf_Enable;
            this.rdoCUTUNT_ENABLED.Text = LanguageStrings.CTInterfaceConf_Enable;
            this.rdoROLLER_ENABLED.Text = LanguageStrings.CTInterfaceConf_Enable;
            this.label189.Text = LanguageStrings.CL4NXNotifSettDZ;
            this.btnRefresh.Text = LanguageStrings.Main_Refresh;
            this.btnSubmit.Text = LanguageStrings.ConfigurationInfo_Submit;
            this.label252.Text = LanguageStrings.CL4NXNottForPrClenupDZ;
            this.label251.Text = LanguageStrings.CL4NXDistToDisplNotDZ;
            this.label249.Text = LanguageStrings.Cl4NXThermalHeadReplDZ;
            this.label248.Text = LanguageStrings.CL4NXDistToDisplReplDZ;
            this.label246.Text = LanguageStrings.CL4NXnotForReplCuttDZ;
            this.label245.Text = LanguageStrings.CL4NXDistToDispNotCuttDZ;
            this.label243.Text = LanguageStrings.CL4NXWarnNotReplPattDZ;
            this.label254.Text = LanguageStrings.CL4NXWarnDistToDisplPlatDZ;


        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent, so printer values replace the
        /// constructor defaults before the dialog is first shown.
        /// </summary>
        private void CL4NXWarningConf_Load(object sender, EventArgs e)
        {
            this.LoadCL4NX();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns false without touching the controls when the model is UNKNOWN. The callers
        /// ignore the return value.
        /// </summary>
        private bool LoadCL4NX()
        {
            if (!this.printer.Model.Equals(ObviBexer.UNKNOWN))
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.config = null;
                    this.config = new ConfigurationGetter(this.printer);
                    // Blocks the UI thread for 300 ms after the fetch; the finally block restores
                    // the cursor even if the fetch throws.
                    System.Threading.Thread.Sleep(300);
                }
                catch (Exception exception)
                {
                    log.Debug("ConfigurationInfo - Exception : " + exception.Message);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
                // Either a failed fetch or an empty result shows an error and closes the dialog,
                // so the controls are not filled.
                if ((this.config == null) || (this.config.ConfigDict == null))
                {
                    MessageBox.Show(LanguageStrings.ConfigurationInfo_GetPrnCfgErr, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    base.Close();
                    return false;
                }
                // A direct cast, so a ConfigDict of any other type throws InvalidCastException
                // here.
                CL4NXConfigDict configDict = (CL4NXConfigDict)this.config.ConfigDict;
              
                // With auto-check radios, checking ENABLED unchecks DISABLED first, so DISABLED's
                // handler runs before ENABLED's and the text box ends enabled. A value other than
                // "1" or "0" leaves both options unchecked, which Submit sends as "0".
                this.rdoPRTCLN_ENABLED.Checked = configDict.CB_PRTCLN == "1" ? true : false;
                this.rdoPRTCLN_DISABLED.Checked = configDict.CB_PRTCLN =="0"? true:false;

                this.txtPRTCLN_ITV_COUNT.Text = configDict.CB_PRTCLN_ITV_COUNT;

                this.txtHDCHG_ITV_COUNT.Text = configDict.CB_HDCHG_ITV_COUNT;

                this.txtCUTUNT_ITV_COUNT.Text = configDict.CB_CUTUNT_ITV_COUNT;

                this.rdoROLLER_ENABLED.Checked = configDict.CB_ROLLER == "1" ? true : false;
                this.rdoROLLER_DISABLED.Checked = configDict.CB_ROLLER =="0" ?true : false;

                this.txtROLLER_ITV_COUNT.Text = configDict.CB_ROLLER_ITV_COUNT;

                this.rdoHDCHG_ENABLED.Checked = configDict.CB_HDCHG == "1" ? true : false;
                this.rdoHDCHG_DISABLED.Checked = configDict.CB_HDCHG =="0"  ? true : false;

                this.rdoCUTUNT_ENABLED.Checked = configDict.CB_CUTUNT == "1"?true : false;
                this.rdoCUTUNT_DISABLED.Checked = configDict.CB_CUTUNT=="0"?true : false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets each pair to disabled with fixed intervals of 400, 100, 1 and 0. ENABLED is cleared
        /// before DISABLED is set, so DISABLED's handler fires last and the interval box ends
        /// disabled.
        /// </summary>
        private void LoadDefaultCL4NX()
        {
    

            this.rdoPRTCLN_ENABLED.Checked = false;
            this.rdoPRTCLN_DISABLED.Checked = true;
            this.txtPRTCLN_ITV_COUNT.Text = "400";

            this.rdoHDCHG_ENABLED.Checked = false;
            this.rdoHDCHG_DISABLED.Checked = true;
            this.txtHDCHG_ITV_COUNT.Text = "100";

            this.rdoCUTUNT_ENABLED.Checked = false;
            this.rdoCUTUNT_DISABLED.Checked = true;
            this.txtCUTUNT_ITV_COUNT.Text = "1";

            this.rdoROLLER_ENABLED.Checked = false;
            this.rdoROLLER_DISABLED.Checked = true;
            this.txtROLLER_ITV_COUNT.Text = "0";

        }

        private void LoadDropdownCL4NX()
        {
       
           
        }

        /// <summary>
        /// Each of these handlers sets its text box's Enabled flag unconditionally. CheckedChanged
        /// fires on both check and uncheck, so the final state comes from whichever handler of the
        /// pair fires last.
        /// </summary>
        private void rdoCUTUNT_DISABLED_CheckedChanged(object sender, EventArgs e)
        {
            this.txtCUTUNT_ITV_COUNT.Enabled = false;
        }

        private void rdoCUTUNT_ENABLED_CheckedChanged(object sender, EventArgs e)
        {
            this.txtCUTUNT_ITV_COUNT.Enabled = true;
        }

        private void rdoHDCHG_DISABLED_CheckedChanged(object sender, EventArgs e)
        {
            this.txtHDCHG_ITV_COUNT.Enabled = false;
        }

        private void rdoHDCHG_ENABLED_CheckedChanged(object sender, EventArgs e)
        {
            this.txtHDCHG_ITV_COUNT.Enabled = true;
        }

        private void rdoPRTCLN_DISABLED_CheckedChanged(object sender, EventArgs e)
        {
            this.txtPRTCLN_ITV_COUNT.Enabled = false;
        }

        private void rdoPRTCLN_ENABLED_CheckedChanged(object sender, EventArgs e)
        {
            this.txtPRTCLN_ITV_COUNT.Enabled = true;
        }

        private void rdoROLLER_DISABLED_CheckedChanged(object sender, EventArgs e)
        {
            this.txtROLLER_ITV_COUNT.Enabled = false;
        }

        private void rdoROLLER_ENABLED_CheckedChanged(object sender, EventArgs e)
        {
            this.txtROLLER_ITV_COUNT.Enabled = true;
        }

        /// <summary>
        /// When the printer does not use the standard protocol, CommonUtilities.SBPLNonStandConf
        /// converts the data first. The data is then dispatched by an exact match on the interface
        /// string. If none of the four strings matches, nothing is sent and flag stays true, so the
        /// success message still appears. Any exception from conversion or sending is shown to the
        /// user instead.
        /// </summary>
        private void SendCommand(string data){
            bool flag = true;
            try
            {
                if (!this.printer.StandardProtocol)
                {
                    data = CommonUtilities.SBPLNonStandConf(data, this.printer);
                }
                if (this.printer.InterfaceType == "LAN INTERFACE")
                {
                    CommonUtilities.sendSBPL(this.printer, data, false);
                }
                else if (this.printer.InterfaceType == "SERIAL INTERFACE")
                {
                    CommonUtilities.sendSerialSBPLCommand(this.printer, data, false);
                }
                else if (this.printer.InterfaceType == "PARALLEL INTERFACE")
                {
                    CommonUtilities.sendLPTSBPL(this.printer, data, false);
                }
                else if (this.printer.InterfaceType == "USB INTERFACE")
                {
                    CommonUtilities.sendUSBSBPL(this.printer, data, false);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(LanguageStrings.Main_Error + " : " + exception.Message);
                flag = false;
            }
            if (flag)
            {
                MessageBox.Show(LanguageStrings.CL4nXwrngCmdSentSuccDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Designer layout. It wires Submit to button1_Click, Refresh to btnRefresh_Click, the
        /// form's Load event, and all eight CheckedChanged handlers. The ENABLED radios start
        /// checked, and each is set before its handler is attached, so no handler fires during
        /// setup. The text boxes cap input at 3 or 4 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CL4NXWarningConf));
            this.btnSubmit = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.label189 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rdoCUTUNT_ENABLED = new System.Windows.Forms.RadioButton();
            this.rdoCUTUNT_DISABLED = new System.Windows.Forms.RadioButton();
            this.txtPRTCLN_ITV_COUNT = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoHDCHG_ENABLED = new System.Windows.Forms.RadioButton();
            this.rdoHDCHG_DISABLED = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoROLLER_ENABLED = new System.Windows.Forms.RadioButton();
            this.rdoROLLER_DISABLED = new System.Windows.Forms.RadioButton();
            this.label257 = new System.Windows.Forms.Label();
            this.label256 = new System.Windows.Forms.Label();
            this.txtROLLER_ITV_COUNT = new System.Windows.Forms.TextBox();
            this.label254 = new System.Windows.Forms.Label();
            this.txtCUTUNT_ITV_COUNT = new System.Windows.Forms.TextBox();
            this.txtHDCHG_ITV_COUNT = new System.Windows.Forms.TextBox();
            this.label253 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.rdoPRTCLN_ENABLED = new System.Windows.Forms.RadioButton();
            this.rdoPRTCLN_DISABLED = new System.Windows.Forms.RadioButton();
            this.label248 = new System.Windows.Forms.Label();
            this.label249 = new System.Windows.Forms.Label();
            this.label246 = new System.Windows.Forms.Label();
            this.label245 = new System.Windows.Forms.Label();
            this.label252 = new System.Windows.Forms.Label();
            this.label243 = new System.Windows.Forms.Label();
            this.label251 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(249, 448);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 25;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.button1_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(211, 52);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(103, 14);
            this.label30.TabIndex = 7;
            this.label30.Text = "(010-200) [1=50ns] ";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(152, 48);
            this.textBox1.MaxLength = 3;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(57, 20);
            this.textBox1.TabIndex = 6;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(15, 54);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(134, 14);
            this.label34.TabIndex = 5;
            this.label34.Text = "Acknowledgement Length:";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(265, 15);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(111, 18);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Single-Item Buffer";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(150, 14);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(103, 18);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Multi-Item Buffer";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(369, 79);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "Set";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(36, 18);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(115, 14);
            this.label35.TabIndex = 0;
            this.label35.Text = "Data Received Mode: ";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(137, 6);
            this.textBox2.MaxLength = 15;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(97, 20);
            this.textBox2.TabIndex = 4;
            this.textBox2.Text = "192.168.1.1";
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(239, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(52, 25);
            this.button3.TabIndex = 3;
            this.button3.Text = "Set";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(2, 9);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(60, 14);
            this.label48.TabIndex = 0;
            this.label48.Text = "IP Address";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(168, 448);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 26;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // textBox6
            // 
            this.textBox6.Enabled = false;
            this.textBox6.Location = new System.Drawing.Point(156, 53);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(147, 20);
            this.textBox6.TabIndex = 37;
            this.textBox6.Text = "0.0.0.0";
            // 
            // textBox7
            // 
            this.textBox7.Enabled = false;
            this.textBox7.Location = new System.Drawing.Point(157, 83);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(147, 20);
            this.textBox7.TabIndex = 38;
            this.textBox7.Text = "0.0.0.0";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(15, 144);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(134, 13);
            this.label104.TabIndex = 40;
            this.label104.Text = " IPv6 DNS primary address";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(52, 118);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(93, 13);
            this.label105.TabIndex = 39;
            this.label105.Text = "Ipv6 Subnet prefix";
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(26, 85);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(125, 16);
            this.label106.TabIndex = 36;
            this.label106.Text = "Ipv6 Default Router";
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(34, 51);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(117, 20);
            this.label107.TabIndex = 35;
            this.label107.Text = " IPv6 address";
            this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(31, 21);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(118, 24);
            this.label108.TabIndex = 33;
            this.label108.Text = "DHCPv4 setting";
            this.label108.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton6);
            this.groupBox2.Controls.Add(this.radioButton7);
            this.groupBox2.Controls.Add(this.radioButton8);
            this.groupBox2.Location = new System.Drawing.Point(154, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(233, 35);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(152, 11);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(60, 17);
            this.radioButton6.TabIndex = 30;
            this.radioButton6.Text = "Disable";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Checked = true;
            this.radioButton7.Location = new System.Drawing.Point(18, 9);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(58, 17);
            this.radioButton7.TabIndex = 28;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "Enable";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(86, 9);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(60, 17);
            this.radioButton8.TabIndex = 29;
            this.radioButton8.Text = "Disable";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // label189
            // 
            this.label189.AutoSize = true;
            this.label189.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label189.ForeColor = System.Drawing.Color.Navy;
            this.label189.Location = new System.Drawing.Point(4, 9);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(154, 19);
            this.label189.TabIndex = 42;
            this.label189.Text = "Notification Setting";
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.groupBox4);
            this.panel4.Controls.Add(this.txtPRTCLN_ITV_COUNT);
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Controls.Add(this.label257);
            this.panel4.Controls.Add(this.label256);
            this.panel4.Controls.Add(this.txtROLLER_ITV_COUNT);
            this.panel4.Controls.Add(this.label254);
            this.panel4.Controls.Add(this.txtCUTUNT_ITV_COUNT);
            this.panel4.Controls.Add(this.txtHDCHG_ITV_COUNT);
            this.panel4.Controls.Add(this.label253);
            this.panel4.Controls.Add(this.groupBox17);
            this.panel4.Controls.Add(this.label248);
            this.panel4.Controls.Add(this.label249);
            this.panel4.Controls.Add(this.label246);
            this.panel4.Controls.Add(this.label245);
            this.panel4.Controls.Add(this.label252);
            this.panel4.Controls.Add(this.label243);
            this.panel4.Controls.Add(this.label251);
            this.panel4.Location = new System.Drawing.Point(8, 31);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(448, 411);
            this.panel4.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(268, 235);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 23);
            this.label1.TabIndex = 142;
            this.label1.Text = "10~100 (km)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rdoCUTUNT_ENABLED);
            this.groupBox4.Controls.Add(this.rdoCUTUNT_DISABLED);
            this.groupBox4.Location = new System.Drawing.Point(194, 130);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(233, 35);
            this.groupBox4.TabIndex = 141;
            this.groupBox4.TabStop = false;
            // 
            // rdoCUTUNT_ENABLED
            // 
            this.rdoCUTUNT_ENABLED.AutoSize = true;
            this.rdoCUTUNT_ENABLED.Checked = true;
            this.rdoCUTUNT_ENABLED.Location = new System.Drawing.Point(13, 11);
            this.rdoCUTUNT_ENABLED.Name = "rdoCUTUNT_ENABLED";
            this.rdoCUTUNT_ENABLED.Size = new System.Drawing.Size(58, 17);
            this.rdoCUTUNT_ENABLED.TabIndex = 28;
            this.rdoCUTUNT_ENABLED.TabStop = true;
            this.rdoCUTUNT_ENABLED.Text = "Enable";
            this.rdoCUTUNT_ENABLED.UseVisualStyleBackColor = true;
            this.rdoCUTUNT_ENABLED.CheckedChanged += new System.EventHandler(this.rdoCUTUNT_ENABLED_CheckedChanged);
            // 
            // rdoCUTUNT_DISABLED
            // 
            this.rdoCUTUNT_DISABLED.AutoSize = true;
            this.rdoCUTUNT_DISABLED.Location = new System.Drawing.Point(86, 11);
            this.rdoCUTUNT_DISABLED.Name = "rdoCUTUNT_DISABLED";
            this.rdoCUTUNT_DISABLED.Size = new System.Drawing.Size(60, 17);
            this.rdoCUTUNT_DISABLED.TabIndex = 29;
            this.rdoCUTUNT_DISABLED.Text = "Disable";
            this.rdoCUTUNT_DISABLED.UseVisualStyleBackColor = true;
            this.rdoCUTUNT_DISABLED.CheckedChanged += new System.EventHandler(this.rdoCUTUNT_DISABLED_CheckedChanged);
            // 
            // txtPRTCLN_ITV_COUNT
            // 
            this.txtPRTCLN_ITV_COUNT.Location = new System.Drawing.Point(194, 44);
            this.txtPRTCLN_ITV_COUNT.MaxLength = 4;
            this.txtPRTCLN_ITV_COUNT.Name = "txtPRTCLN_ITV_COUNT";
            this.txtPRTCLN_ITV_COUNT.Size = new System.Drawing.Size(70, 20);
            this.txtPRTCLN_ITV_COUNT.TabIndex = 109;
     
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoHDCHG_ENABLED);
            this.groupBox3.Controls.Add(this.rdoHDCHG_DISABLED);
            this.groupBox3.Location = new System.Drawing.Point(195, 65);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(233, 35);
            this.groupBox3.TabIndex = 140;
            this.groupBox3.TabStop = false;
            // 
            // rdoHDCHG_ENABLED
            // 
            this.rdoHDCHG_ENABLED.AutoSize = true;
            this.rdoHDCHG_ENABLED.Checked = true;
            this.rdoHDCHG_ENABLED.Location = new System.Drawing.Point(13, 11);
            this.rdoHDCHG_ENABLED.Name = "rdoHDCHG_ENABLED";
            this.rdoHDCHG_ENABLED.Size = new System.Drawing.Size(58, 17);
            this.rdoHDCHG_ENABLED.TabIndex = 28;
            this.rdoHDCHG_ENABLED.TabStop = true;
            this.rdoHDCHG_ENABLED.Text = "Enable";
            this.rdoHDCHG_ENABLED.UseVisualStyleBackColor = true;
            this.rdoHDCHG_ENABLED.CheckedChanged += new System.EventHandler(this.rdoHDCHG_ENABLED_CheckedChanged);
            // 
            // rdoHDCHG_DISABLED
            // 
            this.rdoHDCHG_DISABLED.AutoSize = true;
            this.rdoHDCHG_DISABLED.Location = new System.Drawing.Point(86, 11);
            this.rdoHDCHG_DISABLED.Name = "rdoHDCHG_DISABLED";
            this.rdoHDCHG_DISABLED.Size = new System.Drawing.Size(60, 17);
            this.rdoHDCHG_DISABLED.TabIndex = 29;
            this.rdoHDCHG_DISABLED.Text = "Disable";
            this.rdoHDCHG_DISABLED.UseVisualStyleBackColor = true;
            this.rdoHDCHG_DISABLED.CheckedChanged += new System.EventHandler(this.rdoHDCHG_DISABLED_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoROLLER_ENABLED);
            this.groupBox1.Controls.Add(this.rdoROLLER_DISABLED);
            this.groupBox1.Location = new System.Drawing.Point(195, 194);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(233, 35);
            this.groupBox1.TabIndex = 138;
            this.groupBox1.TabStop = false;
            // 
            // rdoROLLER_ENABLED
            // 
            this.rdoROLLER_ENABLED.AutoSize = true;
            this.rdoROLLER_ENABLED.Checked = true;
            this.rdoROLLER_ENABLED.Location = new System.Drawing.Point(13, 11);
            this.rdoROLLER_ENABLED.Name = "rdoROLLER_ENABLED";
            this.rdoROLLER_ENABLED.Size = new System.Drawing.Size(58, 17);
            this.rdoROLLER_ENABLED.TabIndex = 28;
            this.rdoROLLER_ENABLED.TabStop = true;
            this.rdoROLLER_ENABLED.Text = "Enable";
            this.rdoROLLER_ENABLED.UseVisualStyleBackColor = true;
            this.rdoROLLER_ENABLED.CheckedChanged += new System.EventHandler(this.rdoROLLER_ENABLED_CheckedChanged);
            // 
            // rdoROLLER_DISABLED
            // 
            this.rdoROLLER_DISABLED.AutoSize = true;
            this.rdoROLLER_DISABLED.Location = new System.Drawing.Point(86, 11);
            this.rdoROLLER_DISABLED.Name = "rdoROLLER_DISABLED";
            this.rdoROLLER_DISABLED.Size = new System.Drawing.Size(60, 17);
            this.rdoROLLER_DISABLED.TabIndex = 29;
            this.rdoROLLER_DISABLED.Text = "Disable";
            this.rdoROLLER_DISABLED.UseVisualStyleBackColor = true;
            this.rdoROLLER_DISABLED.CheckedChanged += new System.EventHandler(this.rdoROLLER_DISABLED_CheckedChanged);
            // 
            // label257
            // 
            this.label257.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label257.Location = new System.Drawing.Point(271, 108);
            this.label257.Name = "label257";
            this.label257.Size = new System.Drawing.Size(66, 23);
            this.label257.TabIndex = 137;
            this.label257.Text = "10~100 (km)";
            this.label257.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label256
            // 
            this.label256.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label256.Location = new System.Drawing.Point(269, 175);
            this.label256.Name = "label256";
            this.label256.Size = new System.Drawing.Size(86, 20);
            this.label256.TabIndex = 136;
            this.label256.Text = "10~1000 (k cuts)";
            this.label256.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtROLLER_ITV_COUNT
            // 
            this.txtROLLER_ITV_COUNT.Location = new System.Drawing.Point(195, 236);
            this.txtROLLER_ITV_COUNT.MaxLength = 3;
            this.txtROLLER_ITV_COUNT.Name = "txtROLLER_ITV_COUNT";
            this.txtROLLER_ITV_COUNT.Size = new System.Drawing.Size(70, 20);
            this.txtROLLER_ITV_COUNT.TabIndex = 133;
            // 
            // label254
            // 
            this.label254.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label254.Location = new System.Drawing.Point(7, 230);
            this.label254.Name = "label254";
            this.label254.Size = new System.Drawing.Size(180, 38);
            this.label254.TabIndex = 132;
            this.label254.Text = "Distance to Display Notification for Replacing Platen Roller";
            this.label254.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCUTUNT_ITV_COUNT
            // 
            this.txtCUTUNT_ITV_COUNT.Location = new System.Drawing.Point(194, 173);
            this.txtCUTUNT_ITV_COUNT.MaxLength = 4;
            this.txtCUTUNT_ITV_COUNT.Name = "txtCUTUNT_ITV_COUNT";
            this.txtCUTUNT_ITV_COUNT.Size = new System.Drawing.Size(70, 20);
            this.txtCUTUNT_ITV_COUNT.TabIndex = 131;
           
            // 
            // txtHDCHG_ITV_COUNT
            // 
            this.txtHDCHG_ITV_COUNT.Location = new System.Drawing.Point(195, 108);
            this.txtHDCHG_ITV_COUNT.MaxLength = 3;
            this.txtHDCHG_ITV_COUNT.Name = "txtHDCHG_ITV_COUNT";
            this.txtHDCHG_ITV_COUNT.Size = new System.Drawing.Size(70, 20);
            this.txtHDCHG_ITV_COUNT.TabIndex = 129;
           
            // 
            // label253
            // 
            this.label253.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label253.Location = new System.Drawing.Point(268, 44);
            this.label253.Name = "label253";
            this.label253.Size = new System.Drawing.Size(73, 20);
            this.label253.TabIndex = 127;
            this.label253.Text = "10~1000 (m)";
            this.label253.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.rdoPRTCLN_ENABLED);
            this.groupBox17.Controls.Add(this.rdoPRTCLN_DISABLED);
            this.groupBox17.Location = new System.Drawing.Point(194, 3);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(233, 35);
            this.groupBox17.TabIndex = 90;
            this.groupBox17.TabStop = false;
            // 
            // rdoPRTCLN_ENABLED
            // 
            this.rdoPRTCLN_ENABLED.AutoSize = true;
            this.rdoPRTCLN_ENABLED.Checked = true;
            this.rdoPRTCLN_ENABLED.Location = new System.Drawing.Point(13, 11);
            this.rdoPRTCLN_ENABLED.Name = "rdoPRTCLN_ENABLED";
            this.rdoPRTCLN_ENABLED.Size = new System.Drawing.Size(58, 17);
            this.rdoPRTCLN_ENABLED.TabIndex = 28;
            this.rdoPRTCLN_ENABLED.TabStop = true;
            this.rdoPRTCLN_ENABLED.Text = "Enable";
            this.rdoPRTCLN_ENABLED.UseVisualStyleBackColor = true;
            this.rdoPRTCLN_ENABLED.CheckedChanged += new System.EventHandler(this.rdoPRTCLN_ENABLED_CheckedChanged);
            // 
            // rdoPRTCLN_DISABLED
            // 
            this.rdoPRTCLN_DISABLED.AutoSize = true;
            this.rdoPRTCLN_DISABLED.Location = new System.Drawing.Point(86, 11);
            this.rdoPRTCLN_DISABLED.Name = "rdoPRTCLN_DISABLED";
            this.rdoPRTCLN_DISABLED.Size = new System.Drawing.Size(60, 17);
            this.rdoPRTCLN_DISABLED.TabIndex = 29;
            this.rdoPRTCLN_DISABLED.Text = "Disable";
            this.rdoPRTCLN_DISABLED.UseVisualStyleBackColor = true;
            this.rdoPRTCLN_DISABLED.CheckedChanged += new System.EventHandler(this.rdoPRTCLN_DISABLED_CheckedChanged);
            // 
            // label248
            // 
            this.label248.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label248.Location = new System.Drawing.Point(7, 103);
            this.label248.Name = "label248";
            this.label248.Size = new System.Drawing.Size(180, 28);
            this.label248.TabIndex = 96;
            this.label248.Text = "Distance to Display Notification for Replacing Thermal Head";
            this.label248.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label249
            // 
            this.label249.Location = new System.Drawing.Point(1, 73);
            this.label249.Name = "label249";
            this.label249.Size = new System.Drawing.Size(186, 28);
            this.label249.TabIndex = 95;
            this.label249.Text = "Notification for Replacing Thermal Head";
            this.label249.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label246
            // 
            this.label246.Location = new System.Drawing.Point(-1, 132);
            this.label246.Name = "label246";
            this.label246.Size = new System.Drawing.Size(188, 35);
            this.label246.TabIndex = 99;
            this.label246.Text = "Notification for Replacing Cutter Unit";
            this.label246.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label245
            // 
            this.label245.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label245.Location = new System.Drawing.Point(7, 163);
            this.label245.Name = "label245";
            this.label245.Size = new System.Drawing.Size(180, 41);
            this.label245.TabIndex = 100;
            this.label245.Text = "Distance to Display Notification for Replacing Cutter Unit";
            this.label245.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label252
            // 
            this.label252.Location = new System.Drawing.Point(-1, 14);
            this.label252.Name = "label252";
            this.label252.Size = new System.Drawing.Size(188, 17);
            this.label252.TabIndex = 89;
            this.label252.Text = "Notification for Printer Cleanup";
            this.label252.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label243
            // 
            this.label243.Location = new System.Drawing.Point(10, 202);
            this.label243.Name = "label243";
            this.label243.Size = new System.Drawing.Size(177, 27);
            this.label243.TabIndex = 102;
            this.label243.Text = "Notification for Replacing Platen Roller";
            this.label243.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label251
            // 
            this.label251.Location = new System.Drawing.Point(-1, 41);
            this.label251.Name = "label251";
            this.label251.Size = new System.Drawing.Size(188, 28);
            this.label251.TabIndex = 91;
            this.label251.Text = "Distance to Display Notification";
            this.label251.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CL4NXWarningConf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(460, 474);
            this.Controls.Add(this.label189);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnSubmit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CL4NXWarningConf";
            this.Text = "CL4NX Notification Configuration";
            this.Load += new System.EventHandler(this.CL4NXWarningConf_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
