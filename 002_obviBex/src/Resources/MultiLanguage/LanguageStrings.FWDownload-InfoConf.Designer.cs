namespace obviBex.Resources.MultiLanguage {
    internal partial class LanguageStrings {
        
        internal static string FWDownload_LM_FileNotExit {
            get {
                return ResourceManager.GetString("FWDownload_LM_FileNotExit", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_FontFile {
            get {
                return ResourceManager.GetString("FWDownload_LM_FontFile", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_FontFileNotExist {
            get {
                return ResourceManager.GetString("FWDownload_LM_FontFileNotExist", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_FWDone {
            get {
                return ResourceManager.GetString("FWDownload_LM_FWDone", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_FWDWNENd {
            get {
                return ResourceManager.GetString("FWDownload_LM_FWDWNENd", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_FWDwnFail {
            get {
                return ResourceManager.GetString("FWDownload_LM_FWDwnFail", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_FwDwnFail4 {
            get {
                return ResourceManager.GetString("FWDownload_LM_FwDwnFail4", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_FWDwnSerialFail {
            get {
                return ResourceManager.GetString("FWDownload_LM_FWDwnSerialFail", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_FWF2Dwn {
            get {
                return ResourceManager.GetString("FWDownload_LM_FWF2Dwn", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_Instruction {
            get {
                return ResourceManager.GetString("FWDownload_LM_Instruction", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_Instruction1 {
            get {
                return ResourceManager.GetString("FWDownload_LM_Instruction1", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_Instruction3 {
            get {
                return ResourceManager.GetString("FWDownload_LM_Instruction3", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_Instructions {
            get {
                return ResourceManager.GetString("FWDownload_LM_Instructions", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_Insturction2 {
            get {
                return ResourceManager.GetString("FWDownload_LM_Insturction2", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_IntoFlash {
            get {
                return ResourceManager.GetString("FWDownload_LM_IntoFlash", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_LPTFWDwnFail {
            get {
                return ResourceManager.GetString("FWDownload_LM_LPTFWDwnFail", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_NetFwDwnFail {
            get {
                return ResourceManager.GetString("FWDownload_LM_NetFwDwnFail", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_NoFWFileSelected {
            get {
                return ResourceManager.GetString("FWDownload_LM_NoFWFileSelected", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_NoPrnSelected {
            get {
                return ResourceManager.GetString("FWDownload_LM_NoPrnSelected", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_NotInDwnMode {
            get {
                return ResourceManager.GetString("FWDownload_LM_NotInDwnMode", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_OperationSuccess {
            get {
                return ResourceManager.GetString("FWDownload_LM_OperationSuccess", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_OptFontFile {
            get {
                return ResourceManager.GetString("FWDownload_LM_OptFontFile", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_PrnNoReply {
            get {
                return ResourceManager.GetString("FWDownload_LM_PrnNoReply", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_Progress {
            get {
                return ResourceManager.GetString("FWDownload_LM_Progress", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_Remarks {
            get {
                return ResourceManager.GetString("FWDownload_LM_Remarks", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_Screen {
            get {
                return ResourceManager.GetString("FWDownload_LM_Screen", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_SelFwFolder {
            get {
                return ResourceManager.GetString("FWDownload_LM_SelFwFolder", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_SelFWFontFile {
            get {
                return ResourceManager.GetString("FWDownload_LM_SelFWFontFile", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_Sending {
            get {
                return ResourceManager.GetString("FWDownload_LM_Sending", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_Shouldbe2File {
            get {
                return ResourceManager.GetString("FWDownload_LM_Shouldbe2File", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_StartFWDwnfor {
            get {
                return ResourceManager.GetString("FWDownload_LM_StartFWDwnfor", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_StillDownloading {
            get {
                return ResourceManager.GetString("FWDownload_LM_StillDownloading", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_TotalFsize {
            get {
                return ResourceManager.GetString("FWDownload_LM_TotalFsize", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_WarnNoAck {
            get {
                return ResourceManager.GetString("FWDownload_LM_WarnNoAck", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_WarnWrongFWFile {
            get {
                return ResourceManager.GetString("FWDownload_LM_WarnWrongFWFile", resourceCulture);
            }
        }
        
        internal static string FWDownload_LM_Writing {
            get {
                return ResourceManager.GetString("FWDownload_LM_Writing", resourceCulture);
            }
        }
        
        internal static string FWDownload_ModelNameNotmatch {
            get {
                return ResourceManager.GetString("FWDownload_ModelNameNotmatch", resourceCulture);
            }
        }
        
        internal static string FWDownload_SelectFile {
            get {
                return ResourceManager.GetString("FWDownload_SelectFile", resourceCulture);
            }
        }
        
        internal static string FWDownload_Status {
            get {
                return ResourceManager.GetString("FWDownload_Status", resourceCulture);
            }
        }
        
        internal static string FWDownloadBase_ClickNHold {
            get {
                return ResourceManager.GetString("FWDownloadBase_ClickNHold", resourceCulture);
            }
        }
        
        internal static string FWDownloadBase_Ready {
            get {
                return ResourceManager.GetString("FWDownloadBase_Ready", resourceCulture);
            }
        }
        
        internal static string FWDownloadBase_StartDwn {
            get {
                return ResourceManager.GetString("FWDownloadBase_StartDwn", resourceCulture);
            }
        }
        
        internal static string FWDownloadProcedureDZ {
            get {
                return ResourceManager.GetString("FWDownloadProcedureDZ", resourceCulture);
            }
        }
        
        internal static string FWFileNotNeededDZ {
            get {
                return ResourceManager.GetString("FWFileNotNeededDZ", resourceCulture);
            }
        }
        
        internal static string FWFilesTrCompletesDZ {
            get {
                return ResourceManager.GetString("FWFilesTrCompletesDZ", resourceCulture);
            }
        }
        
        internal static string FWFinishDZ {
            get {
                return ResourceManager.GetString("FWFinishDZ", resourceCulture);
            }
        }
        
        internal static string FWFirmDownlManualDZ {
            get {
                return ResourceManager.GetString("FWFirmDownlManualDZ", resourceCulture);
            }
        }
        
        internal static string FWFlashDownload {
            get {
                return ResourceManager.GetString("FWFlashDownload", resourceCulture);
            }
        }
        
        internal static string FWFontDZ {
            get {
                return ResourceManager.GetString("FWFontDZ", resourceCulture);
            }
        }
        
        internal static string FWItsAppIsNotComplDZ {
            get {
                return ResourceManager.GetString("FWItsAppIsNotComplDZ", resourceCulture);
            }
        }
        
        internal static string FWMonitorProgBaronLCDDZ {
            get {
                return ResourceManager.GetString("FWMonitorProgBaronLCDDZ", resourceCulture);
            }
        }
        
        internal static string FWPleaseRestartThePrinterDZ {
            get {
                return ResourceManager.GetString("FWPleaseRestartThePrinterDZ", resourceCulture);
            }
        }
        
        internal static string FWPlsUseArroBtnsDZ {
            get {
                return ResourceManager.GetString("FWPlsUseArroBtnsDZ", resourceCulture);
            }
        }
        
        internal static string FWPowUpPrinterwhilepressDZ {
            get {
                return ResourceManager.GetString("FWPowUpPrinterwhilepressDZ", resourceCulture);
            }
        }
        
        internal static string FWPowUpThePrintYouDZ {
            get {
                return ResourceManager.GetString("FWPowUpThePrintYouDZ", resourceCulture);
            }
        }
        
        internal static string FWPressContBtToDWNLDZ {
            get {
                return ResourceManager.GetString("FWPressContBtToDWNLDZ", resourceCulture);
            }
        }
        
        internal static string FWPressContinuDZ {
            get {
                return ResourceManager.GetString("FWPressContinuDZ", resourceCulture);
            }
        }
        
        internal static string FWpressContToDownlDZ {
            get {
                return ResourceManager.GetString("FWpressContToDownlDZ", resourceCulture);
            }
        }
        
        internal static string FWPressFeedBrnDZ {
            get {
                return ResourceManager.GetString("FWPressFeedBrnDZ", resourceCulture);
            }
        }
        
        internal static string FWPressFeedFlDownReadyDZ {
            get {
                return ResourceManager.GetString("FWPressFeedFlDownReadyDZ", resourceCulture);
            }
        }
        
        internal static string FWPressHoldKeyDZ {
            get {
                return ResourceManager.GetString("FWPressHoldKeyDZ", resourceCulture);
            }
        }
        
        internal static string FWProgDownlMessonLCDDZ {
            get {
                return ResourceManager.GetString("FWProgDownlMessonLCDDZ", resourceCulture);
            }
        }
        
        internal static string FWSelectedPrinterDZ {
            get {
                return ResourceManager.GetString("FWSelectedPrinterDZ", resourceCulture);
            }
        }
        
        internal static string FWSelFirmwareFilesDZ {
            get {
                return ResourceManager.GetString("FWSelFirmwareFilesDZ", resourceCulture);
            }
        }
        
        internal static string FWSetDsw2OnDZ {
            get {
                return ResourceManager.GetString("FWSetDsw2OnDZ", resourceCulture);
            }
        }
        
        internal static string FWShouldSeedownOnLCDDZ {
            get {
                return ResourceManager.GetString("FWShouldSeedownOnLCDDZ", resourceCulture);
            }
        }
        
        internal static string FWsureToAbordDZ {
            get {
                return ResourceManager.GetString("FWsureToAbordDZ", resourceCulture);
            }
        }
        
        internal static string FWTheFirmwFilesWillBeDZ {
            get {
                return ResourceManager.GetString("FWTheFirmwFilesWillBeDZ", resourceCulture);
            }
        }
        
        internal static string FWThePRintGiveBeepDZ {
            get {
                return ResourceManager.GetString("FWThePRintGiveBeepDZ", resourceCulture);
            }
        }
        
        internal static string FWUSBPortComDZ {
            get {
                return ResourceManager.GetString("FWUSBPortComDZ", resourceCulture);
            }
        }
        
        internal static string FWUSBPortDZ {
            get {
                return ResourceManager.GetString("FWUSBPortDZ", resourceCulture);
            }
        }
        
        internal static string GDAcknowlDZ {
            get {
                return ResourceManager.GetString("GDAcknowlDZ", resourceCulture);
            }
        }
        
        internal static string GDAvailableTotSizeDZ {
            get {
                return ResourceManager.GetString("GDAvailableTotSizeDZ", resourceCulture);
            }
        }
        
        internal static string GDChangeFontDZ {
            get {
                return ResourceManager.GetString("GDChangeFontDZ", resourceCulture);
            }
        }
        
        internal static string GDChoseForGraphicsDZ {
            get {
                return ResourceManager.GetString("GDChoseForGraphicsDZ", resourceCulture);
            }
        }
        
        internal static string GDClOkWhenReadyDZ {
            get {
                return ResourceManager.GetString("GDClOkWhenReadyDZ", resourceCulture);
            }
        }
        
        internal static string GDCompletedDZ {
            get {
                return ResourceManager.GetString("GDCompletedDZ", resourceCulture);
            }
        }
        
        internal static string GDDelAllgraphErrorDZ {
            get {
                return ResourceManager.GetString("GDDelAllgraphErrorDZ", resourceCulture);
            }
        }
        
        internal static string GDDelAllGraphSuccessDZ {
            get {
                return ResourceManager.GetString("GDDelAllGraphSuccessDZ", resourceCulture);
            }
        }
        
        internal static string GDDelGraphCompletedDZ {
            get {
                return ResourceManager.GetString("GDDelGraphCompletedDZ", resourceCulture);
            }
        }
        
        internal static string GDDelSuccsessDZ {
            get {
                return ResourceManager.GetString("GDDelSuccsessDZ", resourceCulture);
            }
        }
        
        internal static string GDDItherModeDZ {
            get {
                return ResourceManager.GetString("GDDItherModeDZ", resourceCulture);
            }
        }
        
        internal static string GDDSW1ClickOKWhenreadyDZ {
            get {
                return ResourceManager.GetString("GDDSW1ClickOKWhenreadyDZ", resourceCulture);
            }
        }
        
        internal static string GDDsWSzhow1DZ {
            get {
                return ResourceManager.GetString("GDDsWSzhow1DZ", resourceCulture);
            }
        }
        
        internal static string GDDsWSzhowPrint1DZ {
            get {
                return ResourceManager.GetString("GDDsWSzhowPrint1DZ", resourceCulture);
            }
        }
        
        internal static string GDDWS2UpDZ {
            get {
                return ResourceManager.GetString("GDDWS2UpDZ", resourceCulture);
            }
        }
        
        internal static string GDFaildwnlGraphDZ {
            get {
                return ResourceManager.GetString("GDFaildwnlGraphDZ", resourceCulture);
            }
        }
        
        internal static string GDFailToDeleteDZ {
            get {
                return ResourceManager.GetString("GDFailToDeleteDZ", resourceCulture);
            }
        }
        
        internal static string GDFailToDelGraphDZ {
            get {
                return ResourceManager.GetString("GDFailToDelGraphDZ", resourceCulture);
            }
        }
        
        internal static string GDFailToDelLogoDZ {
            get {
                return ResourceManager.GetString("GDFailToDelLogoDZ", resourceCulture);
            }
        }
        
        internal static string GDFailToLoadFontFromDZ {
            get {
                return ResourceManager.GetString("GDFailToLoadFontFromDZ", resourceCulture);
            }
        }
        
        internal static string GDFailToRestPrRintreDZ {
            get {
                return ResourceManager.GetString("GDFailToRestPrRintreDZ", resourceCulture);
            }
        }
        
        internal static string GDFailtoSendGrapgPrintDZ {
            get {
                return ResourceManager.GetString("GDFailtoSendGrapgPrintDZ", resourceCulture);
            }
        }
        
        internal static string GDFormatCardDZ {
            get {
                return ResourceManager.GetString("GDFormatCardDZ", resourceCulture);
            }
        }
        
        internal static string GDFToDownlLogoDZ {
            get {
                return ResourceManager.GetString("GDFToDownlLogoDZ", resourceCulture);
            }
        }
        
        internal static string GDFtSwToDownlModeDZ {
            get {
                return ResourceManager.GetString("GDFtSwToDownlModeDZ", resourceCulture);
            }
        }
        
        internal static string GDGraphDelErrorDZ {
            get {
                return ResourceManager.GetString("GDGraphDelErrorDZ", resourceCulture);
            }
        }
        
        internal static string GDGraphDelSuccDZ {
            get {
                return ResourceManager.GetString("GDGraphDelSuccDZ", resourceCulture);
            }
        }
        
        internal static string GDGraphDownlDZ {
            get {
                return ResourceManager.GetString("GDGraphDownlDZ", resourceCulture);
            }
        }
        
        internal static string GDGraphDownlErrorDZ {
            get {
                return ResourceManager.GetString("GDGraphDownlErrorDZ", resourceCulture);
            }
        }
        
        internal static string GDGraphDownloadComplDZ {
            get {
                return ResourceManager.GetString("GDGraphDownloadComplDZ", resourceCulture);
            }
        }
        
        internal static string GDGraphDownlSuccDZ {
            get {
                return ResourceManager.GetString("GDGraphDownlSuccDZ", resourceCulture);
            }
        }
        
        internal static string GDGraphicsDZ {
            get {
                return ResourceManager.GetString("GDGraphicsDZ", resourceCulture);
            }
        }
        
        internal static string GDGraphOperDZ {
            get {
                return ResourceManager.GetString("GDGraphOperDZ", resourceCulture);
            }
        }
        
        internal static string GDGraphTestFileSentDZs {
            get {
                return ResourceManager.GetString("GDGraphTestFileSentDZs", resourceCulture);
            }
        }
        
        internal static string GDGraphTestprntErrorDZ {
            get {
                return ResourceManager.GetString("GDGraphTestprntErrorDZ", resourceCulture);
            }
        }
        
        internal static string GDGraphTestPrSentDZs {
            get {
                return ResourceManager.GetString("GDGraphTestPrSentDZs", resourceCulture);
            }
        }
        
        internal static string GDImageFileDZ {
            get {
                return ResourceManager.GetString("GDImageFileDZ", resourceCulture);
            }
        }
        
        internal static string GDImageIDDZ {
            get {
                return ResourceManager.GetString("GDImageIDDZ", resourceCulture);
            }
        }
        
        internal static string GDimgdownloadedDZ {
            get {
                return ResourceManager.GetString("GDimgdownloadedDZ", resourceCulture);
            }
        }
        
        internal static string GDInvalidFontDZ {
            get {
                return ResourceManager.GetString("GDInvalidFontDZ", resourceCulture);
            }
        }
        
        internal static string GDInvalidInput {
            get {
                return ResourceManager.GetString("GDInvalidInput", resourceCulture);
            }
        }
        
        internal static string GDInvFlieFrmtVersDZ {
            get {
                return ResourceManager.GetString("GDInvFlieFrmtVersDZ", resourceCulture);
            }
        }
        
        internal static string GDInvSlotTypeDZ {
            get {
                return ResourceManager.GetString("GDInvSlotTypeDZ", resourceCulture);
            }
        }
        
        internal static string GdIsOnlyForIntFlashDZ {
            get {
                return ResourceManager.GetString("GdIsOnlyForIntFlashDZ", resourceCulture);
            }
        }
        
        internal static string GDLogoDeleteFailedDZ {
            get {
                return ResourceManager.GetString("GDLogoDeleteFailedDZ", resourceCulture);
            }
        }
        
        internal static string GDLogoDelSuccessDZ {
            get {
                return ResourceManager.GetString("GDLogoDelSuccessDZ", resourceCulture);
            }
        }
        
        internal static string GDLogoDownlFailDZ {
            get {
                return ResourceManager.GetString("GDLogoDownlFailDZ", resourceCulture);
            }
        }
        
        internal static string GDLogoDownlSuccDZ {
            get {
                return ResourceManager.GetString("GDLogoDownlSuccDZ", resourceCulture);
            }
        }
        
        internal static string GDLogoWithIdDZ {
            get {
                return ResourceManager.GetString("GDLogoWithIdDZ", resourceCulture);
            }
        }
        
        internal static string GDmakeSureIsinOnlModeDZ {
            get {
                return ResourceManager.GetString("GDmakeSureIsinOnlModeDZ", resourceCulture);
            }
        }
        
        internal static string GDMcstpsSentDZ {
            get {
                return ResourceManager.GetString("GDMcstpsSentDZ", resourceCulture);
            }
        }
        
        internal static string GDNoteSDDZ {
            get {
                return ResourceManager.GetString("GDNoteSDDZ", resourceCulture);
            }
        }
        
        internal static string GDNotForInternalFlashDZ {
            get {
                return ResourceManager.GetString("GDNotForInternalFlashDZ", resourceCulture);
            }
        }
        
        internal static string GDPintToFileSuccessDZ {
            get {
                return ResourceManager.GetString("GDPintToFileSuccessDZ", resourceCulture);
            }
        }
        
        internal static string GDPleaseSelectGraphDZ {
            get {
                return ResourceManager.GetString("GDPleaseSelectGraphDZ", resourceCulture);
            }
        }
        
        internal static string GDPleaseswitch13DZ {
            get {
                return ResourceManager.GetString("GDPleaseswitch13DZ", resourceCulture);
            }
        }
        
        internal static string GDPleaseswitch14DZ {
            get {
                return ResourceManager.GetString("GDPleaseswitch14DZ", resourceCulture);
            }
        }
        
        internal static string GDPlsDownlModeDZ {
            get {
                return ResourceManager.GetString("GDPlsDownlModeDZ", resourceCulture);
            }
        }
        
        internal static string GDPowerOnDZ {
            get {
                return ResourceManager.GetString("GDPowerOnDZ", resourceCulture);
            }
        }
        
        internal static string GDPrintCardStatusDZ {
            get {
                return ResourceManager.GetString("GDPrintCardStatusDZ", resourceCulture);
            }
        }
        
        internal static string GDPrinterIsNotInDownlModeDZ {
            get {
                return ResourceManager.GetString("GDPrinterIsNotInDownlModeDZ", resourceCulture);
            }
        }
        
        internal static string GDPrinterWillShowDZ {
            get {
                return ResourceManager.GetString("GDPrinterWillShowDZ", resourceCulture);
            }
        }
        
        internal static string GDPrintinFlashDownModeDZ {
            get {
                return ResourceManager.GetString("GDPrintinFlashDownModeDZ", resourceCulture);
            }
        }
        
        internal static string GDRestartNotOnlineModeDZ {
            get {
                return ResourceManager.GetString("GDRestartNotOnlineModeDZ", resourceCulture);
            }
        }
        
        internal static string GdSelIMGToDownloadDZ {
            get {
                return ResourceManager.GetString("GdSelIMGToDownloadDZ", resourceCulture);
            }
        }
        
        internal static string GDSWithtoDownlModeDZ {
            get {
                return ResourceManager.GetString("GDSWithtoDownlModeDZ", resourceCulture);
            }
        }
        
        internal static string GDSwithtoFlDownlModeDZ {
            get {
                return ResourceManager.GetString("GDSwithtoFlDownlModeDZ", resourceCulture);
            }
        }
        
        internal static string GDSWToDownlModErrDZ {
            get {
                return ResourceManager.GetString("GDSWToDownlModErrDZ", resourceCulture);
            }
        }
        
        internal static string GDTestprntSentDZ {
            get {
                return ResourceManager.GetString("GDTestprntSentDZ", resourceCulture);
            }
        }
        
        internal static string GDTheImageIDAlreadyEXDZ {
            get {
                return ResourceManager.GetString("GDTheImageIDAlreadyEXDZ", resourceCulture);
            }
        }
        
        internal static string GDTypeOfCommandDZ {
            get {
                return ResourceManager.GetString("GDTypeOfCommandDZ", resourceCulture);
            }
        }
        
        internal static string GDunableToselectDZ {
            get {
                return ResourceManager.GetString("GDunableToselectDZ", resourceCulture);
            }
        }
        
        internal static string GLWirelessSetting_InvalidCharacters {
            get {
                return ResourceManager.GetString("GLWirelessSetting_InvalidCharacters", resourceCulture);
            }
        }
        
        internal static string GLWirelessSetting_InvalidLength {
            get {
                return ResourceManager.GetString("GLWirelessSetting_InvalidLength", resourceCulture);
            }
        }
        
        internal static string GLWirelessSetting_NoChangesDetected {
            get {
                return ResourceManager.GetString("GLWirelessSetting_NoChangesDetected", resourceCulture);
            }
        }
        
        internal static string GLWirelessSetting_ValidationError {
            get {
                return ResourceManager.GetString("GLWirelessSetting_ValidationError", resourceCulture);
            }
        }
        
        internal static string GLWirelessSetting_WEPKey1 {
            get {
                return ResourceManager.GetString("GLWirelessSetting_WEPKey1", resourceCulture);
            }
        }
        
        internal static string GLWirelessSetting_WEPKey2 {
            get {
                return ResourceManager.GetString("GLWirelessSetting_WEPKey2", resourceCulture);
            }
        }
        
        internal static string GLWirelessSetting_WEPKey3 {
            get {
                return ResourceManager.GetString("GLWirelessSetting_WEPKey3", resourceCulture);
            }
        }
        
        internal static string GLWirelessSetting_WEPKey4 {
            get {
                return ResourceManager.GetString("GLWirelessSetting_WEPKey4", resourceCulture);
            }
        }
        
        internal static string GLWirelessSetting_WirelessSettingComplete {
            get {
                return ResourceManager.GetString("GLWirelessSetting_WirelessSettingComplete", resourceCulture);
            }
        }
        
        internal static string GLWirelessSetting_WPAConfirmationFail {
            get {
                return ResourceManager.GetString("GLWirelessSetting_WPAConfirmationFail", resourceCulture);
            }
        }
        
        internal static string GLWirelessSetting_WPAInvalidLength {
            get {
                return ResourceManager.GetString("GLWirelessSetting_WPAInvalidLength", resourceCulture);
            }
        }
        
        internal static string GraphicDownload_RemoveAllFontFromList {
            get {
                return ResourceManager.GetString("GraphicDownload_RemoveAllFontFromList", resourceCulture);
            }
        }
        
        internal static string GraphicDownload_RemoveFontFromList {
            get {
                return ResourceManager.GetString("GraphicDownload_RemoveFontFromList", resourceCulture);
            }
        }
        
        internal static string GraphicsConversion_Center {
            get {
                return ResourceManager.GetString("GraphicsConversion_Center", resourceCulture);
            }
        }
        
        internal static string GraphicsConversion_FileSaveSuccess {
            get {
                return ResourceManager.GetString("GraphicsConversion_FileSaveSuccess", resourceCulture);
            }
        }
        
        internal static string GraphicsConversion_Normal {
            get {
                return ResourceManager.GetString("GraphicsConversion_Normal", resourceCulture);
            }
        }
        
        internal static string GraphicsConversion_Save {
            get {
                return ResourceManager.GetString("GraphicsConversion_Save", resourceCulture);
            }
        }
        
        internal static string GraphicsConversion_SaveFileError {
            get {
                return ResourceManager.GetString("GraphicsConversion_SaveFileError", resourceCulture);
            }
        }
        
        internal static string GraphicsConversion_SBPLCommand {
            get {
                return ResourceManager.GetString("GraphicsConversion_SBPLCommand", resourceCulture);
            }
        }
        
        internal static string GraphicsConversion_SelPicFile {
            get {
                return ResourceManager.GetString("GraphicsConversion_SelPicFile", resourceCulture);
            }
        }
        
        internal static string GraphicsConversion_Stretch {
            get {
                return ResourceManager.GetString("GraphicsConversion_Stretch", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload {
            get {
                return ResourceManager.GetString("GraphicsDownload", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_ClearMemConfirm {
            get {
                return ResourceManager.GetString("GraphicsDownload_ClearMemConfirm", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_DelAll {
            get {
                return ResourceManager.GetString("GraphicsDownload_DelAll", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_DeleteStored {
            get {
                return ResourceManager.GetString("GraphicsDownload_DeleteStored", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_DirectPrinting {
            get {
                return ResourceManager.GetString("GraphicsDownload_DirectPrinting", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_Download {
            get {
                return ResourceManager.GetString("GraphicsDownload_Download", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_FileSize {
            get {
                return ResourceManager.GetString("GraphicsDownload_FileSize", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_FileSize2Big {
            get {
                return ResourceManager.GetString("GraphicsDownload_FileSize2Big", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_FileSizeMax {
            get {
                return ResourceManager.GetString("GraphicsDownload_FileSizeMax", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_GraphicDownload {
            get {
                return ResourceManager.GetString("GraphicsDownload_GraphicDownload", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_GraphicType {
            get {
                return ResourceManager.GetString("GraphicsDownload_GraphicType", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_Images {
            get {
                return ResourceManager.GetString("GraphicsDownload_Images", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_InvalidFileSize {
            get {
                return ResourceManager.GetString("GraphicsDownload_InvalidFileSize", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_MemorySlot {
            get {
                return ResourceManager.GetString("GraphicsDownload_MemorySlot", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_OnlyPrint {
            get {
                return ResourceManager.GetString("GraphicsDownload_OnlyPrint", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_Open {
            get {
                return ResourceManager.GetString("GraphicsDownload_Open", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_OpenImageErr {
            get {
                return ResourceManager.GetString("GraphicsDownload_OpenImageErr", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_OpenImageFail {
            get {
                return ResourceManager.GetString("GraphicsDownload_OpenImageFail", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_Picture {
            get {
                return ResourceManager.GetString("GraphicsDownload_Picture", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_Print {
            get {
                return ResourceManager.GetString("GraphicsDownload_Print", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_RegID {
            get {
                return ResourceManager.GetString("GraphicsDownload_RegID", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_RegPrinter {
            get {
                return ResourceManager.GetString("GraphicsDownload_RegPrinter", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_SelImage4Dwn {
            get {
                return ResourceManager.GetString("GraphicsDownload_SelImage4Dwn", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_SelPicFile {
            get {
                return ResourceManager.GetString("GraphicsDownload_SelPicFile", resourceCulture);
            }
        }
        
        internal static string GraphicsDownload_SelPrnSlot {
            get {
                return ResourceManager.GetString("GraphicsDownload_SelPrnSlot", resourceCulture);
            }
        }
        
        internal static string InfCfgNetwAuthDZ {
            get {
                return ResourceManager.GetString("InfCfgNetwAuthDZ", resourceCulture);
            }
        }
        
        internal static string InfCfgWndwRawPrSetDZ {
            get {
                return ResourceManager.GetString("InfCfgWndwRawPrSetDZ", resourceCulture);
            }
        }
        
        internal static string InfConfASCIIValDZ {
            get {
                return ResourceManager.GetString("InfConfASCIIValDZ", resourceCulture);
            }
        }
        
        internal static string InfConfHEXValDZ {
            get {
                return ResourceManager.GetString("InfConfHEXValDZ", resourceCulture);
            }
        }
        
        internal static string InfConfWepKeySettDZ {
            get {
                return ResourceManager.GetString("InfConfWepKeySettDZ", resourceCulture);
            }
        }
        
        internal static string InfoConfAuthSettingsDZ {
            get {
                return ResourceManager.GetString("InfoConfAuthSettingsDZ", resourceCulture);
            }
        }
    }
}
