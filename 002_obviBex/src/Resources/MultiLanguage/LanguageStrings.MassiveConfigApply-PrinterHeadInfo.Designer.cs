namespace obviBex.Resources.MultiLanguage {
    internal partial class LanguageStrings {
                
        internal static string MassiveConfigApply_ApplyQ2 {
            get {
                return ResourceManager.GetString("MassiveConfigApply_ApplyQ2", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_ApplyQ3 {
            get {
                return ResourceManager.GetString("MassiveConfigApply_ApplyQ3", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_CfgNotExist {
            get {
                return ResourceManager.GetString("MassiveConfigApply_CfgNotExist", resourceCulture);
            }
        }
        
        internal static string MassiveConfigApply_ComfirmQ {
            get {
                return ResourceManager.GetString("MassiveConfigApply_ComfirmQ", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_Confgile {
            get {
                return ResourceManager.GetString("MassiveConfigApply_Confgile", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_Confirmation {
            get {
                return ResourceManager.GetString("MassiveConfigApply_Confirmation", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_CurNSubFolders {
            get {
                return ResourceManager.GetString("MassiveConfigApply_CurNSubFolders", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_FilenotFound {
            get {
                return ResourceManager.GetString("MassiveConfigApply_FilenotFound", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_OnlyCurrentFolder {
            get {
                return ResourceManager.GetString("MassiveConfigApply_OnlyCurrentFolder", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_OpenPrnCfgFile {
            get {
                return ResourceManager.GetString("MassiveConfigApply_OpenPrnCfgFile", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_OperationCompleted {
            get {
                return ResourceManager.GetString("MassiveConfigApply_OperationCompleted", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_PrnList {
            get {
                return ResourceManager.GetString("MassiveConfigApply_PrnList", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_PrnModel {
            get {
                return ResourceManager.GetString("MassiveConfigApply_PrnModel", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_SelAll {
            get {
                return ResourceManager.GetString("MassiveConfigApply_SelAll", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_Selby {
            get {
                return ResourceManager.GetString("MassiveConfigApply_Selby", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_SelCfgApply {
            get {
                return ResourceManager.GetString("MassiveConfigApply_SelCfgApply", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_SelModel {
            get {
                return ResourceManager.GetString("MassiveConfigApply_SelModel", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_SelNone {
            get {
                return ResourceManager.GetString("MassiveConfigApply_SelNone", resourceCulture);
            }
        }

        internal static string MassiveConfigApply_SelPrns {
            get {
                return ResourceManager.GetString("MassiveConfigApply_SelPrns", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_BytesDwn {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_BytesDwn", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_DwnComplete {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_DwnComplete", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_Files {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_Files", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_FirmwareDirectory {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_FirmwareDirectory", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_FWDwnSelFileQ {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_FWDwnSelFileQ", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_MBFirmwareDownload {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_MBFirmwareDownload", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_NoFWFileSelected {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_NoFWFileSelected", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_NowDownloading {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_NowDownloading", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_PostInstall {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_PostInstall", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_PrinterNameExample {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_PrinterNameExample", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_SerialPort {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_SerialPort", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_SerialPortCOM1 {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_SerialPortCOM1", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_Step1 {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_Step1", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_Step12 {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_Step12", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_Step13 {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_Step13", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_Step2 {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_Step2", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_Step3 {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_Step3", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_Step4 {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_Step4", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_Step5 {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_Step5", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_Step61 {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_Step61", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_Step62 {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_Step62", resourceCulture);
            }
        }

        internal static string MBFirmwareDownload_Step7 {
            get {
                return ResourceManager.GetString("MBFirmwareDownload_Step7", resourceCulture);
            }
        }

        internal static string MBIAESForEncrPrWillConfDZ {
            get {
                return ResourceManager.GetString("MBIAESForEncrPrWillConfDZ", resourceCulture);
            }
        }

        internal static string MBIAfterTheSettISSentDZ {
            get {
                return ResourceManager.GetString("MBIAfterTheSettISSentDZ", resourceCulture);
            }
        }

        internal static string MBIAftThatChangeLANDZ {
            get {
                return ResourceManager.GetString("MBIAftThatChangeLANDZ", resourceCulture);
            }
        }

        internal static string MBIASCIIWEPMustBeCharsDZ {
            get {
                return ResourceManager.GetString("MBIASCIIWEPMustBeCharsDZ", resourceCulture);
            }
        }

        internal static string MBIEncryptionMethodDZ {
            get {
                return ResourceManager.GetString("MBIEncryptionMethodDZ", resourceCulture);
            }
        }

        internal static string MBIErrInvPasswASCIRangeDZ {
            get {
                return ResourceManager.GetString("MBIErrInvPasswASCIRangeDZ", resourceCulture);
            }
        }

        internal static string MBIErrInvPswrdQuotDZ {
            get {
                return ResourceManager.GetString("MBIErrInvPswrdQuotDZ", resourceCulture);
            }
        }

        internal static string MBIErrInvUsrASCIRangeDZ {
            get {
                return ResourceManager.GetString("MBIErrInvUsrASCIRangeDZ", resourceCulture);
            }
        }

        internal static string MBIErrInvUsrQuotDZ {
            get {
                return ResourceManager.GetString("MBIErrInvUsrQuotDZ", resourceCulture);
            }
        }

        internal static string MBIFailedToRetrInfoDZ {
            get {
                return ResourceManager.GetString("MBIFailedToRetrInfoDZ", resourceCulture);
            }
        }

        internal static string MBIFailedToSetWLANDZ {
            get {
                return ResourceManager.GetString("MBIFailedToSetWLANDZ", resourceCulture);
            }
        }

        internal static string MBIFollEApSWEttLong2DZ {
            get {
                return ResourceManager.GetString("MBIFollEApSWEttLong2DZ", resourceCulture);
            }
        }

        internal static string MBIFollEApSWEttLongDZ {
            get {
                return ResourceManager.GetString("MBIFollEApSWEttLongDZ", resourceCulture);
            }
        }

        internal static string MBIHEXWEPMustBeDigitsDZ {
            get {
                return ResourceManager.GetString("MBIHEXWEPMustBeDigitsDZ", resourceCulture);
            }
        }

        internal static string MBIInvPassCannotCharsDZ {
            get {
                return ResourceManager.GetString("MBIInvPassCannotCharsDZ", resourceCulture);
            }
        }

        internal static string MBIInvUsrCannotCharsDZ {
            get {
                return ResourceManager.GetString("MBIInvUsrCannotCharsDZ", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_1to20ch {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_1to20ch", resourceCulture);
            }
        }
        
        internal static string MBInterfaceConfig_Adhoc {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_Adhoc", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_AdvCommKey {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_AdvCommKey", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_ASCII {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_ASCII", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_AuthFunc {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_AuthFunc", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_AuthMethod {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_AuthMethod", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_Channel {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_Channel", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_CmdSentSuccess {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_CmdSentSuccess", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_ConfirmPasswd {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_ConfirmPasswd", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_DeviceName {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_DeviceName", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_EAP {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_EAP", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_EAPAuth {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_EAPAuth", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_EnableMultiSel {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_EnableMultiSel", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_GotoSleep {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_GotoSleep", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_Hex {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_Hex", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_IFSetting {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_IFSetting", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_Infrastructure {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_Infrastructure", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_InvalidDeviceName {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_InvalidDeviceName", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_InvalidDevName {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_InvalidDevName", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_InvalidGW {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_InvalidGW", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_InvalidInputOf {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_InvalidInputOf", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_InvalidInputTrnTO {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_InvalidInputTrnTO", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_InvalidIP {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_InvalidIP", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_InvalidPasswd {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_InvalidPasswd", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_InvalidPin {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_InvalidPin", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_InvalidSockPort {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_InvalidSockPort", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_InvalidSockTO {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_InvalidSockTO", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_InvalidSubnet {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_InvalidSubnet", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_IRsettings {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_IRsettings", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_Max32Ch {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_Max32Ch", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_MBBluetooth {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_MBBluetooth", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_MBInfCfg {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_MBInfCfg", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_MBIRDA {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_MBIRDA", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_MinAdvCh {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_MinAdvCh", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_MinHexWep {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_MinHexWep", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_MinWepch {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_MinWepch", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_OnlyNumPin {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_OnlyNumPin", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_OpenSys {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_OpenSys", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_OperationCompleted {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_OperationCompleted", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_Password {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_Password", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_PressCtrl {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_PressCtrl", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_RestartAfterSleep {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_RestartAfterSleep", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_SecretKey {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_SecretKey", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_SecurityFunc {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_SecurityFunc", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_SelWep {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_SelWep", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_SharedKey {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_SharedKey", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_Sockport {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_Sockport", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_SockTimeout {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_SockTimeout", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_TranTimeout {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_TranTimeout", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_TrnProtocol {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_TrnProtocol", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_UserName {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_UserName", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_valuebtw0_3600 {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_valuebtw0_3600", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_WepFrom {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_WepFrom", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_WepKey {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_WepKey", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_WepKeyIdx {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_WepKeyIdx", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_WLan {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_WLan", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_WLanInf {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_WLanInf", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_WLanInfSettings {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_WLanInfSettings", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_WlanMode {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_WlanMode", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_WLanSec1 {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_WLanSec1", resourceCulture);
            }
        }

        internal static string MBInterfaceConfig_WlanSecurity {
            get {
                return ResourceManager.GetString("MBInterfaceConfig_WlanSecurity", resourceCulture);
            }
        }

        internal static string MBIPrFirm1601andLowerDZ {
            get {
                return ResourceManager.GetString("MBIPrFirm1601andLowerDZ", resourceCulture);
            }
        }

        internal static string MBIPRFRMV270101LowDZ {
            get {
                return ResourceManager.GetString("MBIPRFRMV270101LowDZ", resourceCulture);
            }
        }

        internal static string MBIPrFRMVEr270101DZ {
            get {
                return ResourceManager.GetString("MBIPrFRMVEr270101DZ", resourceCulture);
            }
        }

        internal static string MBIPrFRMWVEr1601DZ {
            get {
                return ResourceManager.GetString("MBIPrFRMWVEr1601DZ", resourceCulture);
            }
        }

        internal static string MBIWLANFRMVer4XXLowDZ {
            get {
                return ResourceManager.GetString("MBIWLANFRMVer4XXLowDZ", resourceCulture);
            }
        }

        internal static string MBIWLANFRMWVer500DZ {
            get {
                return ResourceManager.GetString("MBIWLANFRMWVer500DZ", resourceCulture);
            }
        }

        internal static string MBIWPA2EncIsSUportForDZ {
            get {
                return ResourceManager.GetString("MBIWPA2EncIsSUportForDZ", resourceCulture);
            }
        }

        internal static string MenThDownloaderDZ {
            get {
                return ResourceManager.GetString("MenThDownloaderDZ", resourceCulture);
            }
        }

        internal static string MFormat_AreYou {
            get {
                return ResourceManager.GetString("MFormat_AreYou", resourceCulture);
            }
        }

        internal static string MFormat_DeletedSuc {
            get {
                return ResourceManager.GetString("MFormat_DeletedSuc", resourceCulture);
            }
        }

        internal static string MFormat_DeletedSucVal {
            get {
                return ResourceManager.GetString("MFormat_DeletedSucVal", resourceCulture);
            }
        }

        internal static string MFormat_DisplayFormatIns {
            get {
                return ResourceManager.GetString("MFormat_DisplayFormatIns", resourceCulture);
            }
        }

        internal static string MFormat_Format {
            get {
                return ResourceManager.GetString("MFormat_Format", resourceCulture);
            }
        }

        internal static string MFormat_FormatExists {
            get {
                return ResourceManager.GetString("MFormat_FormatExists", resourceCulture);
            }
        }

        internal static string MFormat_InvalidSyntax {
            get {
                return ResourceManager.GetString("MFormat_InvalidSyntax", resourceCulture);
            }
        }

        internal static string MFormat_NotOnlineConn {
            get {
                return ResourceManager.GetString("MFormat_NotOnlineConn", resourceCulture);
            }
        }

        internal static string MFormat_Operation {
            get {
                return ResourceManager.GetString("MFormat_Operation", resourceCulture);
            }
        }

        internal static string MFormat_PleaseSelect {
            get {
                return ResourceManager.GetString("MFormat_PleaseSelect", resourceCulture);
            }
        }

        internal static string MFormat_PleaseSelectTest {
            get {
                return ResourceManager.GetString("MFormat_PleaseSelectTest", resourceCulture);
            }
        }

        internal static string MFormat_PrintData {
            get {
                return ResourceManager.GetString("MFormat_PrintData", resourceCulture);
            }
        }

        internal static string MFormat_RemoveAllFormat {
            get {
                return ResourceManager.GetString("MFormat_RemoveAllFormat", resourceCulture);
            }
        }

        internal static string MFormat_RemoveFormat {
            get {
                return ResourceManager.GetString("MFormat_RemoveFormat", resourceCulture);
            }
        }

        internal static string MFormat_TestPrint {
            get {
                return ResourceManager.GetString("MFormat_TestPrint", resourceCulture);
            }
        }

        internal static string MFormat_TestPrintFailed {
            get {
                return ResourceManager.GetString("MFormat_TestPrintFailed", resourceCulture);
            }
        }

        internal static string MFormat_TestPrintFile {
            get {
                return ResourceManager.GetString("MFormat_TestPrintFile", resourceCulture);
            }
        }

        internal static string MFormat_WillBeDown {
            get {
                return ResourceManager.GetString("MFormat_WillBeDown", resourceCulture);
            }
        }

        internal static string MReserveValueTitle {
            get {
                return ResourceManager.GetString("MReserveValueTitle", resourceCulture);
            }
        }

        internal static string MSIBPpipyDZ {
            get {
                return ResourceManager.GetString("MSIBPpipyDZ", resourceCulture);
            }
        }

        internal static string MSICartridgeMemoryDZ {
            get {
                return ResourceManager.GetString("MSICartridgeMemoryDZ", resourceCulture);
            }
        }

        internal static string MSICompactFlashMemDZ {
            get {
                return ResourceManager.GetString("MSICompactFlashMemDZ", resourceCulture);
            }
        }

        internal static string MSIInternalFlashDZ {
            get {
                return ResourceManager.GetString("MSIInternalFlashDZ", resourceCulture);
            }
        }

        internal static string MSILOGOFDDZ {
            get {
                return ResourceManager.GetString("MSILOGOFDDZ", resourceCulture);
            }
        }

        internal static string MSINotSupportedDZ {
            get {
                return ResourceManager.GetString("MSINotSupportedDZ", resourceCulture);
            }
        }

        internal static string MSIPcxpipyDZ {
            get {
                return ResourceManager.GetString("MSIPcxpipyDZ", resourceCulture);
            }
        }

        internal static string MSISATOgraphicsgigyDZ {
            get {
                return ResourceManager.GetString("MSISATOgraphicsgigyDZ", resourceCulture);
            }
        }

        internal static string MSITitleDZ {
            get {
                return ResourceManager.GetString("MSITitleDZ", resourceCulture);
            }
        }

        internal static string OFFLINE_STATE {
            get {
                return ResourceManager.GetString("OFFLINE_STATE", resourceCulture);
            }
        }

        internal static string ONLINE_STATE {
            get {
                return ResourceManager.GetString("ONLINE_STATE", resourceCulture);
            }
        }

        internal static string OpenExtProfileDZ {
            get {
                return ResourceManager.GetString("OpenExtProfileDZ", resourceCulture);
            }
        }

        internal static string PHINotConnOnlineDZ {
            get {
                return ResourceManager.GetString("PHINotConnOnlineDZ", resourceCulture);
            }
        }

        internal static string PrCommPrintCommDZ {
            get {
                return ResourceManager.GetString("PrCommPrintCommDZ", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_btnCancel {
            get {
                return ResourceManager.GetString("PreferencesDialog_btnCancel", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_btnClose {
            get {
                return ResourceManager.GetString("PreferencesDialog_btnClose", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_changeBtn {
            get {
                return ResourceManager.GetString("PreferencesDialog_changeBtn", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_chkLogApplication {
            get {
                return ResourceManager.GetString("PreferencesDialog_chkLogApplication", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_groupBox1 {
            get {
                return ResourceManager.GetString("PreferencesDialog_groupBox1", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_groupBox2 {
            get {
                return ResourceManager.GetString("PreferencesDialog_groupBox2", resourceCulture);
            }
        }

        internal static string PreferencesDialog_isLoadTreeView {
            get {
                return ResourceManager.GetString("PreferencesDialog_isLoadTreeView", resourceCulture);
            }
        }

        internal static string PreferencesDialog_isSaveProfile {
            get {
                return ResourceManager.GetString("PreferencesDialog_isSaveProfile", resourceCulture);
            }
        }

        internal static string PreferencesDialog_isSplashScreen {
            get {
                return ResourceManager.GetString("PreferencesDialog_isSplashScreen", resourceCulture);
            }
        }

        internal static string PreferencesDialog_label1 {
            get {
                return ResourceManager.GetString("PreferencesDialog_label1", resourceCulture);
            }
        }

        internal static string PreferencesDialog_label2 {
            get {
                return ResourceManager.GetString("PreferencesDialog_label2", resourceCulture);
            }
        }

        internal static string PreferencesDialog_label3 {
            get {
                return ResourceManager.GetString("PreferencesDialog_label3", resourceCulture);
            }
        }

        internal static string PreferencesDialog_label4 {
            get {
                return ResourceManager.GetString("PreferencesDialog_label4", resourceCulture);
            }
        }

        internal static string PreferencesDialog_label5 {
            get {
                return ResourceManager.GetString("PreferencesDialog_label5", resourceCulture);
            }
        }
        
        internal static string PreferencesDialog_PreferencesDialog {
            get {
                return ResourceManager.GetString("PreferencesDialog_PreferencesDialog", resourceCulture);
            }
        }
        
        internal static string PrefFailedToSaveDZ {
            get {
                return ResourceManager.GetString("PrefFailedToSaveDZ", resourceCulture);
            }
        }
        
        internal static string PrefFailedToWriteLogConfDZ {
            get {
                return ResourceManager.GetString("PrefFailedToWriteLogConfDZ", resourceCulture);
            }
        }
        
        internal static string PrefFormValFailDZ {
            get {
                return ResourceManager.GetString("PrefFormValFailDZ", resourceCulture);
            }
        }
        
        internal static string PrefMaxConValDZ {
            get {
                return ResourceManager.GetString("PrefMaxConValDZ", resourceCulture);
            }
        }
        
        internal static string PrinterHeadInfo_CheckPrintHead {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_CheckPrintHead", resourceCulture);
            }
        }
        
        internal static string PrinterHeadInfo_CounterInfo {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_CounterInfo", resourceCulture);
            }
        }
        
        internal static string PrinterHeadInfo_CutterCounter {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_CutterCounter", resourceCulture);
            }
        }
        
        internal static string PrinterHeadInfo_DispenserCounter {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_DispenserCounter", resourceCulture);
            }
        }

        internal static string PrinterHeadInfo_ElectricFault {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_ElectricFault", resourceCulture);
            }
        }

        internal static string PrinterHeadInfo_HeadCounter1 {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_HeadCounter1", resourceCulture);
            }
        }

        internal static string PrinterHeadInfo_HeadCounter2 {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_HeadCounter2", resourceCulture);
            }
        }

        internal static string PrinterHeadInfo_HeadCounter3 {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_HeadCounter3", resourceCulture);
            }
        }

        internal static string PrinterHeadInfo_HeadStatus {
            get {
                return ResourceManager.GetString("PrinterHeadInfo_HeadStatus", resourceCulture);
            }
        }
    }
}
