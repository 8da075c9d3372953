/*
 * Reads the application settings of a CL4NX series printer and lets the user change them on five
 * tabs, one per command language (SBPL, SZPL, SIPL, SDPL, STCL). The constructor localizes labels,
 * fills each combo from a dictionary and writes default values. The Load event then reads a
 * CL4NXConfigDict through ConfigurationGetter, enables tabs by the printer's application mode and
 * copies the values into the controls. Each tab's Set button validates its fields, joins them into
 * NAME:value lines, passes them to CommonUtilities.BuildCommands with a two-letter prefix and
 * sends the result over the printer's interface. isFirstLoaded and isNonStandardCode carry state
 * from loading into validation and saving.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using log4net;
using DataConversion;
using obviBex.Resources.MultiLanguage;
namespace obviBex.dialog
{
    public partial class CL4NXApplicationsConf : Form
    {
	
	#region Global Variables declaration and definition
        /// <summary>
        /// Stays true until LoadCL4NX has copied printer values into the controls. The kanji combo
        /// handlers check it, so the SelectedIndexChanged events raised while data sources are
        /// bound and defaults are written do not pop up validation messages.
        /// </summary>
        private bool isFirstLoaded = true;
        /// <summary>
        /// Choice lists for the SBPL combos, keyed by the setting number as text and shown by their
        /// Value. Each is filled once by LoadDropdownCL4NX; its Add calls would throw
        /// ArgumentException on a second run because the keys would already exist.
        /// </summary>
        private Dictionary<string, string> SBDictShotai = new Dictionary<string, string>();
        private Dictionary<string, string> SBDictCodePage = new Dictionary<string, string>();
        private Dictionary<string, string> SBDictKanjiMode = new Dictionary<string, string>();
        private Dictionary<string, string> SBDictKanjiCode = new Dictionary<string, string>();
        private Dictionary<string, string> SBDictProportionalPitch = new Dictionary<string, string>();
        private Dictionary<string, string> SBDictZeroSlash = new Dictionary<string, string>();

        /// <summary>
        /// Choice lists for the SZPL protocol and date format combos and for the SDPL and STCL
        /// control code combos. The save methods send SelectedIndex, not the bound Key, so a list's
        /// position must match its key, which here runs 0, 1, 2 in insertion order.
        /// </summary>
        private Dictionary<string, string> SZDictPROTOCOL = new Dictionary<string, string>();
        private Dictionary<string, string> SZDictDATE_FORM = new Dictionary<string, string>();
        private Dictionary<string, string> SZDictSD_CONTROL_CODE = new Dictionary<string, string>();
        private Dictionary<string, string> STDictSTCONTROL_CODE = new Dictionary<string, string>();
        /// <summary>
        /// Shared table of the 256 single-byte code values: the key is the number 0 to 255 as
        /// decimal text, and the value is the text Conversion.IntToHex gives for it. All twenty
        /// code combos on the five tabs display this table, and every Validate method accepts a
        /// combo's text only if it equals one of these values.
        /// </summary>
        private Dictionary<string, string> SBSTDCODEDict = new Dictionary<string, string>();
       
        /// <summary>
        /// Printer chosen by the caller. Its Model decides whether values are loaded, and its
        /// StandardProtocol and InterfaceType decide how SendCommand delivers data.
        /// </summary>
        ObviBexer printer;
        /// <summary>
        /// Result of the last LoadCL4NX attempt. It is reset to null before each fetch, so a failed
        /// fetch cannot leave an earlier result in place.
        /// </summary>
        ConfigurationGetter config;
        /// <summary>
        /// Set by LoadCL4NX from SB_STDCODE; it is true when the printer reports a value other than
        /// "0". SaveSBPL adds the seven SBPL control codes only when it is true, and the SBPL Set
        /// handler then adds a restart note to its message.
        /// </summary>
        bool isNonStandardCode = false;
        #endregion

	#region Common Methods
        public CL4NXApplicationsConf(ObviBexer selprinter)
        {
            // Controls must exist before anything below touches them. LoadDropdownCL4NX must run
            // before LoadDefaultCL4NX, since setting SelectedIndex on a combo with no items throws
            // ArgumentOutOfRangeException.
            InitializeComponent();
          
            printer = selprinter;
            ChangeUILangauge();
            // The icon depends on CommonUtilities.RalmeVexVersion. Both icons come from the
            // project resources and replace the one set by the designer.
            if (CommonUtilities.RalmeVexVersion)
            {                
                this.Icon = Properties.Resources.okiIcon; 
            }
            else
            {
                this.Icon = Properties.Resources.icon1;                           
            }
            LoadDropdownCL4NX();
            LoadDefaultCL4NX();            
        }
        #endregion

	#region Private Method -- Load Default CL4NX values
        /// <summary>
        /// Puts starting values into the controls before any printer data is read; they stay if
        /// loading fails. Indexes refer to the lists built by LoadDropdownCL4NX: code page 1 is
        /// CP858 and character set 3 is GB18030. The code combos receive plain text such as "94"
        /// rather than a selected item, and the numeric boxes receive "0".
        /// </summary>
        void LoadDefaultCL4NX() 
        {
            cboSB_SHOTAI.SelectedIndex = 0;
            // Both radio buttons are written in turn, so the result is the same whatever the
            // designer had checked. The same pattern follows for the SIPL and STCL zero slash
            // pairs.
            rdoSB_CMDERR_ENABLED.Checked = false;
            rdoSB_CMDERR_DISABLED.Checked = true;
            cboSB_CODE_PAGE.SelectedIndex = 1;
            cboSB_KANJI_MODE.SelectedIndex = 3;

            txtSZ_PITCH_OFFSET.Text = "0";
            txtSZ_SHIFT_OFFSET.Text = "0";
            cboSZ_PROTOCOL.SelectedIndex = 0;
            txtSZ_CMD_HEAD.Text = "94";
            txtSZ_CTR_HEAD.Text = "126";
            txtSZ_DELIMITER.Text = "44";
            cboSZ_DATE_FORM.SelectedIndex = 0;

            rdoSI_ZEROSLASH_ENABLED.Checked = false;
            rdoSI_ZEROSLASH_DISABLED.Checked = true;
            txtSI_EURO.Text = "213";

            cboSD_CONTROL_CODE.SelectedIndex = 0;
            txtSD_SOHCODE.Text = "1";
            txtSD_STXCODE.Text = "2";
            txtSD_CRCODE.Text = "13";
            txtSD_CNTCODE.Text = "94";

            cboST_CONTROL_CODE.SelectedIndex = 0;
            txtST_CMD_HEAD1.Text = "27";
            txtST_CMD_HEAD2.Text = "10";
            txtST_CMD_HEAD3.Text = "0";
            txtST_EUROCODE.Text = "213";
            rdoST_ZEROSLASH_ENABLED.Checked = false;
            rdoST_ZEROSLASH_DISABLED.Checked = true;
        }
        #endregion

	#region Private Method - Load CL4NX Dropdown
        /// <summary>
        /// Binds every combo to its dictionary, each through its own new BindingSource, showing
        /// Value and holding Key. Separate BindingSource objects matter for the twenty code combos
        /// that share SBSTDCODEDict. With one shared source they would share one current position,
        /// so picking a value in one combo would move all of them.
        /// </summary>
        void LoadDropdownCL4NX()
        {
            cboSB_SHOTAI.Items.Clear();
            SBDictShotai.Add("0", "Gothic");
            SBDictShotai.Add("1", "Mincho");
            cboSB_SHOTAI.DataSource = new BindingSource(SBDictShotai, null);
            cboSB_SHOTAI.DisplayMember = "Value";
            cboSB_SHOTAI.ValueMember = "Key";

            cboSB_CODE_PAGE.Items.Clear();
            // Key and list position agree for all 19 entries, 0 to 18, so the index SaveSBPL sends
            // and the index LoadCL4NX reads both mean the key shown here.
            SBDictCodePage.Add("0","UTF8");
            SBDictCodePage.Add("1", "CP858");
            SBDictCodePage.Add("2", "ISO8859-1");
            SBDictCodePage.Add("3", "ISO8859-2");
            SBDictCodePage.Add("4", "ISO8859-9");
            SBDictCodePage.Add("5", "CP737");
            SBDictCodePage.Add("6", "CP855");
            SBDictCodePage.Add("7", "CP850");
            SBDictCodePage.Add("8", "CP852");
            SBDictCodePage.Add("9", "CP857");
            SBDictCodePage.Add("10", "CP866");
            SBDictCodePage.Add("11", "CP1250");
            SBDictCodePage.Add("12", "CP1251");
            SBDictCodePage.Add("13", "CP1252");
            SBDictCodePage.Add("14", "CP1253");
            SBDictCodePage.Add("15", "CP1254");
            SBDictCodePage.Add("16", "CP1257");
            SBDictCodePage.Add("17", "CP869");
            SBDictCodePage.Add("18", "JIS X0201");
  
            cboSB_CODE_PAGE.DataSource = new BindingSource(SBDictCodePage, null);
            cboSB_CODE_PAGE.DisplayMember = "Value";
            cboSB_CODE_PAGE.ValueMember = "Key";

            cboSB_KANJI_MODE.Items.Clear();
            // Positions 3, 4 and 5 here line up with the same names at positions 3, 4 and 5 of
            // SBDictKanjiCode. ValidateSBPL relies on that to require equal indexes for GB18030,
            // BIG5 and KSC5601.
            SBDictKanjiMode.Add("0", "JIS X0208 compatible");
            SBDictKanjiMode.Add("1", "JIS X0208");
            SBDictKanjiMode.Add("2", "JIS X0213");
            SBDictKanjiMode.Add("3", "GB18030");
            SBDictKanjiMode.Add("4", "BIG5");
            SBDictKanjiMode.Add("5", "KSC5601");            
            // Binding this source can raise SelectedIndexChanged, which runs
            // cboSB_KANJI_MODE_SelectedIndexChanged while cboSB_KANJICODE is still unbound.
            // Because isFirstLoaded is still true, only the font type combo is enabled or disabled
            // and no validation runs.
            cboSB_KANJI_MODE.DataSource = new BindingSource(SBDictKanjiMode, null);
            cboSB_KANJI_MODE.DisplayMember = "Value";
            cboSB_KANJI_MODE.ValueMember = "Key";

            cboSB_KANJICODE.Items.Clear();
            SBDictKanjiCode.Add("0", "JIS code");
            SBDictKanjiCode.Add("1", "SJIS code");
            SBDictKanjiCode.Add("2", "Unicode (UTF16)");
            SBDictKanjiCode.Add("3", "GB18030");
            SBDictKanjiCode.Add("4", "BIG5");
            SBDictKanjiCode.Add("5", "KSC5601");
            cboSB_KANJICODE.DataSource = new BindingSource(SBDictKanjiCode, null);
            cboSB_KANJICODE.DisplayMember = "Value";
            cboSB_KANJICODE.ValueMember = "Key";

            cboSB_PROPORTIONAL.Items.Clear();
            SBDictProportionalPitch.Add("0", "Fixed pitch");
            SBDictProportionalPitch.Add("1", "Proportional pitch");
            cboSB_PROPORTIONAL.DataSource = new BindingSource(SBDictProportionalPitch, null);
            cboSB_PROPORTIONAL.DisplayMember = "Value";
            cboSB_PROPORTIONAL.ValueMember = "Key";

            cboSB_ZEROSLASH.Items.Clear();
            SBDictZeroSlash.Add("0","Disable");
            SBDictZeroSlash.Add("1","Enable");
            cboSB_ZEROSLASH.DataSource = new BindingSource(SBDictZeroSlash, null);
            cboSB_ZEROSLASH.DisplayMember = "Value";
            cboSB_ZEROSLASH.ValueMember = "Key";

            cboSZ_PROTOCOL.Items.Clear();
            SZDictPROTOCOL.Add("0", "None");
            SZDictPROTOCOL.Add("1", "ACK/NAK");
            cboSZ_PROTOCOL.DataSource = new BindingSource(SZDictPROTOCOL, null);
            cboSZ_PROTOCOL.DisplayMember = "Value";
            cboSZ_PROTOCOL.ValueMember = "Key";

            cboSZ_DATE_FORM.Items.Clear();
            SZDictDATE_FORM.Add("0", "Normal");
            SZDictDATE_FORM.Add("1", "MM/DD/YY(24 hours)");
            SZDictDATE_FORM.Add("2", "MM/DD/YY(12 hours");
            SZDictDATE_FORM.Add("3", "DD/MM/YY(24 hours)");
            SZDictDATE_FORM.Add("4", "DD/MM/YY(12 hours)");
            cboSZ_DATE_FORM.DataSource = new BindingSource(SZDictDATE_FORM, null);
            cboSZ_DATE_FORM.DisplayMember = "Value";
            cboSZ_DATE_FORM.ValueMember = "Key";

            cboSD_CONTROL_CODE.Items.Clear();
            SZDictSD_CONTROL_CODE.Add("0", "Standard code");
            SZDictSD_CONTROL_CODE.Add("1", "Alternate code 1");
            SZDictSD_CONTROL_CODE.Add("2", "Alternate code 2");
            SZDictSD_CONTROL_CODE.Add("3", "User code");
            cboSD_CONTROL_CODE.DataSource = new BindingSource(SZDictSD_CONTROL_CODE, null);
            cboSD_CONTROL_CODE.DisplayMember = "Value";
            cboSD_CONTROL_CODE.ValueMember = "Key";

            cboST_CONTROL_CODE.Items.Clear();
            STDictSTCONTROL_CODE.Add("0", "AUTO");
            STDictSTCONTROL_CODE.Add("1", "ESC|LF|NUL");
            STDictSTCONTROL_CODE.Add("2", "7B|7C|7D");
            STDictSTCONTROL_CODE.Add("3", "CUSTOM");
            cboST_CONTROL_CODE.DataSource = new BindingSource(STDictSTCONTROL_CODE, null);
            cboST_CONTROL_CODE.DisplayMember = "Value";
            cboST_CONTROL_CODE.ValueMember = "Key";

            //Common SBST Dropdown
            txtSB_EUROCODE.Items.Clear();
            // Builds the 256 entries of the shared table, one per byte value from 0 to 255. The X
            // format item has no effect on a string argument, so each value is exactly the text
            // IntToHex returns.
            for (int c = 0; c < 256; c++)
            {                
                SBSTDCODEDict.Add(c.ToString(), string.Format("{0:X}", Conversion.IntToHex(c, 1)));
            }
            txtSB_EUROCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSB_EUROCODE.DisplayMember = "Value";
            txtSB_EUROCODE.ValueMember = "Key";
            
            // The remaining code combos all point at the same dictionary, each through its own
            // BindingSource. They offer the same 256 values but select independently.
            txtSB_STXCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSB_STXCODE.DisplayMember = "Value";
            txtSB_STXCODE.ValueMember = "Key";

            txtSB_ETXCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSB_ETXCODE.DisplayMember = "Value";
            txtSB_ETXCODE.ValueMember = "Key";

            txtSB_ESCCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSB_ESCCODE.DisplayMember = "Value";
            txtSB_ESCCODE.ValueMember = "Key";

            txtSB_ENQCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSB_ENQCODE.DisplayMember = "Value";
            txtSB_ENQCODE.ValueMember = "Key";
            
            txtSB_CANCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSB_CANCODE.DisplayMember = "Value";
            txtSB_CANCODE.ValueMember = "Key";
            txtSB_NULLCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSB_NULLCODE.DisplayMember = "Value";
            txtSB_NULLCODE.ValueMember = "Key";
            txtSB_OFFLINECODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSB_OFFLINECODE.DisplayMember = "Value";
            txtSB_OFFLINECODE.ValueMember = "Key";

            //Common SZ Dropdown
            txtSZ_CMD_HEAD.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSZ_CMD_HEAD.DisplayMember = "Value";
            txtSZ_CMD_HEAD.ValueMember = "Key";

            txtSZ_CTR_HEAD.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSZ_CTR_HEAD.DisplayMember = "Value";
            txtSZ_CTR_HEAD.ValueMember = "Key";


            txtSZ_DELIMITER.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSZ_DELIMITER.DisplayMember = "Value";
            txtSZ_DELIMITER.ValueMember = "Key";

            //Common SI Dropdown
            txtSI_EURO.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSI_EURO.DisplayMember = "Value";
            txtSI_EURO.ValueMember = "Key";

            //Common SD Dropdown
            txtSD_SOHCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSD_SOHCODE.DisplayMember = "Value";
            txtSD_SOHCODE.ValueMember = "Key";

            txtSD_STXCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSD_STXCODE.DisplayMember = "Value";
            txtSD_STXCODE.ValueMember = "Key";

            txtSD_CRCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSD_CRCODE.DisplayMember = "Value";
            txtSD_CRCODE.ValueMember = "Key";

            txtSD_CNTCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtSD_CNTCODE.DisplayMember = "Value";
            txtSD_CNTCODE.ValueMember = "Key";

            //Common ST Dropdown

            txtST_CMD_HEAD1.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtST_CMD_HEAD1.DisplayMember = "Value";
            txtST_CMD_HEAD1.ValueMember = "Key";

            txtST_CMD_HEAD2.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtST_CMD_HEAD2.DisplayMember = "Value";
            txtST_CMD_HEAD2.ValueMember = "Key";

            txtST_CMD_HEAD3.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtST_CMD_HEAD3.DisplayMember = "Value";
            txtST_CMD_HEAD3.ValueMember = "Key";

            txtST_EUROCODE.DataSource = new BindingSource(SBSTDCODEDict, null);
            txtST_EUROCODE.DisplayMember = "Value";
            txtST_EUROCODE.ValueMember = "Key";          

        }
        #endregion       
       
	#region Private Method - Load CL4NX values
        /// <summary>
        /// Fetches the printer configuration and fills every tab, returning true only when values
        /// were copied. An UNKNOWN model returns false without any message, while a failed fetch
        /// shows an error, closes the dialog and returns false. On success isFirstLoaded is
        /// cleared, which turns on validation in the kanji combo handlers.
        /// </summary>
        bool LoadCL4NX()
        {
            if (!printer.Model.Equals(ObviBexer.UNKNOWN))
            {
                try
                {
                    // The wait cursor covers the fetch and a 300 ms pause after it. The finally
                    // block restores the default cursor whether or not ConfigurationGetter throws.
                    this.Cursor = Cursors.WaitCursor;
                    config = null;
                    config = new ConfigurationGetter(printer);
                    System.Threading.Thread.Sleep(300);
                }
                catch (Exception err)
                {
                    // A thrown exception is only logged. config then stays null, and the check
                    // below reports the failure to the user.
                    log.Debug("ConfigurationInfo - Exception : " + err.Message);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
                // Both a failed construction and a getter without a ConfigDict end here. When this
                // runs from the Load handler, Close shuts the dialog instead of leaving it open
                // with the defaults.
                if (config == null || config.ConfigDict == null)
                {
                    MessageBox.Show(LanguageStrings.ConfigurationInfo_GetPrnCfgErr, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return false;
                }

                // The cast expects the getter to hold the CL4NX form of the dictionary. Any other
                // type makes it throw InvalidCastException, which nothing here catches.
                CL4NXConfigDict confDict = (CL4NXConfigDict)config.ConfigDict;

                #region SBPL Enable/Disable
                // Each tab is disabled first, then enabled again when AppMode is "AUTO" or that
                // tab's own language name. For example, AppMode "SZPL" leaves only the SZPL tab
                // enabled, while "AUTO" enables all five and any other value leaves all five
                // disabled.
                tabPageSBPL.Enabled = false;
                if (confDict.AppMode.Equals("AUTO") || confDict.AppMode.Equals("SBPL"))
                {
                    tabPageSBPL.Enabled = true;
                }
                #endregion

                #region SZPL Enable/Disable
                tabPageSZPL.Enabled = false;
                if (confDict.AppMode.Equals("AUTO") || confDict.AppMode.Equals("SZPL"))
                {
                    tabPageSZPL.Enabled = true;
                }
                #endregion

                #region SIPL Enable/Disable
                tabPageSIPL.Enabled = false;
                if (confDict.AppMode.Equals("AUTO") || confDict.AppMode.Equals("SIPL"))
                {
                    tabPageSIPL.Enabled = true;
                }
                #endregion

                #region SDPL Enable/Disable
                tabPageSDPL.Enabled = false;
                if (confDict.AppMode.Equals("AUTO") || confDict.AppMode.Equals("SDPL"))
                {
                    tabPageSDPL.Enabled = true;
                }
                #endregion

                #region STCL Enable/Disable
                tabPageSTCL.Enabled = false;
                if (confDict.AppMode.Equals("AUTO") || confDict.AppMode.Equals("STCL"))
                {
                    tabPageSTCL.Enabled = true;
                }
                #endregion


                #region SBPL Application
                
                // The printer's values arrive as text, and Convert.ToInt32 turns them into list
                // positions. A non-numeric value throws FormatException, and a number past the end
                // of a list makes SelectedIndex throw ArgumentOutOfRangeException; neither is
                // caught in this method.
                cboSB_SHOTAI.SelectedIndex = Convert.ToInt32(confDict.SB_SHOTAI);
                // Each radio button is set from its own comparison. A value other than "1" or "0"
                // leaves both unchecked, and SaveSBPL would then send CMDERR:0.
                rdoSB_CMDERR_ENABLED.Checked = confDict.SB_CMDERR == "1";
                rdoSB_CMDERR_DISABLED.Checked = confDict.SB_CMDERR == "0";

                // "0" disables the seven SBPL control code combos and titles their group with the
                // standard-code wording. Any other value titles the group with the non-standard
                // wording and sets isNonStandardCode, which makes SaveSBPL send those codes. The
                // Euro code combo sits in another group and is not touched here.
                if (confDict.SB_STDCODE.Equals("0"))
                {
                    txtSB_STXCODE.Enabled = false;
                    txtSB_ETXCODE.Enabled = false;
                    txtSB_CANCODE.Enabled = false;
                    txtSB_NULLCODE.Enabled = false;
                    txtSB_ESCCODE.Enabled = false;
                    txtSB_ENQCODE.Enabled = false;
                    txtSB_OFFLINECODE.Enabled = false;
                    groupBox5.Text = LanguageStrings.CL4NXStandardCodeDZ;
                    isNonStandardCode = false;
                }
                else
                {                               
                    groupBox5.Text = LanguageStrings.SPNoStProtDZ+ " " + LanguageStrings.RFIDCodeDZ;
                    isNonStandardCode = true;
                }

                // Code values arrive as decimal text and are shown as IntToHex text, the same form
                // the values of SBSTDCODEDict take. So a value from 0 to 255 matches an entry and
                // passes validation.
                txtSB_STXCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SB_STXCODE), 1);
                txtSB_ETXCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SB_ETXCODE), 1);
                txtSB_CANCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SB_CANCODE), 1);
                txtSB_NULLCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SB_NULLCODE), 1);
                txtSB_ESCCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SB_ESCCODE), 1);
                txtSB_ENQCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SB_ENQCODE), 1);
                txtSB_OFFLINECODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SB_OFFLINECODE), 1);
                txtSB_EUROCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SB_EUROCODE), 1);                
                cboSB_CODE_PAGE.SelectedIndex = Convert.ToInt32(confDict.SB_CODE_PAGE);
                cboSB_KANJI_MODE.SelectedIndex = Convert.ToInt32(confDict.SB_KANJI_MODE);
                cboSB_KANJICODE.SelectedIndex = Convert.ToInt32(confDict.SB_SB_KANJI);
                cboSB_PROPORTIONAL.SelectedIndex = Convert.ToInt32(confDict.SB_PROPORTIONAL);
                cboSB_ZEROSLASH.SelectedIndex = Convert.ToInt32(confDict.SB_ZEROSLASH);
                #endregion

                #region SZPL Application               
                // The offsets are copied as received, unlike the code fields, which go through
                // IntToHex; the boxes hold signed numbers in the designer's range of -120 to 120.
                txtSZ_PITCH_OFFSET.Text = confDict.SZ_PITCH_OFFSET;
                txtSZ_SHIFT_OFFSET.Text = confDict.SZ_SHIFT_OFFSET;
                cboSZ_PROTOCOL.SelectedIndex = Convert.ToInt32(confDict.SZ_PROTOCOL);   
                txtSZ_CMD_HEAD.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SZ_CMD_HEAD),1);
                txtSZ_CTR_HEAD.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SZ_CTR_HEAD),1);
                txtSZ_DELIMITER.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SZ_DELIMITER),1);
                cboSZ_DATE_FORM.SelectedIndex = Convert.ToInt32(confDict.SZ_DATE_FORM);
                #endregion               

                #region SIPL Application
                // As with CMDERR, only "1" or "0" checks a button. SaveSIPL sends ZEROSLASH:1 only
                // when the enabled button is checked.
                rdoSI_ZEROSLASH_ENABLED.Checked = confDict.SI_ZEROSLASH == "1";
                rdoSI_ZEROSLASH_DISABLED.Checked = confDict.SI_ZEROSLASH == "0";
                txtSI_EURO.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SI_EUROCODE), 1);
                #endregion

                #region SDPL Application
                cboSD_CONTROL_CODE.SelectedIndex = Convert.ToInt32(confDict.SD_CONTROL_CODE);
                txtSD_SOHCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SD_SOHCODE), 1);
                txtSD_STXCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SD_STXCODE), 1);
                txtSD_CRCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SD_CRCODE), 1);
                txtSD_CNTCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.SD_CNTCODE), 1);
                #endregion

                #region STCL Application
                cboST_CONTROL_CODE.SelectedIndex = Convert.ToInt32(confDict.ST_CONTROL_CODE);
                txtST_CMD_HEAD1.Text = Conversion.IntToHex(Convert.ToInt32(confDict.ST_CMD_HEAD1), 1);
                txtST_CMD_HEAD2.Text = Conversion.IntToHex(Convert.ToInt32(confDict.ST_CMD_HEAD2), 1);
                txtST_CMD_HEAD3.Text = Conversion.IntToHex(Convert.ToInt32(confDict.ST_CMD_HEAD3), 1);
                txtST_EUROCODE.Text = Conversion.IntToHex(Convert.ToInt32(confDict.ST_EUROCODE), 1);
                rdoST_ZEROSLASH_ENABLED.Checked = confDict.ST_ZEROSLASH == "1";
                rdoST_ZEROSLASH_DISABLED.Checked = confDict.ST_ZEROSLASH == "0";
                #endregion


                // Cleared only after every control has its printer value, so the
                // SelectedIndexChanged events raised by the assignments above ran without
                // validation.
                isFirstLoaded = false;
                return true;
            }
            // Reached only for a model equal to ObviBexer.UNKNOWN, and the caller then shows the
            // Refresh button.
            return false;
        }
        #endregion

	#region Common Form Event Method
        /// <summary>
        /// Loads printer values only when the model is ObviBexer.CL4NXSeries; for any other model
        /// the dialog keeps its defaults. When loading returns false, the Refresh button is shown
        /// so the user can retry through btnRefresh_Click.
        /// </summary>
        private void CL4NXApplicationsConf_Load(object sender, EventArgs e)
        {
            if (printer.Model.Equals(ObviBexer.CL4NXSeries))
            {
                if (!LoadCL4NX())
                {
                    btnRefresh.Visible = true;
                }
            }            
        }
        #endregion
      
	#region Validation Method - Validate Text Entered by user for all 5 language
        /// <summary>
        /// Checks the SBPL tab in a fixed order and stops at the first problem, showing one message
        /// that names the field's label and returning false. All eight code combos are checked,
        /// including those disabled under standard code. The pairing of character set and code page
        /// in the 2-byte group is checked after them.
        /// </summary>
        private bool ValidateSBPL()
        {
            // ContainsValue compares the combo text with the 256 display strings of SBSTDCODEDict
            // as an exact, case-sensitive string match, so empty text fails.
            if (!SBSTDCODEDict.ContainsValue(txtSB_STXCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ+ " " + lblSTXCODE.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtSB_ETXCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label261.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtSB_CANCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label264.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtSB_NULLCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label267.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtSB_ESCCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + lblESCCODE.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtSB_ENQCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label263.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtSB_OFFLINECODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label266.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtSB_EUROCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label265.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // Character sets 3, 4 and 5 (GB18030, BIG5, KSC5601) each allow only the code page at
            // the same position in SBDictKanjiCode. For example, character set 4 with code page 2,
            // Unicode (UTF16), fails at the BIG5 check.
            if (cboSB_KANJI_MODE.SelectedIndex == 3 && cboSB_KANJI_MODE.SelectedIndex != cboSB_KANJICODE.SelectedIndex)
            {
                MessageBox.Show(LanguageStrings.CL4NXACSBPLInvCodeDZ +" "+ LanguageStrings.CL4NXACGB18OnlyDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (cboSB_KANJI_MODE.SelectedIndex == 4 && cboSB_KANJI_MODE.SelectedIndex != cboSB_KANJICODE.SelectedIndex)
            {
                MessageBox.Show(LanguageStrings.CL4NXACSBPLInvCodeDZ + LanguageStrings.CL4NXBIG5OnlyDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (cboSB_KANJI_MODE.SelectedIndex == 5 && cboSB_KANJI_MODE.SelectedIndex != cboSB_KANJICODE.SelectedIndex)
            {
                MessageBox.Show(LanguageStrings.CL4NXACSBPLInvCodeDZ + LanguageStrings.CL4NXKSC5OnlyDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (cboSB_KANJI_MODE.SelectedIndex == 5 && cboSB_KANJI_MODE.SelectedIndex != cboSB_KANJICODE.SelectedIndex)
            {
                MessageBox.Show(LanguageStrings.CL4NXACSBPLInvCodeDZ + LanguageStrings.CL4NXKSC5OnlyDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // The two JIS X0208 character sets, positions 0 and 1, accept code pages 0 to 2: JIS,
            // SJIS or Unicode (UTF16). Position 1 with code page 3 fails in the next check.
            if (cboSB_KANJI_MODE.SelectedIndex == 0 && cboSB_KANJICODE.SelectedIndex != 0 && cboSB_KANJICODE.SelectedIndex != 1 && cboSB_KANJICODE.SelectedIndex != 2)
            {
                MessageBox.Show(LanguageStrings.CL4NXACSBPLInvCodeDZ + LanguageStrings.CL4NXJISorUnicOnlyDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (cboSB_KANJI_MODE.SelectedIndex == 1 && cboSB_KANJICODE.SelectedIndex != 0 && cboSB_KANJICODE.SelectedIndex != 1 && cboSB_KANJICODE.SelectedIndex != 2)
            {
                MessageBox.Show(LanguageStrings.CL4NXACSBPLInvCodeDZ + LanguageStrings.CL4NXJISorUnicOnlyDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // JIS X0213 accepts only SJIS or Unicode (UTF16), so code page 0, JIS code, fails
            // here.
            if (cboSB_KANJI_MODE.SelectedIndex == 2 && cboSB_KANJICODE.SelectedIndex != 1 && cboSB_KANJICODE.SelectedIndex != 2)
            {
                MessageBox.Show(LanguageStrings.CL4NXACSBPLInvCodeDZ + LanguageStrings.CL4NXJISorUnicOnlyDZ, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Checks the three SZPL code combos in screen order. The offset boxes are NumericUpDown
        /// controls and are not checked here.
        /// </summary>
        private bool ValidateSZPL()
        {
            if (!SBSTDCODEDict.ContainsValue(txtSZ_CMD_HEAD.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label271.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtSZ_CTR_HEAD.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label272.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtSZ_DELIMITER.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label273.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;

        }

        /// <summary>
        /// The SIPL tab has one code field to check; the zero slash radio pair needs no check.
        /// </summary>
        private bool ValidateSIPL()
        {
            if (!SBSTDCODEDict.ContainsValue(txtSI_EURO.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label275.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Checks the four SDPL codes in screen order: SOH, STX, CR, then CNT. The control code
        /// combo is a drop-down list and cannot hold other text.
        /// </summary>
        private bool ValidateSDPL()
        {
            if (!SBSTDCODEDict.ContainsValue(txtSD_SOHCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label281.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtSD_STXCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label280.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtSD_CRCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label279.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (!SBSTDCODEDict.ContainsValue(txtSD_CNTCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label278.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Checks the STCL tab for btnSTCLSet_Click. The three command heads and the Euro code must
        /// each match a value of SBSTDCODEDict, and the first mismatch stops the check.
        /// </summary>
        private bool ValidateSTPL()
        {
            if (!SBSTDCODEDict.ContainsValue(txtST_CMD_HEAD1.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label284.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtST_CMD_HEAD2.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label283.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!SBSTDCODEDict.ContainsValue(txtST_CMD_HEAD3.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label282.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (!SBSTDCODEDict.ContainsValue(txtST_EUROCODE.Text))
            {
                MessageBox.Show(LanguageStrings.CTICInavalidDZ + " " + label286.Text, LanguageStrings.Main_Error, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;

        }
        #endregion

	#region Save Methods - Save SBPL for all 5 languages
        /// <summary>
        /// Builds the SBPL settings as NAME:value lines joined with Environment.NewLine and hands
        /// them to CommonUtilities.BuildCommands with the prefix "SB". Combo settings go out as
        /// SelectedIndex, and code combos as the number Conversion.HexToUInt reads from their text.
        /// For example, Gothic with command error disabled starts the text with SHOTAI:0, then
        /// CMDERR:0.
        /// </summary>
        private bool SaveSBPL()
        {
            string commandString = "";
            StringBuilder builder = new StringBuilder();
            string CMDERR = rdoSB_CMDERR_ENABLED.Checked?"1":"0";
            commandString += "SHOTAI:" + cboSB_SHOTAI.SelectedIndex + Environment.NewLine;
            commandString += "CMDERR:" + CMDERR + Environment.NewLine;
            // The seven control codes are sent only when the printer reported non-standard codes.
            // Under standard code their combos are disabled and left out, while EUROCODE is sent
            // either way.
            if (isNonStandardCode)
            {
                commandString += "STXCODE:" + Conversion.HexToUInt(txtSB_STXCODE.Text) + Environment.NewLine;
                commandString += "ETXCODE:" + Conversion.HexToUInt(txtSB_ETXCODE.Text) + Environment.NewLine;
                commandString += "ESCCODE:" + Conversion.HexToUInt(txtSB_ESCCODE.Text) + Environment.NewLine;
                commandString += "ENQCODE:" + Conversion.HexToUInt(txtSB_ENQCODE.Text) + Environment.NewLine;
                commandString += "CANCODE:" + Conversion.HexToUInt(txtSB_CANCODE.Text) + Environment.NewLine;
                commandString += "NULLCODE:" + Conversion.HexToUInt(txtSB_NULLCODE.Text) + Environment.NewLine;
                commandString += "OFFLINECODE:" + Conversion.HexToUInt(txtSB_OFFLINECODE.Text) + Environment.NewLine;
            }
            commandString += "EUROCODE:" + Conversion.HexToUInt(txtSB_EUROCODE.Text) + Environment.NewLine;
            commandString += "KANJI:" + cboSB_KANJICODE.SelectedIndex + Environment.NewLine;
            commandString += "KNJ_MODE:" + cboSB_KANJI_MODE.SelectedIndex + Environment.NewLine;
            commandString += "PROPORTIONAL:" + cboSB_PROPORTIONAL.SelectedIndex + Environment.NewLine;
            commandString += "ZEROSLASH:" + cboSB_ZEROSLASH.SelectedIndex + Environment.NewLine;
            // The final line ends with no line break, so the text has no trailing empty line.
            commandString += "CODE_PAGE:" + cboSB_CODE_PAGE.SelectedIndex + "";

            builder.Append(CommonUtilities.BuildCommands(commandString, "SB"));
            if (!builder.Equals(""))
            {
                SendCommand(builder.ToString());
            }
            return true;
        }
        #endregion

	#region Save Methods - Save SZPL for all 5 languages
        /// <summary>
        /// Builds the SZPL text the same way with the prefix "SZ". The offsets go out as the boxes'
        /// text, which may start with a minus sign, while the three code combos go through
        /// HexToUInt.
        /// </summary>
        private void SaveSZPL()
        {
            string commandString = "";
            StringBuilder builder = new StringBuilder();
            commandString += "PITCH_OFFSET:" + txtSZ_PITCH_OFFSET.Text + Environment.NewLine;
            commandString += "SHIFT_OFFSET:" + txtSZ_SHIFT_OFFSET.Text + Environment.NewLine;
            commandString += "PROTOCOL:" + cboSZ_PROTOCOL.SelectedIndex + Environment.NewLine;
            commandString += "CMD_HEAD:" + Conversion.HexToUInt(txtSZ_CMD_HEAD.Text) + Environment.NewLine;
            commandString += "CTR_HEAD:" + Conversion.HexToUInt(txtSZ_CTR_HEAD.Text) + Environment.NewLine;
            commandString += "DELIMITER:" + Conversion.HexToUInt(txtSZ_DELIMITER.Text) + Environment.NewLine;
            commandString += "DATE_FORM:" + cboSZ_DATE_FORM.SelectedIndex + "";
            builder.Append(CommonUtilities.BuildCommands(commandString, "SZ"));
            if (!builder.Equals(""))
            {
                SendCommand(builder.ToString());
            }
        }
        #endregion

	#region Save Methods - Save SIPL for all 5 languages
        /// <summary>
        /// The SIPL text has two lines and the prefix "SI": the Euro code as a number, and
        /// ZEROSLASH as 1 when the enabled button is checked, otherwise 0.
        /// </summary>
        private void SaveSIPL()
        {
            string commandString = "";
            StringBuilder builder = new StringBuilder();
            string ZEROSLASH = rdoSI_ZEROSLASH_ENABLED.Checked?"1":"0";
            commandString += "EUROCODE:" + Conversion.HexToUInt(txtSI_EURO.Text) + Environment.NewLine;
            commandString += "ZEROSLASH:" + ZEROSLASH + "";
            builder.Append(CommonUtilities.BuildCommands(commandString, "SI"));
            if (!builder.Equals(""))
            {
                SendCommand(builder.ToString());
            }
        }
        #endregion

	#region Save Methods - Save SDPL for all 5 languages
        /// <summary>
        /// The SDPL text uses the prefix "SD": the control code position, followed by four code
        /// numbers in SOH, STX, CR, CNT order. The codes are sent whatever control code is chosen.
        /// </summary>
        private void SaveSDPL()
        {
            string commandString = "";
            StringBuilder builder = new StringBuilder();
            commandString += "CONTROL_CODE:" + cboSD_CONTROL_CODE.SelectedIndex + Environment.NewLine;
            commandString += "SOHCODE:" + Conversion.HexToUInt(txtSD_SOHCODE.Text) + Environment.NewLine;
            commandString += "STXCODE:" + Conversion.HexToUInt(txtSD_STXCODE.Text) + Environment.NewLine;
            commandString += "CRCODE:" + Conversion.HexToUInt(txtSD_CRCODE.Text) + Environment.NewLine;
            commandString += "CNTCODE:" + Conversion.HexToUInt(txtSD_CNTCODE.Text) + "";
            builder.Append(CommonUtilities.BuildCommands(commandString, "SD"));
            if (!builder.Equals(""))
            {
                SendCommand(builder.ToString());
            }
            

        }
        #endregion

	#region Save Methods - Save STCL for all 5 languages
        /// <summary>
        /// The STCL text uses the prefix "ST": control code position, three command heads, Euro
        /// code and zero slash, in that order.
        /// </summary>
        private void SaveSTCL()
        {
            string ZEROSLASH = rdoST_ZEROSLASH_ENABLED.Checked?"1":"0";
            string commandString = "";
            StringBuilder builder = new StringBuilder();
            commandString += "CONTROL_CODE:" + cboST_CONTROL_CODE.SelectedIndex + Environment.NewLine;
            commandString += "CMD_HEAD1:" + Conversion.HexToUInt(txtST_CMD_HEAD1.Text) + Environment.NewLine;
            commandString += "CMD_HEAD2:" + Conversion.HexToUInt(txtST_CMD_HEAD2.Text) + Environment.NewLine;
            commandString += "CMD_HEAD3:" + Conversion.HexToUInt(txtST_CMD_HEAD3.Text) + Environment.NewLine;
            commandString += "EUROCODE:" + Conversion.HexToUInt(txtST_EUROCODE.Text) + Environment.NewLine;
            commandString += "ZEROSLASH:" + ZEROSLASH + "";
            builder.Append(CommonUtilities.BuildCommands(commandString, "ST"));
            if (!builder.Equals(""))
            {
                SendCommand(builder.ToString());
            }
        }
        #endregion

	#region Change Language - Change language for all 5 languages
        /// <summary>
        /// Replaces designer texts with strings from LanguageStrings. For the code labels only the
        /// word "Code" in the designer text is replaced, so "STX Code" becomes "STX " plus the
        /// localized word. This needs the designer text to still contain "Code", which holds
        /// because the constructor calls this once, right after InitializeComponent.
        /// </summary>
        private void ChangeUILangauge()
        {
            this.Text = "CL4NX " + LanguageStrings.TreeAppConfigurationDZ;
            label189.Text = LanguageStrings.CL4NXApllSettingsDZ;          
           
            #region SBPL
            //SBPL
            rdoSB_CMDERR_ENABLED.Text = LanguageStrings.CTInterfaceConf_Enable;
            rdoSB_CMDERR_DISABLED.Text = LanguageStrings.CTInterfaceConf_Disable;
            btnSBPLSet.Text = LanguageStrings.RFRIDSetDZ;
            label259.Text = LanguageStrings.CL4NXCommandErrorDZ;
            // This group title is the standard-code wording; LoadCL4NX replaces it when the
            // printer reports non-standard codes.
            groupBox5.Text = LanguageStrings.CL4NXStandardCodeDZ;
            lblSTXCODE.Text = lblSTXCODE.Text.Replace("Code", LanguageStrings.RFIDCodeDZ);
            label261.Text = label261.Text.Replace("Code", LanguageStrings.RFIDCodeDZ);
            label264.Text = label264.Text.Replace("Code", LanguageStrings.RFIDCodeDZ);
            label267.Text = label267.Text.Replace("Code", LanguageStrings.RFIDCodeDZ);
            lblESCCODE.Text = lblESCCODE.Text.Replace("Code", LanguageStrings.RFIDCodeDZ);
            label263.Text = label263.Text.Replace("Code", LanguageStrings.RFIDCodeDZ);
            label266.Text = label266.Text.Replace("Code", LanguageStrings.RFIDCodeDZ);
            groupBox6.Text = LanguageStrings.BitmapFontSelection_FontSetting;
            label4.Text = LanguageStrings.ConfigurationInfo_ZeroSlash;
            label270.Text =LanguageStrings.CL4NXCodePageDZ;
            label265.Text = LanguageStrings.CL4NXEuroCodeDZ;
            groupBox4.Text = LanguageStrings.CL4NX2ByteCharDZ;
            label269.Text = LanguageStrings.CL4NXCharSetDZ;
            label2.Text = LanguageStrings.CL4NXCodePageDZ;
            label258.Text = LanguageStrings.ReservedValue_FontType;
            #endregion

            #region SZPL
            btnSZPLSet.Text = LanguageStrings.RFRIDSetDZ;
            #endregion

            #region Common 
            btnRefresh.Text = LanguageStrings.Main_Refresh;
            #endregion

            #region SIPL
            btnSIPLSet.Text = LanguageStrings.RFRIDSetDZ;
            #endregion

            #region SDPL
            btnSDPLSet.Text = LanguageStrings.RFRIDSetDZ;
            #endregion

            #region STCL
            btnSTCLSet.Text = LanguageStrings.RFRIDSetDZ;
            #endregion

            #region Application Setting
            label260.Text = LanguageStrings.CL4NXPitchOffAtTopOfDZ;
            label262.Text = LanguageStrings.CL4NXLabShiftOffsetDZ;
            label268.Text = LanguageStrings.Cl4NXProtocolDZ;
            label271.Text = LanguageStrings.CL4NXCooandHeadDZ;
            label273.Text = LanguageStrings.CL4NXDelimDZ;
            label274.Text = LanguageStrings.CL4NXDteAndTimeFrmtDZ;
            #endregion

            

            #region SIPL
            label276.Text = LanguageStrings.ConfigurationInfo_ZeroSlash;
            rdoSI_ZEROSLASH_ENABLED.Text = LanguageStrings.CTInterfaceConf_Enable;
            rdoSI_ZEROSLASH_DISABLED.Text = LanguageStrings.CTInterfaceConf_Disable;
            label275.Text = LanguageStrings.CL4NXEuroCodeDZ;
            #endregion

            #region SDPL
            label277.Text = LanguageStrings.ConfigurationInfo_ControlCode;
            label281.Text = label281.Text.Replace("Code", LanguageStrings.RFIDCodeDZ);
            label280.Text = label280.Text.Replace("Code", LanguageStrings.RFIDCodeDZ);
            label279.Text = label279.Text.Replace("Code", LanguageStrings.RFIDCodeDZ);
            label278.Text = label278.Text.Replace("Code", LanguageStrings.RFIDCodeDZ);
            #endregion

            #region STCL
            label285.Text = LanguageStrings.ConfigurationInfo_ControlCode;            
            // The STCL command head labels reuse the SZPL command head string with a digit
            // appended. This gives three distinct labels, which the validation messages quote.
            label284.Text = LanguageStrings.CL4NXCooandHeadDZ + "1";            
            label283.Text = LanguageStrings.CL4NXCooandHeadDZ + "2";            
            label282.Text = LanguageStrings.CL4NXCooandHeadDZ + "3";
            label286.Text = LanguageStrings.CL4NXEuroCodeDZ;
            label287.Text = LanguageStrings.ConfigurationInfo_ZeroSlash;
            rdoST_ZEROSLASH_ENABLED.Text = LanguageStrings.CTInterfaceConf_Enable;
            rdoST_ZEROSLASH_DISABLED.Text = LanguageStrings.CTInterfaceConf_Disable;
            label3.Text = LanguageStrings.RFIDPropotionalDZ;
            label272.Text = LanguageStrings.RFIDControllHEadDZ;
            #endregion           
        }
        #endregion

	#region Common Method - Send Command
        /// <summary>
        /// Delivers a command string to the printer. For a printer not using the standard protocol,
        /// the text is first rewritten by CommonUtilities.SBPLNonStandConf. It then goes to the
        /// sender matching InterfaceType, compared as exact strings for LAN, serial, parallel and
        /// USB; any other InterfaceType sends nothing.
        /// </summary>
        private void SendCommand(string data)
        {
            try
            {
                if (!printer.StandardProtocol)
                {
                    data = CommonUtilities.SBPLNonStandConf(data, printer);
                }
                if (printer.InterfaceType == "LAN INTERFACE")
                {
                    CommonUtilities.sendSBPL(printer, data, false);
                }
                else if (printer.InterfaceType == "SERIAL INTERFACE")
                {
                    CommonUtilities.sendSerialSBPLCommand(printer, data, false);
                }
                else if (printer.InterfaceType == "PARALLEL INTERFACE")
                {
                    CommonUtilities.sendLPTSBPL(printer, data, false);
                }
                else if (printer.InterfaceType == "USB INTERFACE")
                {
                    CommonUtilities.sendUSBSBPL(printer, data, false);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the rewrite or the senders end here as a message box and do not
                // reach the caller, so the Set handlers go on to show their success message.
                MessageBox.Show(LanguageStrings.Main_Error + " : " + ex.Message);
            }
        }
        #endregion
     
	#region Control Event Method
        /// <summary>
        /// Retries the whole load, and on success also clears isFirstLoaded. On failure LoadCL4NX
        /// closes the dialog itself, except for an UNKNOWN model, where nothing happens.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadCL4NX();
        }

        /// <summary>
        /// After the first load, each change of character set re-runs the full SBPL check so a
        /// mismatch shows at once. The message is informational and the selection stays. The font
        /// type combo is enabled only for positions 0 to 2, the JIS sets, and disabled for GB18030,
        /// BIG5 and KSC5601.
        /// </summary>
        private void cboSB_KANJI_MODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isFirstLoaded)
            {
                ValidateSBPL();
            }

            if (cboSB_KANJI_MODE.SelectedIndex == 0 || cboSB_KANJI_MODE.SelectedIndex == 1 || cboSB_KANJI_MODE.SelectedIndex == 2)
            {
                cboSB_SHOTAI.Enabled = true;
            }
            else
            {
                cboSB_SHOTAI.Enabled = false;
            }
        }

        /// <summary>
        /// Runs the same check when the code page changes, so the pairing rule is reported from
        /// whichever of the two combos the user touched last.
        /// </summary>
        private void cboSB_KANJICODE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isFirstLoaded)
            {
                ValidateSBPL();
            }
        }
        #endregion

	#region Button Click - SBPL Set Button Click event
        /// <summary>
        /// Validation runs before saving, so an invalid field stops the send. The success text gets
        /// a restart note when isNonStandardCode is set, matching the extra control codes SaveSBPL
        /// sent.
        /// </summary>
        private void btnSBPLSet_Click(object sender, EventArgs e)
        {
            if (!ValidateSBPL())
            {
                return;
            }
            SaveSBPL();
            string message = LanguageStrings.CL4nXwrngCmdSentSuccDZ;
            if (isNonStandardCode)
            {
                message += " " + LanguageStrings.DSWPlsRestPrinterDZ;
            }
            MessageBox.Show(message, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

	#region Button Click - SZPL Set Button Click event
        /// <summary>
        /// The SZPL, SIPL, SDPL and STCL Set handlers share this pattern: validate, send, then show
        /// the same success message.
        /// </summary>
        private void btnSZPLSet_Click(object sender, EventArgs e)
        {
            if (!ValidateSZPL())
            {
                return;
            }
            SaveSZPL();
            MessageBox.Show(LanguageStrings.CL4nXwrngCmdSentSuccDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

	#region Button Click - SIPL Set Button Click event
        private void btnSIPLSet_Click(object sender, EventArgs e)
        {
            if (!ValidateSIPL())
            {
                return;
            }
            SaveSIPL();
            MessageBox.Show(LanguageStrings.CL4nXwrngCmdSentSuccDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

	#region Button Click - SDPL Set Button Click event
        private void btnSDPLSet_Click(object sender, EventArgs e)
        {
            if (!ValidateSDPL())
            {
                return;
            }
            SaveSDPL();
            MessageBox.Show(LanguageStrings.CL4nXwrngCmdSentSuccDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

	#region Button Click - STCL Set Button Click event
        private void btnSTCLSet_Click(object sender, EventArgs e)
        {
            if (!ValidateSTPL())
            {
                return;
            }
            SaveSTCL();
            MessageBox.Show(LanguageStrings.CL4nXwrngCmdSentSuccDZ, LanguageStrings.Main_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
        /// <summary>
        /// log4net logger named after this class; LoadCL4NX writes fetch exceptions to it at Debug
        /// level.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
    }
}
