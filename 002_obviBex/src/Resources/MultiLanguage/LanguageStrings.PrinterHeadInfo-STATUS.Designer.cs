namespace obviBex.Resources.MultiLanguage {
    internal partial class LanguageStrings {
        
        internal static string PrinterHeadInfo_LifeCounter {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_LifeCounter", resourceCulture);
            }
        }
        
        internal static string PrinterHeadInfo_PrinterCounterStatus {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_PrinterCounterStatus", resourceCulture);
            }
        }
        
        internal static string PrinterHeadInfo_PrinterHeadInfo {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_PrinterHeadInfo", resourceCulture);
            }
        }
        
        internal static string PrinterHeadInfo_PrinterHeadStatus {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_PrinterHeadStatus", resourceCulture);
            }
        }

        internal static string PrinterHeadInfo_PrintHeadOk {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_PrintHeadOk", resourceCulture);
            }
        }

        internal static string PrinterHeadInfo_Unknown {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_Unknown", resourceCulture);
            }
        }
        
        internal static string PrintToFile_OutFileFor {
            get {
                return ResourceManager.GetString("PrintToFile_OutFileFor", resourceCulture);
            }
        }
        
        internal static string PrintToFile_OutFileName {
            get {
                return ResourceManager.GetString("PrintToFile_OutFileName", resourceCulture);
            }
        }
        
        internal static string PrintToOnlineModeDZ {
            get {
                return ResourceManager.GetString("PrintToOnlineModeDZ", resourceCulture);
            }
        }
        
        internal static string Program_ErrorContactAdmin {
            get {
                return ResourceManager.GetString("Program_ErrorContactAdmin", resourceCulture);
            }
        }
        
        internal static string Program_OneInstance {
            get {
                return ResourceManager.GetString("Program_OneInstance", resourceCulture);
            }
        }
        
        internal static string ReservedValue_FontType {
            get {
                return ResourceManager.GetString("ReservedValue_FontType", resourceCulture);
            }
        }
        
        internal static string ReservedValue_Language {
            get {
                return ResourceManager.GetString("ReservedValue_Language", resourceCulture);
            }
        }
        
        internal static string RFIDCModeSetDZ {
            get {
                return ResourceManager.GetString("RFIDCModeSetDZ", resourceCulture);
            }
        }
        
        internal static string RFIDCodeDZ {
            get {
                return ResourceManager.GetString("RFIDCodeDZ", resourceCulture);
            }
        }
        
        internal static string RFIDConfSetToRFIDModDZ {
            get {
                return ResourceManager.GetString("RFIDConfSetToRFIDModDZ", resourceCulture);
            }
        }
        
        internal static string RFIDControllHEadDZ {
            get {
                return ResourceManager.GetString("RFIDControllHEadDZ", resourceCulture);
            }
        }
        
        internal static string RFIDModCommSentDZ {
            get {
                return ResourceManager.GetString("RFIDModCommSentDZ", resourceCulture);
            }
        }
        
        internal static string RFIDModeDtTypeDZ {
            get {
                return ResourceManager.GetString("RFIDModeDtTypeDZ", resourceCulture);
            }
        }
        
        internal static string RFIDModeDZ {
            get {
                return ResourceManager.GetString("RFIDModeDZ", resourceCulture);
            }
        }
        
        internal static string RFIDoptReadDZ {
            get {
                return ResourceManager.GetString("RFIDoptReadDZ", resourceCulture);
            }
        }
        
        internal static string RFIDoptWriteDZ {
            get {
                return ResourceManager.GetString("RFIDoptWriteDZ", resourceCulture);
            }
        }
        
        internal static string RFIDPropotionalDZ {
            get {
                return ResourceManager.GetString("RFIDPropotionalDZ", resourceCulture);
            }
        }
        
        internal static string RFIDPrPermDZ {
            get {
                return ResourceManager.GetString("RFIDPrPermDZ", resourceCulture);
            }
        }
        
        internal static string RFIDRebootingDZ {
            get {
                return ResourceManager.GetString("RFIDRebootingDZ", resourceCulture);
            }
        }
        
        internal static string RFIDretryTimesDZ {
            get {
                return ResourceManager.GetString("RFIDretryTimesDZ", resourceCulture);
            }
        }
        
        internal static string RFIDTakayaLongDZ {
            get {
                return ResourceManager.GetString("RFIDTakayaLongDZ", resourceCulture);
            }
        }
        
        internal static string RFRIDSetDZ {
            get {
                return ResourceManager.GetString("RFRIDSetDZ", resourceCulture);
            }
        }
        
        internal static string RTCCommCantBeSentDZ {
            get {
                return ResourceManager.GetString("RTCCommCantBeSentDZ", resourceCulture);
            }
        }
        
        internal static string RTCCommSentDZ {
            get {
                return ResourceManager.GetString("RTCCommSentDZ", resourceCulture);
            }
        }
        
        internal static string RTCConfiguration_Date {
            get {
                return ResourceManager.GetString("RTCConfiguration_Date", resourceCulture);
            }
        }
        
        internal static string RTCConfiguration_GroupTitle {
            get {
                return ResourceManager.GetString("RTCConfiguration_GroupTitle", resourceCulture);
            }
        }
        
        internal static string RTCConfiguration_Hour {
            get {
                return ResourceManager.GetString("RTCConfiguration_Hour", resourceCulture);
            }
        }
        
        internal static string RTCConfiguration_MenuTitle {
            get {
                return ResourceManager.GetString("RTCConfiguration_MenuTitle", resourceCulture);
            }
        }
        
        internal static string RTCConfiguration_Minute {
            get {
                return ResourceManager.GetString("RTCConfiguration_Minute", resourceCulture);
            }
        }
        
        internal static string RTCConfiguration_Month {
            get {
                return ResourceManager.GetString("RTCConfiguration_Month", resourceCulture);
            }
        }
        
        internal static string RTCConfiguration_Time {
            get {
                return ResourceManager.GetString("RTCConfiguration_Time", resourceCulture);
            }
        }
        
        internal static string RTCConfiguration_Warning {
            get {
                return ResourceManager.GetString("RTCConfiguration_Warning", resourceCulture);
            }
        }
        
        internal static string RTCConfiguration_Year {
            get {
                return ResourceManager.GetString("RTCConfiguration_Year", resourceCulture);
            }
        }
        
        internal static string RTConfiguration_Day {
            get {
                return ResourceManager.GetString("RTConfiguration_Day", resourceCulture);
            }
        }

        internal static string RTEnglishDZ {
            get {
                return ResourceManager.GetString("RTEnglishDZ", resourceCulture);
            }
        }

        internal static string RTEuropeanDZ {
            get {
                return ResourceManager.GetString("RTEuropeanDZ", resourceCulture);
            }
        }

        internal static string RTJApKorDZ {
            get {
                return ResourceManager.GetString("RTJApKorDZ", resourceCulture);
            }
        }

        internal static string RTPlsSelCharsDZ {
            get {
                return ResourceManager.GetString("RTPlsSelCharsDZ", resourceCulture);
            }
        }

        internal static string RTThaiDZ {
            get {
                return ResourceManager.GetString("RTThaiDZ", resourceCulture);
            }
        }

        internal static string RVSimplChineseDZ {
            get {
                return ResourceManager.GetString("RVSimplChineseDZ", resourceCulture);
            }
        }

        internal static string RVTradChinDZ {
            get {
                return ResourceManager.GetString("RVTradChinDZ", resourceCulture);
            }
        }
        
        internal static string SBPLCantAccessToSerialDZ {
            get {
                return ResourceManager.GetString("SBPLCantAccessToSerialDZ", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_AsciiText {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_AsciiText", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_ClearAll {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_ClearAll", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_CommandText {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_CommandText", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_ENQ {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_ENQ", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_EOT {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_EOT", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_ESC {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_ESC", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_ETX {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_ETX", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_File {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_File", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_HexData {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_HexData", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_Query {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_Query", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_Received {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_Received", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_Send {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_Send", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_SendCommandFile {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_SendCommandFile", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_SOH {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_SOH", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_SpecialCharacter {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_SpecialCharacter", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_STX {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_STX", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_TotalByte {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_TotalByte", resourceCulture);
            }
        }
        
        internal static string SBPLCommandDlgNew_WindowTitle {
            get {
                return ResourceManager.GetString("SBPLCommandDlgNew_WindowTitle", resourceCulture);
            }
        }
        
        internal static string SBPLCommSentToPrSuccDZ {
            get {
                return ResourceManager.GetString("SBPLCommSentToPrSuccDZ", resourceCulture);
            }
        }
        
        internal static string SBPLDataDZ {
            get {
                return ResourceManager.GetString("SBPLDataDZ", resourceCulture);
            }
        }
        
        internal static string SBPLFileSelectedDZ {
            get {
                return ResourceManager.GetString("SBPLFileSelectedDZ", resourceCulture);
            }
        }
        
        internal static string SBPLInvDAtaEnteredDZ {
            get {
                return ResourceManager.GetString("SBPLInvDAtaEnteredDZ", resourceCulture);
            }
        }
        
        internal static string SBPLNoReplFromPR2DZ {
            get {
                return ResourceManager.GetString("SBPLNoReplFromPR2DZ", resourceCulture);
            }
        }
        
        internal static string SBPLNoReplFromPrntDZ {
            get {
                return ResourceManager.GetString("SBPLNoReplFromPrntDZ", resourceCulture);
            }
        }
        
        internal static string SBPLReadTimeoutDZ {
            get {
                return ResourceManager.GetString("SBPLReadTimeoutDZ", resourceCulture);
            }
        }
        
        internal static string SBPLTotByteRrceivedDZ {
            get {
                return ResourceManager.GetString("SBPLTotByteRrceivedDZ", resourceCulture);
            }
        }
        
        internal static string SBPLTotByteSentDZ {
            get {
                return ResourceManager.GetString("SBPLTotByteSentDZ", resourceCulture);
            }
        }
        
        internal static string SBPLWrTimeoutDZ {
            get {
                return ResourceManager.GetString("SBPLWrTimeoutDZ", resourceCulture);
            }
        }
        
        internal static string SDMBootDownlModeDZ {
            get {
                return ResourceManager.GetString("SDMBootDownlModeDZ", resourceCulture);
            }
        }
        
        internal static string SDMFlDownlModeDZ {
            get {
                return ResourceManager.GetString("SDMFlDownlModeDZ", resourceCulture);
            }
        }
        
        internal static string SDMForAdvUsersOnlyDZ {
            get {
                return ResourceManager.GetString("SDMForAdvUsersOnlyDZ", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_CloserRange {
            get {
                return ResourceManager.GetString("SearchByIPRange_CloserRange", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_Done {
            get {
                return ResourceManager.GetString("SearchByIPRange_Done", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_From {
            get {
                return ResourceManager.GetString("SearchByIPRange_From", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_InvalidFromTO {
            get {
                return ResourceManager.GetString("SearchByIPRange_InvalidFromTO", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_IPRange {
            get {
                return ResourceManager.GetString("SearchByIPRange_IPRange", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_IPsearched {
            get {
                return ResourceManager.GetString("SearchByIPRange_IPsearched", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_OF {
            get {
                return ResourceManager.GetString("SearchByIPRange_OF", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_Search {
            get {
                return ResourceManager.GetString("SearchByIPRange_Search", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_SearchByIPRange {
            get {
                return ResourceManager.GetString("SearchByIPRange_SearchByIPRange", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_SearchConfirmQ1 {
            get {
                return ResourceManager.GetString("SearchByIPRange_SearchConfirmQ1", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_SearchConfirmQ2 {
            get {
                return ResourceManager.GetString("SearchByIPRange_SearchConfirmQ2", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_SearchDone {
            get {
                return ResourceManager.GetString("SearchByIPRange_SearchDone", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_SearchingPrn {
            get {
                return ResourceManager.GetString("SearchByIPRange_SearchingPrn", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_Stop {
            get {
                return ResourceManager.GetString("SearchByIPRange_Stop", resourceCulture);
            }
        }
        
        internal static string SearchByIPRange_To {
            get {
                return ResourceManager.GetString("SearchByIPRange_To", resourceCulture);
            }
        }
        
        internal static string SelectDownloadMode_Caption {
            get {
                return ResourceManager.GetString("SelectDownloadMode_Caption", resourceCulture);
            }
        }
        
        internal static string SelectDownloadMode_SelectDownloadMode {
            get {
                return ResourceManager.GetString("SelectDownloadMode_SelectDownloadMode", resourceCulture);
            }
        }
        
        internal static string SelectDownloadMode_SelectedChars {
            get {
                return ResourceManager.GetString("SelectDownloadMode_SelectedChars", resourceCulture);
            }
        }
        
        internal static string SelectDownloadMode_SelectTTF {
            get {
                return ResourceManager.GetString("SelectDownloadMode_SelectTTF", resourceCulture);
            }
        }
        
        internal static string SendFileHelper_CantGetNWStream {
            get {
                return ResourceManager.GetString("SendFileHelper_CantGetNWStream", resourceCulture);
            }
        }
        
        internal static string SendFileHelper_FailToAccessLPT {
            get {
                return ResourceManager.GetString("SendFileHelper_FailToAccessLPT", resourceCulture);
            }
        }
        
        internal static string SendFileHelper_FailToOpenLPT {
            get {
                return ResourceManager.GetString("SendFileHelper_FailToOpenLPT", resourceCulture);
            }
        }
        
        internal static string SendFileHelper_IPAddrUnreachable {
            get {
                return ResourceManager.GetString("SendFileHelper_IPAddrUnreachable", resourceCulture);
            }
        }
        
        internal static string SendFileHelper_LANConnFail {
            get {
                return ResourceManager.GetString("SendFileHelper_LANConnFail", resourceCulture);
            }
        }
        
        internal static string SendFileHelper_SelProtConnFail {
            get {
                return ResourceManager.GetString("SendFileHelper_SelProtConnFail", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_DwnCmdSent {
            get {
                return ResourceManager.GetString("SendFirmwareFile_DwnCmdSent", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_FileDwnDone {
            get {
                return ResourceManager.GetString("SendFirmwareFile_FileDwnDone", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_Filesent {
            get {
                return ResourceManager.GetString("SendFirmwareFile_Filesent", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_ForceExitThread {
            get {
                return ResourceManager.GetString("SendFirmwareFile_ForceExitThread", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_FWDwnDoneSendRS {
            get {
                return ResourceManager.GetString("SendFirmwareFile_FWDwnDoneSendRS", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_FWDwnDoneWError {
            get {
                return ResourceManager.GetString("SendFirmwareFile_FWDwnDoneWError", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_FWDwnSuccess {
            get {
                return ResourceManager.GetString("SendFirmwareFile_FWDwnSuccess", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_NoACKfor {
            get {
                return ResourceManager.GetString("SendFirmwareFile_NoACKfor", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_PrnNDwnMode {
            get {
                return ResourceManager.GetString("SendFirmwareFile_PrnNDwnMode", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_SendFWException {
            get {
                return ResourceManager.GetString("SendFirmwareFile_SendFWException", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_SendingFile {
            get {
                return ResourceManager.GetString("SendFirmwareFile_SendingFile", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_StartCmdSent {
            get {
                return ResourceManager.GetString("SendFirmwareFile_StartCmdSent", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_UnknownPrnInf {
            get {
                return ResourceManager.GetString("SendFirmwareFile_UnknownPrnInf", resourceCulture);
            }
        }
        
        internal static string SendFirmwareFile_WaitingACK {
            get {
                return ResourceManager.GetString("SendFirmwareFile_WaitingACK", resourceCulture);
            }
        }
        
        internal static string SendPrinterDriver_Driver {
            get {
                return ResourceManager.GetString("SendPrinterDriver_Driver", resourceCulture);
            }
        }
        
        internal static string SendPrinterDriver_Info {
            get {
                return ResourceManager.GetString("SendPrinterDriver_Info", resourceCulture);
            }
        }
        
        internal static string SendPrinterDriver_Interval {
            get {
                return ResourceManager.GetString("SendPrinterDriver_Interval", resourceCulture);
            }
        }
        
        internal static string SendPrinterDriver_menu {
            get {
                return ResourceManager.GetString("SendPrinterDriver_menu", resourceCulture);
            }
        }
        
        internal static string SendPrinterDriver_Note {
            get {
                return ResourceManager.GetString("SendPrinterDriver_Note", resourceCulture);
            }
        }
        
        internal static string SendPrinterDriver_Qty {
            get {
                return ResourceManager.GetString("SendPrinterDriver_Qty", resourceCulture);
            }
        }
        
        internal static string SendPrinterDriver_Spooler {
            get {
                return ResourceManager.GetString("SendPrinterDriver_Spooler", resourceCulture);
            }
        }
        
        internal static string SetSerialComm_Bps {
            get {
                return ResourceManager.GetString("SetSerialComm_Bps", resourceCulture);
            }
        }
        
        internal static string SetSerialComm_DataBits {
            get {
                return ResourceManager.GetString("SetSerialComm_DataBits", resourceCulture);
            }
        }
        
        internal static string SetSerialComm_InvalidPortNum {
            get {
                return ResourceManager.GetString("SetSerialComm_InvalidPortNum", resourceCulture);
            }
        }
        
        internal static string SetSerialComm_LanSerialSetting {
            get {
                return ResourceManager.GetString("SetSerialComm_LanSerialSetting", resourceCulture);
            }
        }
        
        internal static string SetSerialComm_LanSetting {
            get {
                return ResourceManager.GetString("SetSerialComm_LanSetting", resourceCulture);
            }
        }
        
        internal static string SetSerialComm_PortNum {
            get {
                return ResourceManager.GetString("SetSerialComm_PortNum", resourceCulture);
            }
        }
        
        internal static string SetSerialComm_PortSettings {
            get {
                return ResourceManager.GetString("SetSerialComm_PortSettings", resourceCulture);
            }
        }
        
        internal static string SetSerialComm_StopBits {
            get {
                return ResourceManager.GetString("SetSerialComm_StopBits", resourceCulture);
            }
        }
        
        internal static string SilexWLANSetting_ErrorValidation {
            get {
                return ResourceManager.GetString("SilexWLANSetting_ErrorValidation", resourceCulture);
            }
        }
        
        internal static string SilexWLANSetting_InvalidKey1 {
            get {
                return ResourceManager.GetString("SilexWLANSetting_InvalidKey1", resourceCulture);
            }
        }
        
        internal static string SilexWLANSetting_InvalidKey2 {
            get {
                return ResourceManager.GetString("SilexWLANSetting_InvalidKey2", resourceCulture);
            }
        }
        
        internal static string SilexWLANSetting_InvalidKey3 {
            get {
                return ResourceManager.GetString("SilexWLANSetting_InvalidKey3", resourceCulture);
            }
        }
        
        internal static string SilexWLANSetting_InvalidKey4 {
            get {
                return ResourceManager.GetString("SilexWLANSetting_InvalidKey4", resourceCulture);
            }
        }
        
        internal static string SilexWLANSetting_NoKeyEntered {
            get {
                return ResourceManager.GetString("SilexWLANSetting_NoKeyEntered", resourceCulture);
            }
        }
        
        internal static string SilexWLANSetting_UnableToCreateTelnetConn {
            get {
                return ResourceManager.GetString("SilexWLANSetting_UnableToCreateTelnetConn", resourceCulture);
            }
        }
        
        internal static string SilexWLANSetting_WirelessConfigurationErrorRetri {
            get {
                return ResourceManager.GetString("SilexWLANSetting_WirelessConfigurationErrorRetri", resourceCulture);
            }
        }
        
        internal static string SilexWLANSetting_WirelessConfigurationErrorSetting {
            get {
                return ResourceManager.GetString("SilexWLANSetting_WirelessConfigurationErrorSetting", resourceCulture);
            }
        }

        internal static string SilexWLANSetting_WPAInvalidLength {
            get {
                return ResourceManager.GetString("SilexWLANSetting_WPAInvalidLength", resourceCulture);
            }
        }

        internal static string SPAlInOneWillUseDZ {
            get {
                return ResourceManager.GetString("SPAlInOneWillUseDZ", resourceCulture);
            }
        }
        
        internal static string SPanErrorHasOccurDZ {
            get {
                return ResourceManager.GetString("SPanErrorHasOccurDZ", resourceCulture);
            }
        }
        
        internal static string SPANoDZ {
            get {
                return ResourceManager.GetString("SPANoDZ", resourceCulture);
            }
        }
        
        internal static string SPAProtCodeDZ {
            get {
                return ResourceManager.GetString("SPAProtCodeDZ", resourceCulture);
            }
        }
        
        internal static string SPAStandardProtocolDZ {
            get {
                return ResourceManager.GetString("SPAStandardProtocolDZ", resourceCulture);
            }
        }
        
        internal static string SPDfileDoesNotExistDZ {
            get {
                return ResourceManager.GetString("SPDfileDoesNotExistDZ", resourceCulture);
            }
        }
        
        internal static string SPDNoPrDrivAvailDZ {
            get {
                return ResourceManager.GetString("SPDNoPrDrivAvailDZ", resourceCulture);
            }
        }
        
        internal static string SPDPlesInpPrQTYDZ {
            get {
                return ResourceManager.GetString("SPDPlesInpPrQTYDZ", resourceCulture);
            }
        }
        
        internal static string SPDUnabToRetrPRDriveDZ {
            get {
                return ResourceManager.GetString("SPDUnabToRetrPRDriveDZ", resourceCulture);
            }
        }
        
        internal static string SPNoStProtDZ {
            get {
                return ResourceManager.GetString("SPNoStProtDZ", resourceCulture);
            }
        }
        
        internal static string SPProtSettSentDZ {
            get {
                return ResourceManager.GetString("SPProtSettSentDZ", resourceCulture);
            }
        }
        
        internal static string SRIinchPerSecsDZ {
            get {
                return ResourceManager.GetString("SRIinchPerSecsDZ", resourceCulture);
            }
        }
        
        internal static string SRILabHeightDZ {
            get {
                return ResourceManager.GetString("SRILabHeightDZ", resourceCulture);
            }
        }
        
        internal static string SRILabWidthDZ {
            get {
                return ResourceManager.GetString("SRILabWidthDZ", resourceCulture);
            }
        }
        
        internal static string SRiPrintDarkLevelDZ {
            get {
                return ResourceManager.GetString("SRiPrintDarkLevelDZ", resourceCulture);
            }
        }
        
        internal static string SRSetRangeInfDZ {
            get {
                return ResourceManager.GetString("SRSetRangeInfDZ", resourceCulture);
            }
        }
        
        internal static string STATUS_ANALYZING {
            get {
                return ResourceManager.GetString("STATUS_ANALYZING", resourceCulture);
            }
        }
        
        internal static string STATUS_BATTER_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BATTER_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_BATTERY_NEAR_END {
            get {
                return ResourceManager.GetString("STATUS_BATTERY_NEAR_END", resourceCulture);
            }
        }
        
        internal static string STATUS_BATTERY_NEAR_END_BUFFER_NEAR_FULL {
            get {
                return ResourceManager.GetString("STATUS_BATTERY_NEAR_END_BUFFER_NEAR_FULL", resourceCulture);
            }
        }
        
        internal static string STATUS_BBC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BBC_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_BUFFER_NEAR_FULL {
            get {
                return ResourceManager.GetString("STATUS_BUFFER_NEAR_FULL", resourceCulture);
            }
        }
        
        internal static string STATUS_BUFFER_OVERFLOW {
            get {
                return ResourceManager.GetString("STATUS_BUFFER_OVERFLOW", resourceCulture);
            }
        }
        
        internal static string STATUS_CALENDAR_ERROR {
            get {
                return ResourceManager.GetString("STATUS_CALENDAR_ERROR", resourceCulture);
            }
        }

        internal static string STATUS_CARD_ERROR {
            get {
                return ResourceManager.GetString("STATUS_CARD_ERROR", resourceCulture);
            }
        }

        internal static string STATUS_CARTRIDGE_ERROR {
            get {
                return ResourceManager.GetString("STATUS_CARTRIDGE_ERROR", resourceCulture);
            }
        }

        internal static string STATUS_CARTRIDGE_FULL {
            get {
                return ResourceManager.GetString("STATUS_CARTRIDGE_FULL", resourceCulture);
            }
        }
        
        internal static string STATUS_COVER_OPEN {
            get {
                return ResourceManager.GetString("STATUS_COVER_OPEN", resourceCulture);
            }
        }

        internal static string STATUS_CUTTER_BRACKET_OPEN {
            get {
                return ResourceManager.GetString("STATUS_CUTTER_BRACKET_OPEN", resourceCulture);
            }
        }
        
        internal static string STATUS_CUTTER_ERROR {
            get {
                return ResourceManager.GetString("STATUS_CUTTER_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_CUTTER_OPEN_ERROR {
            get {
                return ResourceManager.GetString("STATUS_CUTTER_OPEN_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_ERROR {
            get {
                return ResourceManager.GetString("STATUS_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_FLASH_ROM_ERROR {
            get {
                return ResourceManager.GetString("STATUS_FLASH_ROM_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_HEAD_ERROR {
            get {
                return ResourceManager.GetString("STATUS_HEAD_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_HEAD_OPEN {
            get {
                return ResourceManager.GetString("STATUS_HEAD_OPEN", resourceCulture);
            }
        }
        
        internal static string STATUS_ITEM_ERROR {
            get {
                return ResourceManager.GetString("STATUS_ITEM_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_KANJI_ROM_ERROR {
            get {
                return ResourceManager.GetString("STATUS_KANJI_ROM_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_LABEL_END_BUFFER_FULL {
            get {
                return ResourceManager.GetString("STATUS_LABEL_END_BUFFER_FULL", resourceCulture);
            }
        }
        
        internal static string STATUS_LABEL_NEAR_END {
            get {
                return ResourceManager.GetString("STATUS_LABEL_NEAR_END", resourceCulture);
            }
        }
        
        internal static string STATUS_LABEL_RIBBON_END {
            get {
                return ResourceManager.GetString("STATUS_LABEL_RIBBON_END", resourceCulture);
            }
        }
        
        internal static string STATUS_LABEL_RIBBON_END_BUFFER_FULL {
            get {
                return ResourceManager.GetString("STATUS_LABEL_RIBBON_END_BUFFER_FULL", resourceCulture);
            }
        }
        
        internal static string STATUS_MACHINE_ERROR {
            get {
                return ResourceManager.GetString("STATUS_MACHINE_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_MEDIA_ERROR {
            get {
                return ResourceManager.GetString("STATUS_MEDIA_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_NO_ERROR {
            get {
                return ResourceManager.GetString("STATUS_NO_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_NONLOCK_ERROR {
            get {
                return ResourceManager.GetString("STATUS_NONLOCK_ERROR", resourceCulture);
            }
        }
        
        internal static string STATUS_NOT_CONNECTED {
            get {
                return ResourceManager.GetString("STATUS_NOT_CONNECTED", resourceCulture);
            }
        }
        
        internal static string STATUS_OFFLINE {
            get {
                return ResourceManager.GetString("STATUS_OFFLINE", resourceCulture);
            }
        }
        
        internal static string STATUS_ONLINE {
            get {
                return ResourceManager.GetString("STATUS_ONLINE", resourceCulture);
            }
        }
    }
}
