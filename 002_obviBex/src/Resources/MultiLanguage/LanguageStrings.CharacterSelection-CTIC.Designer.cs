namespace obviBex.Resources.MultiLanguage {
    internal partial class LanguageStrings {
        
        internal static string CharacterSelection_Characters {
            get {
                return ResourceManager.GetString("CharacterSelection_Characters", resourceCulture);
            }
        }
        
        internal static string CharacterSelection_EndCharacter {
            get {
                return ResourceManager.GetString("CharacterSelection_EndCharacter", resourceCulture);
            }
        }
        
        internal static string CharacterSelection_Instruction {
            get {
                return ResourceManager.GetString("CharacterSelection_Instruction", resourceCulture);
            }
        }
        
        internal static string CharacterSelection_SelectAllChar {
            get {
                return ResourceManager.GetString("CharacterSelection_SelectAllChar", resourceCulture);
            }
        }
        
        internal static string CharacterSelection_StartCharacter {
            get {
                return ResourceManager.GetString("CharacterSelection_StartCharacter", resourceCulture);
            }
        }
        
        internal static string CharacterSelection_WrongSelectionChar {
            get {
                return ResourceManager.GetString("CharacterSelection_WrongSelectionChar", resourceCulture);
            }
        }
        
        internal static string CheckVersion_AlreadyHave {
            get {
                return ResourceManager.GetString("CheckVersion_AlreadyHave", resourceCulture);
            }
        }
        
        internal static string CheckVersion_Available {
            get {
                return ResourceManager.GetString("CheckVersion_Available", resourceCulture);
            }
        }
        
        internal static string CheckVersion_CurrentVersion {
            get {
                return ResourceManager.GetString("CheckVersion_CurrentVersion", resourceCulture);
            }
        }
        
        internal static string CheckVersion_Download {
            get {
                return ResourceManager.GetString("CheckVersion_Download", resourceCulture);
            }
        }
        
        internal static string CheckVersion_LatestVersion {
            get {
                return ResourceManager.GetString("CheckVersion_LatestVersion", resourceCulture);
            }
        }
        
        internal static string CheckVersion_NewAvailable {
            get {
                return ResourceManager.GetString("CheckVersion_NewAvailable", resourceCulture);
            }
        }
        
        internal static string CheckVersion_NoNew {
            get {
                return ResourceManager.GetString("CheckVersion_NoNew", resourceCulture);
            }
        }
        
        internal static string CheckVersion_ReleaseDate {
            get {
                return ResourceManager.GetString("CheckVersion_ReleaseDate", resourceCulture);
            }
        }
        
        internal static string chkAddUnknownPrintersDZ {
            get {
                return ResourceManager.GetString("chkAddUnknownPrintersDZ", resourceCulture);
            }
        }
        
        internal static string chkAutoresolvePrintersDZ {
            get {
                return ResourceManager.GetString("chkAutoresolvePrintersDZ", resourceCulture);
            }
        }

        internal static string chkLogApplication_enableLoginForDZ {
            get {
                return ResourceManager.GetString("chkLogApplication_enableLoginForDZ", resourceCulture);
            }
        }
        
        internal static string CIApplOnlWithCutterDZ {
            get {
                return ResourceManager.GetString("CIApplOnlWithCutterDZ", resourceCulture);
            }
        }
        
        internal static string CIApplonlWithDispDZ {
            get {
                return ResourceManager.GetString("CIApplonlWithDispDZ", resourceCulture);
            }
        }
        
        internal static string CIAreYouSureFacDefDZ {
            get {
                return ResourceManager.GetString("CIAreYouSureFacDefDZ", resourceCulture);
            }
        }
        
        internal static string CICantDefValOnDZ {
            get {
                return ResourceManager.GetString("CICantDefValOnDZ", resourceCulture);
            }
        }
        
        internal static string CICantDefValUnPRDZ {
            get {
                return ResourceManager.GetString("CICantDefValUnPRDZ", resourceCulture);
            }
        }
        
        internal static string CICharacterCodeDZ {
            get {
                return ResourceManager.GetString("CICharacterCodeDZ", resourceCulture);
            }
        }
        
        internal static string CICommOutFIlSuccDZ {
            get {
                return ResourceManager.GetString("CICommOutFIlSuccDZ", resourceCulture);
            }
        }
        
        internal static string CIDarknRangeLowDZ {
            get {
                return ResourceManager.GetString("CIDarknRangeLowDZ", resourceCulture);
            }
        }
        
        internal static string CIDarknRangeUppDZ {
            get {
                return ResourceManager.GetString("CIDarknRangeUppDZ", resourceCulture);
            }
        }
        
        internal static string CIHeadChecKModeDZ {
            get {
                return ResourceManager.GetString("CIHeadChecKModeDZ", resourceCulture);
            }
        }
        
        internal static string CIInitValIsShown {
            get {
                return ResourceManager.GetString("CIInitValIsShown", resourceCulture);
            }
        }
        
        internal static string CIOptSTBYTimeDZ {
            get {
                return ResourceManager.GetString("CIOptSTBYTimeDZ", resourceCulture);
            }
        }
        
        internal static string CIPRArCompblDZ {
            get {
                return ResourceManager.GetString("CIPRArCompblDZ", resourceCulture);
            }
        }
        
        internal static string CIPRDarknLowDZ {
            get {
                return ResourceManager.GetString("CIPRDarknLowDZ", resourceCulture);
            }
        }
        
        internal static string CIPRDarknUppDZ {
            get {
                return ResourceManager.GetString("CIPRDarknUppDZ", resourceCulture);
            }
        }
        
        internal static string CIReqPrRestartDZ {
            get {
                return ResourceManager.GetString("CIReqPrRestartDZ", resourceCulture);
            }
        }
        
        internal static string CISeeSettRangeDZ {
            get {
                return ResourceManager.GetString("CISeeSettRangeDZ", resourceCulture);
            }
        }
        
        internal static string CITimezoneDZ {
            get {
                return ResourceManager.GetString("CITimezoneDZ", resourceCulture);
            }
        }
        
        internal static string CIWTTearOffModeDZ {
            get {
                return ResourceManager.GetString("CIWTTearOffModeDZ", resourceCulture);
            }
        }
        
        internal static string CL4NX2ByteCharDZ {
            get {
                return ResourceManager.GetString("CL4NX2ByteCharDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXACGB18OnlyDZ {
            get {
                return ResourceManager.GetString("CL4NXACGB18OnlyDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXACSBPLInvCodeDZ {
            get {
                return ResourceManager.GetString("CL4NXACSBPLInvCodeDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXAntPitchDZ {
            get {
                return ResourceManager.GetString("CL4NXAntPitchDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXApllSettingsDZ {
            get {
                return ResourceManager.GetString("CL4NXApllSettingsDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXBIG5OnlyDZ {
            get {
                return ResourceManager.GetString("CL4NXBIG5OnlyDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXCharSetDZ {
            get {
                return ResourceManager.GetString("CL4NXCharSetDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXCodePageDZ {
            get {
                return ResourceManager.GetString("CL4NXCodePageDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXCommandErrorDZ {
            get {
                return ResourceManager.GetString("CL4NXCommandErrorDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXCooandHeadDZ {
            get {
                return ResourceManager.GetString("CL4NXCooandHeadDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXCounterClearDZ {
            get {
                return ResourceManager.GetString("CL4NXCounterClearDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXDelimDZ {
            get {
                return ResourceManager.GetString("CL4NXDelimDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXDistToDisplNotDZ {
            get {
                return ResourceManager.GetString("CL4NXDistToDisplNotDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXDistToDisplReplDZ {
            get {
                return ResourceManager.GetString("CL4NXDistToDisplReplDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXDistToDispNotCuttDZ {
            get {
                return ResourceManager.GetString("CL4NXDistToDispNotCuttDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXDteAndTimeFrmtDZ {
            get {
                return ResourceManager.GetString("CL4NXDteAndTimeFrmtDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXEuroCodeDZ {
            get {
                return ResourceManager.GetString("CL4NXEuroCodeDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXFailCountDZ {
            get {
                return ResourceManager.GetString("CL4NXFailCountDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXFailCountOflifeDZ {
            get {
                return ResourceManager.GetString("CL4NXFailCountOflifeDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXIGeneralDZ {
            get {
                return ResourceManager.GetString("CL4NXIGeneralDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXJISorUnicOnlyDZ {
            get {
                return ResourceManager.GetString("CL4NXJISorUnicOnlyDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXKSC5OnlyDZ {
            get {
                return ResourceManager.GetString("CL4NXKSC5OnlyDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXLabShiftOffsetDZ {
            get {
                return ResourceManager.GetString("CL4NXLabShiftOffsetDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXMCSDZ {
            get {
                return ResourceManager.GetString("CL4NXMCSDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXModelOfReaderDZ {
            get {
                return ResourceManager.GetString("CL4NXModelOfReaderDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXnotForReplCuttDZ {
            get {
                return ResourceManager.GetString("CL4NXnotForReplCuttDZ", resourceCulture);
            }
        }

        internal static string CL4NXNotifSettConfDZ {
            get {
                return ResourceManager.GetString("CL4NXNotifSettConfDZ", resourceCulture);
            }
        }

        internal static string CL4NXNotifSettDZ {
            get {
                return ResourceManager.GetString("CL4NXNotifSettDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXNottForPrClenupDZ {
            get {
                return ResourceManager.GetString("CL4NXNottForPrClenupDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXPitchOffAtTopOfDZ {
            get {
                return ResourceManager.GetString("CL4NXPitchOffAtTopOfDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXPreEncTagDZ {
            get {
                return ResourceManager.GetString("CL4NXPreEncTagDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXPrefInputDataDZ {
            get {
                return ResourceManager.GetString("CL4NXPrefInputDataDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXPrefInsertSettingsDZ {
            get {
                return ResourceManager.GetString("CL4NXPrefInsertSettingsDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXPrintCountOfLifeDZ {
            get {
                return ResourceManager.GetString("CL4NXPrintCountOfLifeDZ", resourceCulture);
            }
        }
        
        internal static string Cl4NXProtocolDZ {
            get {
                return ResourceManager.GetString("Cl4NXProtocolDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXRFIConfigDZ {
            get {
                return ResourceManager.GetString("CL4NXRFIConfigDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXRFIDDRecDtTypeDZ {
            get {
                return ResourceManager.GetString("CL4NXRFIDDRecDtTypeDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXRFIDDtLogRecordDZ {
            get {
                return ResourceManager.GetString("CL4NXRFIDDtLogRecordDZ", resourceCulture);
            }
        }
        
        internal static string Cl4NXRFIDEntrModeSDZ {
            get {
                return ResourceManager.GetString("Cl4NXRFIDEntrModeSDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXRFIDErrorOutDZ {
            get {
                return ResourceManager.GetString("CL4NXRFIDErrorOutDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXRFIDErrorPuleDZ {
            get {
                return ResourceManager.GetString("CL4NXRFIDErrorPuleDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXRFIDErrorSlantLineDZ {
            get {
                return ResourceManager.GetString("CL4NXRFIDErrorSlantLineDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXRFIDOffsetofTagDZ {
            get {
                return ResourceManager.GetString("CL4NXRFIDOffsetofTagDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXRFIDPRCount {
            get {
                return ResourceManager.GetString("CL4NXRFIDPRCount", resourceCulture);
            }
        }
        
        internal static string CL4NXRFIDRetryPrintDZ {
            get {
                return ResourceManager.GetString("CL4NXRFIDRetryPrintDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXRFIDSettingDZ {
            get {
                return ResourceManager.GetString("CL4NXRFIDSettingDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXStandardCodeDZ {
            get {
                return ResourceManager.GetString("CL4NXStandardCodeDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXSuccCountDZ {
            get {
                return ResourceManager.GetString("CL4NXSuccCountDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXSuccCountOfLifeDZ {
            get {
                return ResourceManager.GetString("CL4NXSuccCountOfLifeDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXTagChipmanufDZ {
            get {
                return ResourceManager.GetString("CL4NXTagChipmanufDZ", resourceCulture);
            }
        }
        
        internal static string Cl4NXThermalHeadReplDZ {
            get {
                return ResourceManager.GetString("Cl4NXThermalHeadReplDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXVersionOfReaderDZ {
            get {
                return ResourceManager.GetString("CL4NXVersionOfReaderDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXWarnDistToDisplPlatDZ {
            get {
                return ResourceManager.GetString("CL4NXWarnDistToDisplPlatDZ", resourceCulture);
            }
        }
        
        internal static string CL4NXWarnNotReplPattDZ {
            get {
                return ResourceManager.GetString("CL4NXWarnNotReplPattDZ", resourceCulture);
            }
        }
        
        internal static string CL4nXwrngCmdSentSuccDZ {
            get {
                return ResourceManager.GetString("CL4nXwrngCmdSentSuccDZ", resourceCulture);
            }
        }
        
        internal static string CloneConfDZ {
            get {
                return ResourceManager.GetString("CloneConfDZ", resourceCulture);
            }
        }
        
        internal static string CloseExtProfileDZ {
            get {
                return ResourceManager.GetString("CloseExtProfileDZ", resourceCulture);
            }
        }

        internal static string ConfigurationInfo_AutoPowerOff {
            get {
                return ResourceManager.GetString("ConfigurationInfo_AutoPowerOff", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_B4LM412 {
            get {
                return ResourceManager.GetString("ConfigurationInfo_B4LM412", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_BackFeed {
            get {
                return ResourceManager.GetString("ConfigurationInfo_BackFeed", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Buzzer {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Buzzer", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Cancel {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Cancel", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Caption {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Caption", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_ControlCode {
            get {
                return ResourceManager.GetString("ConfigurationInfo_ControlCode", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_CutterMode {
            get {
                return ResourceManager.GetString("ConfigurationInfo_CutterMode", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Darkness {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Darkness", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_DarknessRange {
            get {
                return ResourceManager.GetString("ConfigurationInfo_DarknessRange", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_DispenseMode {
            get {
                return ResourceManager.GetString("ConfigurationInfo_DispenseMode", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Enter0_999PwdOff {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Enter0_999PwdOff", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_FactoryDefault {
            get {
                return ResourceManager.GetString("ConfigurationInfo_FactoryDefault", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Fixed {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Fixed", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_GetPrnCfgErr {
            get {
                return ResourceManager.GetString("ConfigurationInfo_GetPrnCfgErr", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_IniFeed {
            get {
                return ResourceManager.GetString("ConfigurationInfo_IniFeed", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_KanjiCode {
            get {
                return ResourceManager.GetString("ConfigurationInfo_KanjiCode", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_LinerlessMedia {
            get {
                return ResourceManager.GetString("ConfigurationInfo_LinerlessMedia", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_MediaType {
            get {
                return ResourceManager.GetString("ConfigurationInfo_MediaType", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Minutes {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Minutes", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Name {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Name", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_NotApplicable {
            get {
                return ResourceManager.GetString("ConfigurationInfo_NotApplicable", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_PrintMode {
            get {
                return ResourceManager.GetString("ConfigurationInfo_PrintMode", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_PrnMethod {
            get {
                return ResourceManager.GetString("ConfigurationInfo_PrnMethod", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_PrnMotion {
            get {
                return ResourceManager.GetString("ConfigurationInfo_PrnMotion", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_PrnPitch {
            get {
                return ResourceManager.GetString("ConfigurationInfo_PrnPitch", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_PrnResolutoin {
            get {
                return ResourceManager.GetString("ConfigurationInfo_PrnResolutoin", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_PrnSpeed {
            get {
                return ResourceManager.GetString("ConfigurationInfo_PrnSpeed", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Remark {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Remark", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Reset {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Reset", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_SensorSetting {
            get {
                return ResourceManager.GetString("ConfigurationInfo_SensorSetting", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_SerialIfPriority {
            get {
                return ResourceManager.GetString("ConfigurationInfo_SerialIfPriority", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Submit {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Submit", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_Value {
            get {
                return ResourceManager.GetString("ConfigurationInfo_Value", resourceCulture);
            }
        }
        
        internal static string ConfigurationInfo_ZeroSlash {
            get {
                return ResourceManager.GetString("ConfigurationInfo_ZeroSlash", resourceCulture);
            }
        }
        
        internal static string ConfirmDownload_AboutToDwnFont {
            get {
                return ResourceManager.GetString("ConfirmDownload_AboutToDwnFont", resourceCulture);
            }
        }
        
        internal static string ConfirmDownload_ConfirmCTInstruction {
            get {
                return ResourceManager.GetString("ConfirmDownload_ConfirmCTInstruction", resourceCulture);
            }
        }
        
        internal static string ConfirmDownload_ConfirmDownload {
            get {
                return ResourceManager.GetString("ConfirmDownload_ConfirmDownload", resourceCulture);
            }
        }
        
        internal static string ConfirmDownload_DwnNow {
            get {
                return ResourceManager.GetString("ConfirmDownload_DwnNow", resourceCulture);
            }
        }
        
        internal static string ConfirmDownload_Instruction1 {
            get {
                return ResourceManager.GetString("ConfirmDownload_Instruction1", resourceCulture);
            }
        }
        
        internal static string ConfirmDownload_NoCmdWillSend {
            get {
                return ResourceManager.GetString("ConfirmDownload_NoCmdWillSend", resourceCulture);
            }
        }
        
        internal static string ConfirmDownload_Print2File {
            get {
                return ResourceManager.GetString("ConfirmDownload_Print2File", resourceCulture);
            }
        }
        
        internal static string ConfirmDownload_SetBidirPrn {
            get {
                return ResourceManager.GetString("ConfirmDownload_SetBidirPrn", resourceCulture);
            }
        }
        
        internal static string ConfirmTestPrint_ConfirmTestPrint {
            get {
                return ResourceManager.GetString("ConfirmTestPrint_ConfirmTestPrint", resourceCulture);
            }
        }
        
        internal static string ConfirmTestPrint_EnsurePrinterSetTo {
            get {
                return ResourceManager.GetString("ConfirmTestPrint_EnsurePrinterSetTo", resourceCulture);
            }
        }
        
        internal static string ConfirmTestPrint_OnlineMode {
            get {
                return ResourceManager.GetString("ConfirmTestPrint_OnlineMode", resourceCulture);
            }
        }
        
        internal static string ConfirmTestPrint_PrintToFile {
            get {
                return ResourceManager.GetString("ConfirmTestPrint_PrintToFile", resourceCulture);
            }
        }
        
        internal static string CTCEngineID {
            get {
                return ResourceManager.GetString("CTCEngineID", resourceCulture);
            }
        }
        
        internal static string CTCIAirLanSecSettDZ {
            get {
                return ResourceManager.GetString("CTCIAirLanSecSettDZ", resourceCulture);
            }
        }
        
        internal static string CTCICCKMEAPDZ {
            get {
                return ResourceManager.GetString("CTCICCKMEAPDZ", resourceCulture);
            }
        }
        
        internal static string CTCICertDownldDZ {
            get {
                return ResourceManager.GetString("CTCICertDownldDZ", resourceCulture);
            }
        }
        
        internal static string CTCICMachineError {
            get {
                return ResourceManager.GetString("CTCICMachineError", resourceCulture);
            }
        }
        
        internal static string CTCICommunityDZ {
            get {
                return ResourceManager.GetString("CTCICommunityDZ", resourceCulture);
            }
        }
        
        internal static string CTCICPrComplSIgnalDZ {
            get {
                return ResourceManager.GetString("CTCICPrComplSIgnalDZ", resourceCulture);
            }
        }
        
        internal static string CTCIDiscoverDZ {
            get {
                return ResourceManager.GetString("CTCIDiscoverDZ", resourceCulture);
            }
        }
        
        internal static string CTCIEAPAuthDZ {
            get {
                return ResourceManager.GetString("CTCIEAPAuthDZ", resourceCulture);
            }
        }
        
        internal static string CTCIEAPConfigDZ {
            get {
                return ResourceManager.GetString("CTCIEAPConfigDZ", resourceCulture);
            }
        }
        
        internal static string CTCIEnterpriseEAPDZ {
            get {
                return ResourceManager.GetString("CTCIEnterpriseEAPDZ", resourceCulture);
            }
        }
        
        internal static string CTCIEXTSettingDZ {
            get {
                return ResourceManager.GetString("CTCIEXTSettingDZ", resourceCulture);
            }
        }
        
        internal static string CTCIFWWLANModeDZ {
            get {
                return ResourceManager.GetString("CTCIFWWLANModeDZ", resourceCulture);
            }
        }
        
        internal static string CTCIIPAddressDZ {
            get {
                return ResourceManager.GetString("CTCIIPAddressDZ", resourceCulture);
            }
        }
        
        internal static string CTCIIPv4DNPrimDZ {
            get {
                return ResourceManager.GetString("CTCIIPv4DNPrimDZ", resourceCulture);
            }
        }
        
        internal static string CTCIIPv4DNSecDZ {
            get {
                return ResourceManager.GetString("CTCIIPv4DNSecDZ", resourceCulture);
            }
        }
        
        internal static string CTCIIpv6addressDZ {
            get {
                return ResourceManager.GetString("CTCIIpv6addressDZ", resourceCulture);
            }
        }
        
        internal static string CTCIIPV6DefRouterDZ {
            get {
                return ResourceManager.GetString("CTCIIPV6DefRouterDZ", resourceCulture);
            }
        }
        
        internal static string CTCIIPv6DNSPrimaAddDZ {
            get {
                return ResourceManager.GetString("CTCIIPv6DNSPrimaAddDZ", resourceCulture);
            }
        }
        
        internal static string CTCIPassKeyContInvCharsDZ {
            get {
                return ResourceManager.GetString("CTCIPassKeyContInvCharsDZ", resourceCulture);
            }
        }
        
        internal static string CTCIPersPSKDZ {
            get {
                return ResourceManager.GetString("CTCIPersPSKDZ", resourceCulture);
            }
        }
        
        internal static string CTCIportsDZ {
            get {
                return ResourceManager.GetString("CTCIportsDZ", resourceCulture);
            }
        }
        
        internal static string CTCIPSKKeyDZ {
            get {
                return ResourceManager.GetString("CTCIPSKKeyDZ", resourceCulture);
            }
        }
        
        internal static string CTCIUSBIntfcSettingsDZ {
            get {
                return ResourceManager.GetString("CTCIUSBIntfcSettingsDZ", resourceCulture);
            }
        }
        
        internal static string CTCIWEPKeyIndexDZ {
            get {
                return ResourceManager.GetString("CTCIWEPKeyIndexDZ", resourceCulture);
            }
        }
        
        internal static string CTCIWlanAuthDZ {
            get {
                return ResourceManager.GetString("CTCIWlanAuthDZ", resourceCulture);
            }
        }
        
        internal static string CTCIWLANSecDZ {
            get {
                return ResourceManager.GetString("CTCIWLANSecDZ", resourceCulture);
            }
        }
        
        internal static string CTCIWPAAuthDZ {
            get {
                return ResourceManager.GetString("CTCIWPAAuthDZ", resourceCulture);
            }
        }
        
        internal static string CTICAuthLevelDZ {
            get {
                return ResourceManager.GetString("CTICAuthLevelDZ", resourceCulture);
            }
        }
        
        internal static string CTICAuthPasswdDZ {
            get {
                return ResourceManager.GetString("CTICAuthPasswdDZ", resourceCulture);
            }
        }
        
        internal static string CTICAuthProtDZ {
            get {
                return ResourceManager.GetString("CTICAuthProtDZ", resourceCulture);
            }
        }
        
        internal static string CTICBDAddressDZ {
            get {
                return ResourceManager.GetString("CTICBDAddressDZ", resourceCulture);
            }
        }
        
        internal static string CTICBDFirmwVersDZ {
            get {
                return ResourceManager.GetString("CTICBDFirmwVersDZ", resourceCulture);
            }
        }
        
        internal static string CTICCommProtForSBPLDZ {
            get {
                return ResourceManager.GetString("CTICCommProtForSBPLDZ", resourceCulture);
            }
        }
        
        internal static string CTICCommunityNameDZ {
            get {
                return ResourceManager.GetString("CTICCommunityNameDZ", resourceCulture);
            }
        }
        
        internal static string CTICCrcModeDZ {
            get {
                return ResourceManager.GetString("CTICCrcModeDZ", resourceCulture);
            }
        }
        
        internal static string CTICDestinationsDZ {
            get {
                return ResourceManager.GetString("CTICDestinationsDZ", resourceCulture);
            }
        }
        
        internal static string CTICDHCPV4SettDZ {
            get {
                return ResourceManager.GetString("CTICDHCPV4SettDZ", resourceCulture);
            }
        }
        
        internal static string CTICDIGCharDZ {
            get {
                return ResourceManager.GetString("CTICDIGCharDZ", resourceCulture);
            }
        }
        
        internal static string CTICDigitsDZ {
            get {
                return ResourceManager.GetString("CTICDigitsDZ", resourceCulture);
            }
        }
        
        internal static string CTICDispComplSignDZ {
            get {
                return ResourceManager.GetString("CTICDispComplSignDZ", resourceCulture);
            }
        }
        
        internal static string CTICDispOutMode9DZ {
            get {
                return ResourceManager.GetString("CTICDispOutMode9DZ", resourceCulture);
            }
        }
        
        internal static string CTICEncrProtocDZ {
            get {
                return ResourceManager.GetString("CTICEncrProtocDZ", resourceCulture);
            }
        }
        
        internal static string CTICEncrPsswdDZ {
            get {
                return ResourceManager.GetString("CTICEncrPsswdDZ", resourceCulture);
            }
        }
        
        internal static string CTICFTPTimeoutDZ {
            get {
                return ResourceManager.GetString("CTICFTPTimeoutDZ", resourceCulture);
            }
        }
        
        internal static string CTICHiddenSSIDDZ {
            get {
                return ResourceManager.GetString("CTICHiddenSSIDDZ", resourceCulture);
            }
        }
        
        internal static string CTICIExtSignalDZ {
            get {
                return ResourceManager.GetString("CTICIExtSignalDZ", resourceCulture);
            }
        }
        
        internal static string CTICIExtSignSwitchDZ {
            get {
                return ResourceManager.GetString("CTICIExtSignSwitchDZ", resourceCulture);
            }
        }
        
        internal static string CTICInavalidDZ {
            get {
                return ResourceManager.GetString("CTICInavalidDZ", resourceCulture);
            }
        }
        
        internal static string CTICIncTimValueDZ {
            get {
                return ResourceManager.GetString("CTICIncTimValueDZ", resourceCulture);
            }
        }
        
        internal static string CTICInfrastractDZ {
            get {
                return ResourceManager.GetString("CTICInfrastractDZ", resourceCulture);
            }
        }
        
        internal static string CTICIntfcConfigDZ {
            get {
                return ResourceManager.GetString("CTICIntfcConfigDZ", resourceCulture);
            }
        }
        
        internal static string CTICInVDevEnterMax20DZ {
            get {
                return ResourceManager.GetString("CTICInVDevEnterMax20DZ", resourceCulture);
            }
        }
    }
}
