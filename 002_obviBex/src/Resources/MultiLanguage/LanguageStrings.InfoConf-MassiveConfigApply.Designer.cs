namespace obviBex.Resources.MultiLanguage
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class LanguageStrings {
        
        internal static string InfoConfEncrMethSetDZ {
            get {
                return ResourceManager.GetString("InfoConfEncrMethSetDZ", resourceCulture);
            }
        }
        
        internal static string InfoConfiee8021AuthDZ {
            get {
                return ResourceManager.GetString("InfoConfiee8021AuthDZ", resourceCulture);
            }
        }
        
        internal static string InfoConfiee8021xAuthDZ {
            get {
                return ResourceManager.GetString("InfoConfiee8021xAuthDZ", resourceCulture);
            }
        }
        
        internal static string InfoConfPACAutProvisDZ {
            get {
                return ResourceManager.GetString("InfoConfPACAutProvisDZ", resourceCulture);
            }
        }
        
        internal static string InfoConfPEAPServerAuthDZ {
            get {
                return ResourceManager.GetString("InfoConfPEAPServerAuthDZ", resourceCulture);
            }
        }
        
        internal static string InfoConfPreSharedKDZ {
            get {
                return ResourceManager.GetString("InfoConfPreSharedKDZ", resourceCulture);
            }
        }
        
        internal static string InfoConfSecretKeyFilePassDZ {
            get {
                return ResourceManager.GetString("InfoConfSecretKeyFilePassDZ", resourceCulture);
            }
        }
        
        internal static string InfoConfTTLSInternAuthDZ {
            get {
                return ResourceManager.GetString("InfoConfTTLSInternAuthDZ", resourceCulture);
            }
        }
        
        internal static string InfoConfTTLSServerAuthDZ {
            get {
                return ResourceManager.GetString("InfoConfTTLSServerAuthDZ", resourceCulture);
            }
        }
        
        internal static string LabelInfo_CutterOffset {
            get {
                return ResourceManager.GetString("LabelInfo_CutterOffset", resourceCulture);
            }
        }
        
        internal static string LabelInfo_Dispenser {
            get {
                return ResourceManager.GetString("LabelInfo_Dispenser", resourceCulture);
            }
        }
        
        internal static string LabelInfo_DispenserOffset {
            get {
                return ResourceManager.GetString("LabelInfo_DispenserOffset", resourceCulture);
            }
        }
        
        internal static string LabelInfo_HLblSize {
            get {
                return ResourceManager.GetString("LabelInfo_HLblSize", resourceCulture);
            }
        }
        
        internal static string LabelInfo_HOffsetValue {
            get {
                return ResourceManager.GetString("LabelInfo_HOffsetValue", resourceCulture);
            }
        }
        
        internal static string LabelInfo_HStart {
            get {
                return ResourceManager.GetString("LabelInfo_HStart", resourceCulture);
            }
        }
        
        internal static string LabelInfo_InvalidValueFor {
            get {
                return ResourceManager.GetString("LabelInfo_InvalidValueFor", resourceCulture);
            }
        }
        
        internal static string LabelInfo_LblConfInfo {
            get {
                return ResourceManager.GetString("LabelInfo_LblConfInfo", resourceCulture);
            }
        }
        
        internal static string LabelInfo_LblGapSize {
            get {
                return ResourceManager.GetString("LabelInfo_LblGapSize", resourceCulture);
            }
        }
        
        internal static string LabelInfo_lblHsize {
            get {
                return ResourceManager.GetString("LabelInfo_lblHsize", resourceCulture);
            }
        }
        
        internal static string LabelInfo_lblWSize {
            get {
                return ResourceManager.GetString("LabelInfo_lblWSize", resourceCulture);
            }
        }
        
        internal static string LabelInfo_PitchOffset {
            get {
                return ResourceManager.GetString("LabelInfo_PitchOffset", resourceCulture);
            }
        }
        
        internal static string LabelInfo_TearOff {
            get {
                return ResourceManager.GetString("LabelInfo_TearOff", resourceCulture);
            }
        }
        
        internal static string LabelInfo_VlblSize {
            get {
                return ResourceManager.GetString("LabelInfo_VlblSize", resourceCulture);
            }
        }
        
        internal static string LabelInfo_VOffsetValue {
            get {
                return ResourceManager.GetString("LabelInfo_VOffsetValue", resourceCulture);
            }
        }
        
        internal static string LabelInfo_VStart {
            get {
                return ResourceManager.GetString("LabelInfo_VStart", resourceCulture);
            }
        }
        
        internal static string LabelInfo_WrongValuefor {
            get {
                return ResourceManager.GetString("LabelInfo_WrongValuefor", resourceCulture);
            }
        }
        
        internal static string LAnFileAlpNUmDZ {
            get {
                return ResourceManager.GetString("LAnFileAlpNUmDZ", resourceCulture);
            }
        }
        
        internal static string LANFileLessthen9999DZ {
            get {
                return ResourceManager.GetString("LANFileLessthen9999DZ", resourceCulture);
            }
        }
        
        internal static string LAnFileMustBe256CharsDZ {
            get {
                return ResourceManager.GetString("LAnFileMustBe256CharsDZ", resourceCulture);
            }
        }
        
        internal static string LCDcerdAborByUsrDZ {
            get {
                return ResourceManager.GetString("LCDcerdAborByUsrDZ", resourceCulture);
            }
        }
        
        internal static string LCDCertdownlSuccDZ {
            get {
                return ResourceManager.GetString("LCDCertdownlSuccDZ", resourceCulture);
            }
        }
        
        internal static string LCDCertProcEndedWithDZ {
            get {
                return ResourceManager.GetString("LCDCertProcEndedWithDZ", resourceCulture);
            }
        }
        
        internal static string LCDCertValFailedDZ {
            get {
                return ResourceManager.GetString("LCDCertValFailedDZ", resourceCulture);
            }
        }
        
        internal static string LCDConfCertDownlDZ {
            get {
                return ResourceManager.GetString("LCDConfCertDownlDZ", resourceCulture);
            }
        }
        
        internal static string LCDEndDownlErrorDZ {
            get {
                return ResourceManager.GetString("LCDEndDownlErrorDZ", resourceCulture);
            }
        }
        
        internal static string LCDErrInCertDownlDZ {
            get {
                return ResourceManager.GetString("LCDErrInCertDownlDZ", resourceCulture);
            }
        }
        
        internal static string LCDErrorFailToSendCtDZ {
            get {
                return ResourceManager.GetString("LCDErrorFailToSendCtDZ", resourceCulture);
            }
        }
        
        internal static string LCDFailtoSendCertCommDZ {
            get {
                return ResourceManager.GetString("LCDFailtoSendCertCommDZ", resourceCulture);
            }
        }
        
        internal static string LCDLCDComplSuccDZ {
            get {
                return ResourceManager.GetString("LCDLCDComplSuccDZ", resourceCulture);
            }
        }
        
        internal static string LCDSameFileExistsDZ {
            get {
                return ResourceManager.GetString("LCDSameFileExistsDZ", resourceCulture);
            }
        }
        
        internal static string LCDselPrTDownlDZ {
            get {
                return ResourceManager.GetString("LCDselPrTDownlDZ", resourceCulture);
            }
        }
        
        internal static string LCDValidationFailedDZ {
            get {
                return ResourceManager.GetString("LCDValidationFailedDZ", resourceCulture);
            }
        }
        
        internal static string LCDWarnAbortCertDZ {
            get {
                return ResourceManager.GetString("LCDWarnAbortCertDZ", resourceCulture);
            }
        }
        
        internal static string LICantChangUnitsDZ {
            get {
                return ResourceManager.GetString("LICantChangUnitsDZ", resourceCulture);
            }
        }
        
        internal static string LIcommOutToFileSuccDZ {
            get {
                return ResourceManager.GetString("LIcommOutToFileSuccDZ", resourceCulture);
            }
        }
        
        internal static string LIFindTheDiscrapDZ {
            get {
                return ResourceManager.GetString("LIFindTheDiscrapDZ", resourceCulture);
            }
        }
        
        internal static string LIHorOffLowerDZ {
            get {
                return ResourceManager.GetString("LIHorOffLowerDZ", resourceCulture);
            }
        }
        
        internal static string LIHorOffUpperDZ {
            get {
                return ResourceManager.GetString("LIHorOffUpperDZ", resourceCulture);
            }
        }
        
        internal static string LIUnitDZ {
            get {
                return ResourceManager.GetString("LIUnitDZ", resourceCulture);
            }
        }
        
        internal static string LIVertOffLowerDZ {
            get {
                return ResourceManager.GetString("LIVertOffLowerDZ", resourceCulture);
            }
        }
        
        internal static string LIVirtOffUpperDZ {
            get {
                return ResourceManager.GetString("LIVirtOffUpperDZ", resourceCulture);
            }
        }
        
        internal static string LongThisWillchngeStndrdDZ {
            get {
                return ResourceManager.GetString("LongThisWillchngeStndrdDZ", resourceCulture);
            }
        }
        
        internal static string LongTostndrdModeProtDZ {
            get {
                return ResourceManager.GetString("LongTostndrdModeProtDZ", resourceCulture);
            }
        }
        
        internal static string LongTostndrdProtDZ {
            get {
                return ResourceManager.GetString("LongTostndrdProtDZ", resourceCulture);
            }
        }
        
        internal static string LPDTimeoutDZ {
            get {
                return ResourceManager.GetString("LPDTimeoutDZ", resourceCulture);
            }
        }
        
        internal static string Main_1NewPrinterAdded {
            get {
                return ResourceManager.GetString("Main_1NewPrinterAdded", resourceCulture);
            }
        }
        
        internal static string Main_aboutTELRIVIAToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_aboutTELRIVIAToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_aboutThisApplicationToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_aboutThisApplicationToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_addNewPrinterToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_addNewPrinterToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_AddPrinter {
            get {
                return ResourceManager.GetString("Main_AddPrinter", resourceCulture);
            }
        }
        
        internal static string Main_Already_exist {
            get {
                return ResourceManager.GetString("Main_Already_exist", resourceCulture);
            }
        }
        
        internal static string Main_ApplyPrnCfg {
            get {
                return ResourceManager.GetString("Main_ApplyPrnCfg", resourceCulture);
            }
        }
        
        internal static string Main_ApplySettingStatus {
            get {
                return ResourceManager.GetString("Main_ApplySettingStatus", resourceCulture);
            }
        }
        
        internal static string Main_autoDiscoverToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_autoDiscoverToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_AutoDiscovery {
            get {
                return ResourceManager.GetString("Main_AutoDiscovery", resourceCulture);
            }
        }
        
        internal static string Main_BatteryMode {
            get {
                return ResourceManager.GetString("Main_BatteryMode", resourceCulture);
            }
        }
        
        internal static string Main_BBatteryOperation {
            get {
                return ResourceManager.GetString("Main_BBatteryOperation", resourceCulture);
            }
        }
        
        internal static string Main_BNormalOperation {
            get {
                return ResourceManager.GetString("Main_BNormalOperation", resourceCulture);
            }
        }
        
        internal static string Main_CG2RSLAN {
            get {
                return ResourceManager.GetString("Main_CG2RSLAN", resourceCulture);
            }
        }
        
        internal static string Main_CG2USBWLAN {
            get {
                return ResourceManager.GetString("Main_CG2USBWLAN", resourceCulture);
            }
        }
        
        internal static string Main_CG4RSLANIEEE {
            get {
                return ResourceManager.GetString("Main_CG4RSLANIEEE", resourceCulture);
            }
        }
        
        internal static string Main_CG4ScannerKeyboard {
            get {
                return ResourceManager.GetString("Main_CG4ScannerKeyboard", resourceCulture);
            }
        }
        
        internal static string Main_CG4USB {
            get {
                return ResourceManager.GetString("Main_CG4USB", resourceCulture);
            }
        }
        
        internal static string Main_CGKeypad {
            get {
                return ResourceManager.GetString("Main_CGKeypad", resourceCulture);
            }
        }
        
        internal static string Main_checkForUpdateToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_checkForUpdateToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_ChkLogFile {
            get {
                return ResourceManager.GetString("Main_ChkLogFile", resourceCulture);
            }
        }
        
        internal static string Main_CloseComfirm {
            get {
                return ResourceManager.GetString("Main_CloseComfirm", resourceCulture);
            }
        }
        
        internal static string Main_CloseComfirmC {
            get {
                return ResourceManager.GetString("Main_CloseComfirmC", resourceCulture);
            }
        }
        
        internal static string Main_collapseAllToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_collapseAllToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_ComfirmRemoveFolder {
            get {
                return ResourceManager.GetString("Main_ComfirmRemoveFolder", resourceCulture);
            }
        }
        
        internal static string Main_ComPort {
            get {
                return ResourceManager.GetString("Main_ComPort", resourceCulture);
            }
        }
        
        internal static string Main_Configuration {
            get {
                return ResourceManager.GetString("Main_Configuration", resourceCulture);
            }
        }
        
        internal static string Main_CreateFolder {
            get {
                return ResourceManager.GetString("Main_CreateFolder", resourceCulture);
            }
        }
        
        internal static string Main_Delete {
            get {
                return ResourceManager.GetString("Main_Delete", resourceCulture);
            }
        }
        
        internal static string Main_DeleteFolder {
            get {
                return ResourceManager.GetString("Main_DeleteFolder", resourceCulture);
            }
        }
        
        internal static string Main_DisableStatusMon {
            get {
                return ResourceManager.GetString("Main_DisableStatusMon", resourceCulture);
            }
        }
        
        internal static string Main_DownloadFont {
            get {
                return ResourceManager.GetString("Main_DownloadFont", resourceCulture);
            }
        }
        
        internal static string Main_EditInfo {
            get {
                return ResourceManager.GetString("Main_EditInfo", resourceCulture);
            }
        }
        
        internal static string Main_EnableStatusMon {
            get {
                return ResourceManager.GetString("Main_EnableStatusMon", resourceCulture);
            }
        }
        
        internal static string Main_Error {
            get {
                return ResourceManager.GetString("Main_Error", resourceCulture);
            }
        }
        
        internal static string Main_ExceptionReporting {
            get {
                return ResourceManager.GetString("Main_ExceptionReporting", resourceCulture);
            }
        }
        
        internal static string Main_exitToolStripMenuItem1 {
            get {
                return ResourceManager.GetString("Main_exitToolStripMenuItem1", resourceCulture);
            }
        }
        
        internal static string Main_ExpandAll {
            get {
                return ResourceManager.GetString("Main_ExpandAll", resourceCulture);
            }
        }
        
        internal static string Main_expandToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_expandToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_expandToolStripMenuItem1 {
            get {
                return ResourceManager.GetString("Main_expandToolStripMenuItem1", resourceCulture);
            }
        }
        
        internal static string Main_ExportProfFail {
            get {
                return ResourceManager.GetString("Main_ExportProfFail", resourceCulture);
            }
        }
        
        internal static string Main_fileToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_fileToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_firmwareDownloadToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_firmwareDownloadToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_FirmwareVersion {
            get {
                return ResourceManager.GetString("Main_FirmwareVersion", resourceCulture);
            }
        }
        
        internal static string Main_FolderExist {
            get {
                return ResourceManager.GetString("Main_FolderExist", resourceCulture);
            }
        }
        
        internal static string Main_fontDownloadToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_fontDownloadToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_FontLicStr1 {
            get {
                return ResourceManager.GetString("Main_FontLicStr1", resourceCulture);
            }
        }
        
        internal static string Main_FontLicStr2 {
            get {
                return ResourceManager.GetString("Main_FontLicStr2", resourceCulture);
            }
        }
        
        internal static string Main_ForKeyPadPrinterOnly {
            get {
                return ResourceManager.GetString("Main_ForKeyPadPrinterOnly", resourceCulture);
            }
        }
        
        internal static string Main_FormatDownload {
            get {
                return ResourceManager.GetString("Main_FormatDownload", resourceCulture);
            }
        }
        
        internal static string Main_FTPLarge {
            get {
                return ResourceManager.GetString("Main_FTPLarge", resourceCulture);
            }
        }
        
        internal static string Main_FTPSmall {
            get {
                return ResourceManager.GetString("Main_FTPSmall", resourceCulture);
            }
        }
        
        internal static string Main_graphicsConversionToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_graphicsConversionToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_graphicsDownloadToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_graphicsDownloadToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_helpToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_helpToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_HideToolbar {
            get {
                return ResourceManager.GetString("Main_HideToolbar", resourceCulture);
            }
        }
        
        internal static string Main_IfCfg {
            get {
                return ResourceManager.GetString("Main_IfCfg", resourceCulture);
            }
        }
        
        internal static string Main_IFConfPrint {
            get {
                return ResourceManager.GetString("Main_IFConfPrint", resourceCulture);
            }
        }
        
        internal static string Main_Information {
            get {
                return ResourceManager.GetString("Main_Information", resourceCulture);
            }
        }
        
        internal static string Main_InterfaceMode {
            get {
                return ResourceManager.GetString("Main_InterfaceMode", resourceCulture);
            }
        }
        
        internal static string Main_InvalidFilename {
            get {
                return ResourceManager.GetString("Main_InvalidFilename", resourceCulture);
            }
        }
        
        internal static string Main_InvalidFolder {
            get {
                return ResourceManager.GetString("Main_InvalidFolder", resourceCulture);
            }
        }
        
        internal static string Main_IPAddress {
            get {
                return ResourceManager.GetString("Main_IPAddress", resourceCulture);
            }
        }
        
        internal static string Main_iPAssignmentToolToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_iPAssignmentToolToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_LblCfg {
            get {
                return ResourceManager.GetString("Main_LblCfg", resourceCulture);
            }
        }
        
        internal static string Main_LPTComm {
            get {
                return ResourceManager.GetString("Main_LPTComm", resourceCulture);
            }
        }
        
        internal static string Main_LPTPort {
            get {
                return ResourceManager.GetString("Main_LPTPort", resourceCulture);
            }
        }
        
        internal static string Main_MacAddress {
            get {
                return ResourceManager.GetString("Main_MacAddress", resourceCulture);
            }
        }
        
        internal static string Main_Main {
            get {
                return ResourceManager.GetString("Main_Main", resourceCulture);
            }
        }
        
        internal static string Main_massApplyConfiguratoinToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_massApplyConfiguratoinToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_MBOnlyRS232 {
            get {
                return ResourceManager.GetString("Main_MBOnlyRS232", resourceCulture);
            }
        }
        
        internal static string Main_MemoryCardTestPrint {
            get {
                return ResourceManager.GetString("Main_MemoryCardTestPrint", resourceCulture);
            }
        }
        
        internal static string Main_Model {
            get {
                return ResourceManager.GetString("Main_Model", resourceCulture);
            }
        }
        
        internal static string Main_NewPrintersAdded {
            get {
                return ResourceManager.GetString("Main_NewPrintersAdded", resourceCulture);
            }
        }
        
        internal static string Main_NewPrnFound {
            get {
                return ResourceManager.GetString("Main_NewPrnFound", resourceCulture);
            }
        }
        
        internal static string Main_OpenProfile {
            get {
                return ResourceManager.GetString("Main_OpenProfile", resourceCulture);
            }
        }
        
        internal static string Main_optionsToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_optionsToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_preferencesToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_preferencesToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_PrinterHeadInformation {
            get {
                return ResourceManager.GetString("Main_PrinterHeadInformation", resourceCulture);
            }
        }
        
        internal static string Main_PrinterName {
            get {
                return ResourceManager.GetString("Main_PrinterName", resourceCulture);
            }
        }
        
        internal static string Main_printerToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_printerToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_PrnConfig {
            get {
                return ResourceManager.GetString("Main_PrnConfig", resourceCulture);
            }
        }
        
        internal static string Main_ProfExportOk {
            get {
                return ResourceManager.GetString("Main_ProfExportOk", resourceCulture);
            }
        }
        
        internal static string Main_ProfileImportFail {
            get {
                return ResourceManager.GetString("Main_ProfileImportFail", resourceCulture);
            }
        }
        
        internal static string Main_ProfileImportSuccess {
            get {
                return ResourceManager.GetString("Main_ProfileImportSuccess", resourceCulture);
            }
        }
        
        internal static string Main_ProfileSaveSuccess {
            get {
                return ResourceManager.GetString("Main_ProfileSaveSuccess", resourceCulture);
            }
        }
        
        internal static string Main_Question {
            get {
                return ResourceManager.GetString("Main_Question", resourceCulture);
            }
        }
        
        internal static string Main_RecentlyUsedTool {
            get {
                return ResourceManager.GetString("Main_RecentlyUsedTool", resourceCulture);
            }
        }
        
        internal static string Main_Refresh {
            get {
                return ResourceManager.GetString("Main_Refresh", resourceCulture);
            }
        }
        
        internal static string Main_removePrinterToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_removePrinterToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_RemovePrnQ1 {
            get {
                return ResourceManager.GetString("Main_RemovePrnQ1", resourceCulture);
            }
        }
        
        internal static string Main_RemovePrnQ2 {
            get {
                return ResourceManager.GetString("Main_RemovePrnQ2", resourceCulture);
            }
        }
        
        internal static string Main_RenameFolder {
            get {
                return ResourceManager.GetString("Main_RenameFolder", resourceCulture);
            }
        }
        
        internal static string Main_RequestFail {
            get {
                return ResourceManager.GetString("Main_RequestFail", resourceCulture);
            }
        }
        
        internal static string MAIN_RESTART_FACTORY {
            get {
                return ResourceManager.GetString("MAIN_RESTART_FACTORY", resourceCulture);
            }
        }
        
        internal static string Main_RestartPrinter {
            get {
                return ResourceManager.GetString("Main_RestartPrinter", resourceCulture);
            }
        }
        
        internal static string Main_RestartPrinterManual {
            get {
                return ResourceManager.GetString("Main_RestartPrinterManual", resourceCulture);
            }
        }
        
        internal static string Main_SameLPT {
            get {
                return ResourceManager.GetString("Main_SameLPT", resourceCulture);
            }
        }
        
        internal static string Main_SameMacExist {
            get {
                return ResourceManager.GetString("Main_SameMacExist", resourceCulture);
            }
        }
        
        internal static string Main_SameNetwork {
            get {
                return ResourceManager.GetString("Main_SameNetwork", resourceCulture);
            }
        }
        
        internal static string Main_SameSerial {
            get {
                return ResourceManager.GetString("Main_SameSerial", resourceCulture);
            }
        }
        
        internal static string Main_SameUSB {
            get {
                return ResourceManager.GetString("Main_SameUSB", resourceCulture);
            }
        }
        
        internal static string Main_SaveCfgProfileAs {
            get {
                return ResourceManager.GetString("Main_SaveCfgProfileAs", resourceCulture);
            }
        }
        
        internal static string Main_SavePrnCfg {
            get {
                return ResourceManager.GetString("Main_SavePrnCfg", resourceCulture);
            }
        }
        
        internal static string Main_SaveProfFail {
            get {
                return ResourceManager.GetString("Main_SaveProfFail", resourceCulture);
            }
        }
        
        internal static string Main_saveToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_saveToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_SearchPrinterByIP {
            get {
                return ResourceManager.GetString("Main_SearchPrinterByIP", resourceCulture);
            }
        }
        
        internal static string Main_SelPrn4Dwn {
            get {
                return ResourceManager.GetString("Main_SelPrn4Dwn", resourceCulture);
            }
        }
        
        internal static string Main_SelPrn4FWDwn {
            get {
                return ResourceManager.GetString("Main_SelPrn4FWDwn", resourceCulture);
            }
        }
        
        internal static string Main_SelPrnNode {
            get {
                return ResourceManager.GetString("Main_SelPrnNode", resourceCulture);
            }
        }
        
        internal static string Main_SendPrinterDriver {
            get {
                return ResourceManager.GetString("Main_SendPrinterDriver", resourceCulture);
            }
        }
        
        internal static string Main_sendSBPLCommandsToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_sendSBPLCommandsToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_SerialComm {
            get {
                return ResourceManager.GetString("Main_SerialComm", resourceCulture);
            }
        }
        
        internal static string Main_ShowToolbar {
            get {
                return ResourceManager.GetString("Main_ShowToolbar", resourceCulture);
            }
        }
        
        internal static string Main_SpoolerStarting {
            get {
                return ResourceManager.GetString("Main_SpoolerStarting", resourceCulture);
            }
        }
        
        internal static string Main_SpoolerStoped {
            get {
                return ResourceManager.GetString("Main_SpoolerStoped", resourceCulture);
            }
        }
        
        internal static string Main_StartAsk {
            get {
                return ResourceManager.GetString("Main_StartAsk", resourceCulture);
            }
        }
        
        internal static string Main_StatusProtocol {
            get {
                return ResourceManager.GetString("Main_StatusProtocol", resourceCulture);
            }
        }
        
        internal static string Main_SysExpired {
            get {
                return ResourceManager.GetString("Main_SysExpired", resourceCulture);
            }
        }
        
        internal static string Main_TestPrint {
            get {
                return ResourceManager.GetString("Main_TestPrint", resourceCulture);
            }
        }
        
        internal static string Main_toolsToolStripMenuItem {
            get {
                return ResourceManager.GetString("Main_toolsToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Main_toolStripMenuItem2 {
            get {
                return ResourceManager.GetString("Main_toolStripMenuItem2", resourceCulture);
            }
        }
        
        internal static string Main_toolStripMenuItem3 {
            get {
                return ResourceManager.GetString("Main_toolStripMenuItem3", resourceCulture);
            }
        }
        
        internal static string Main_toolStripMenuItem4 {
            get {
                return ResourceManager.GetString("Main_toolStripMenuItem4", resourceCulture);
            }
        }
        
        internal static string Main_toolStripMenuItem5DZ {
            get {
                return ResourceManager.GetString("Main_toolStripMenuItem5DZ", resourceCulture);
            }
        }
        
        internal static string Main_UnknownModel {
            get {
                return ResourceManager.GetString("Main_UnknownModel", resourceCulture);
            }
        }
        
        internal static string Main_USBNotSupported {
            get {
                return ResourceManager.GetString("Main_USBNotSupported", resourceCulture);
            }
        }
        
        internal static string Main_UTPLarge {
            get {
                return ResourceManager.GetString("Main_UTPLarge", resourceCulture);
            }
        }
        
        internal static string Main_UTPSmall {
            get {
                return ResourceManager.GetString("Main_UTPSmall", resourceCulture);
            }
        }
        
        internal static string Main_Warning {
            get {
                return ResourceManager.GetString("Main_Warning", resourceCulture);
            }
        }
        
        internal static string MainAreYouSureToRestDZ {
            get {
                return ResourceManager.GetString("MainAreYouSureToRestDZ", resourceCulture);
            }
        }
        
        internal static string MainChngOnlyOnAppSideDZ {
            get {
                return ResourceManager.GetString("MainChngOnlyOnAppSideDZ", resourceCulture);
            }
        }
        
        internal static string MainFailedToCheckWebDZ {
            get {
                return ResourceManager.GetString("MainFailedToCheckWebDZ", resourceCulture);
            }
        }
        
        internal static string MAinlongerTha30SecsDZ {
            get {
                return ResourceManager.GetString("MAinlongerTha30SecsDZ", resourceCulture);
            }
        }
        
        internal static string MainMakeSureToStandardDZ {
            get {
                return ResourceManager.GetString("MainMakeSureToStandardDZ", resourceCulture);
            }
        }
        
        internal static string MainNonStandBeforeProcDZ {
            get {
                return ResourceManager.GetString("MainNonStandBeforeProcDZ", resourceCulture);
            }
        }
        
        internal static string MainPrinterRestDZ {
            get {
                return ResourceManager.GetString("MainPrinterRestDZ", resourceCulture);
            }
        }
        
        internal static string MainPrintHasFailedDZ {
            get {
                return ResourceManager.GetString("MainPrintHasFailedDZ", resourceCulture);
            }
        }
        
        internal static string MainPrintWillBEonUSBModeDZ {
            get {
                return ResourceManager.GetString("MainPrintWillBEonUSBModeDZ", resourceCulture);
            }
        }
        
        internal static string MainRestartWillResetDZ {
            get {
                return ResourceManager.GetString("MainRestartWillResetDZ", resourceCulture);
            }
        }
        
        internal static string MainSwitchProtocol {
            get {
                return ResourceManager.GetString("MainSwitchProtocol", resourceCulture);
            }
        }
        
        internal static string MainSwitchProtocolConfirm {
            get {
                return ResourceManager.GetString("MainSwitchProtocolConfirm", resourceCulture);
            }
        }
        
        internal static string MAinSwithMessDZ {
            get {
                return ResourceManager.GetString("MAinSwithMessDZ", resourceCulture);
            }
        }
        
        internal static string MainThisWillChanheAIODZ {
            get {
                return ResourceManager.GetString("MainThisWillChanheAIODZ", resourceCulture);
            }
        }
        
        internal static string MainWantToDownSoftDZ {
            get {
                return ResourceManager.GetString("MainWantToDownSoftDZ", resourceCulture);
            }
        }
        
        internal static string MainWantToProceedDZ {
            get {
                return ResourceManager.GetString("MainWantToProceedDZ", resourceCulture);
            }
        }
        
        internal static string MassiveConfigApply_AllPrinters {
            get {
                return ResourceManager.GetString("MassiveConfigApply_AllPrinters", resourceCulture);
            }
        }
        
        internal static string MassiveConfigApply_Apply {
            get {
                return ResourceManager.GetString("MassiveConfigApply_Apply", resourceCulture);
            }
        }
        
        internal static string MassiveConfigApply_ApplyAllQ1 {
            get {
                return ResourceManager.GetString("MassiveConfigApply_ApplyAllQ1", resourceCulture);
            }
        }
        
        internal static string MassiveConfigApply_ApplyPrnConf {
            get {
                return ResourceManager.GetString("MassiveConfigApply_ApplyPrnConf", resourceCulture);
            }
        }
        
        internal static string MassiveConfigApply_ApplyQ1 {
            get {
                return ResourceManager.GetString("MassiveConfigApply_ApplyQ1", resourceCulture);
            }
        }
    }
}
