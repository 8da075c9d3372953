namespace obviBex.Resources.MultiLanguage {
    internal partial class LanguageStrings {
        
        internal static string CTICInvPinDuplNotDZ {
            get {
                return ResourceManager.GetString("CTICInvPinDuplNotDZ", resourceCulture);
            }
        }
        
        internal static string CTICIPapEndSignDZ {
            get {
                return ResourceManager.GetString("CTICIPapEndSignDZ", resourceCulture);
            }
        }
        
        internal static string CTICIPV6AddrSettDZ {
            get {
                return ResourceManager.GetString("CTICIPV6AddrSettDZ", resourceCulture);
            }
        }
        
        internal static string CTICIPV6SubnPrefDZ {
            get {
                return ResourceManager.GetString("CTICIPV6SubnPrefDZ", resourceCulture);
            }
        }
        
        internal static string CTICIPVersionDZ {
            get {
                return ResourceManager.GetString("CTICIPVersionDZ", resourceCulture);
            }
        }
        
        internal static string CTICIReprSignalDZ {
            get {
                return ResourceManager.GetString("CTICIReprSignalDZ", resourceCulture);
            }
        }
        
        internal static string CTICIRibEndSignDZ {
            get {
                return ResourceManager.GetString("CTICIRibEndSignDZ", resourceCulture);
            }
        }
        
        internal static string CTICISignForReprintDZ {
            get {
                return ResourceManager.GetString("CTICISignForReprintDZ", resourceCulture);
            }
        }
        
        internal static string CTICIStartPrSignalDZ {
            get {
                return ResourceManager.GetString("CTICIStartPrSignalDZ", resourceCulture);
            }
        }
        
        internal static string CTICItfcConfDialog {
            get {
                return ResourceManager.GetString("CTICItfcConfDialog", resourceCulture);
            }
        }
        
        internal static string CTICKeepAliveTimeDZ {
            get {
                return ResourceManager.GetString("CTICKeepAliveTimeDZ", resourceCulture);
            }
        }
        
        internal static string CTICKeepAlliveCntDZ {
            get {
                return ResourceManager.GetString("CTICKeepAlliveCntDZ", resourceCulture);
            }
        }
        
        internal static string CTICMultReceiveDZ {
            get {
                return ResourceManager.GetString("CTICMultReceiveDZ", resourceCulture);
            }
        }
        
        internal static string CTICNoDataToSetDZ {
            get {
                return ResourceManager.GetString("CTICNoDataToSetDZ", resourceCulture);
            }
        }
        
        internal static string CTICNoteDisplValuDZ {
            get {
                return ResourceManager.GetString("CTICNoteDisplValuDZ", resourceCulture);
            }
        }
        
        internal static string CTICOfflSignalDZ {
            get {
                return ResourceManager.GetString("CTICOfflSignalDZ", resourceCulture);
            }
        }
        
        internal static string CTICPACAutoProvDZ {
            get {
                return ResourceManager.GetString("CTICPACAutoProvDZ", resourceCulture);
            }
        }
        
        internal static string CTICPairingInfoDZ {
            get {
                return ResourceManager.GetString("CTICPairingInfoDZ", resourceCulture);
            }
        }
        
        internal static string CTICPasswContInvCharsDZ {
            get {
                return ResourceManager.GetString("CTICPasswContInvCharsDZ", resourceCulture);
            }
        }
        
        internal static string CTICPasswMismDZ {
            get {
                return ResourceManager.GetString("CTICPasswMismDZ", resourceCulture);
            }
        }
        
        internal static string CTICPrivKeyDZ {
            get {
                return ResourceManager.GetString("CTICPrivKeyDZ", resourceCulture);
            }
        }
        
        internal static string CTICReadOnlyDZ {
            get {
                return ResourceManager.GetString("CTICReadOnlyDZ", resourceCulture);
            }
        }
        
        internal static string CTICReadWriteDZ {
            get {
                return ResourceManager.GetString("CTICReadWriteDZ", resourceCulture);
            }
        }
        
        internal static string CTICReceivMdeDZ {
            get {
                return ResourceManager.GetString("CTICReceivMdeDZ", resourceCulture);
            }
        }
        
        internal static string CTICRibbNearEndSignDZ {
            get {
                return ResourceManager.GetString("CTICRibbNearEndSignDZ", resourceCulture);
            }
        }
        
        internal static string CTICSecMethDZ {
            get {
                return ResourceManager.GetString("CTICSecMethDZ", resourceCulture);
            }
        }
        
        internal static string CTICSecondsDZ {
            get {
                return ResourceManager.GetString("CTICSecondsDZ", resourceCulture);
            }
        }
        
        internal static string CTICSecSetDZ {
            get {
                return ResourceManager.GetString("CTICSecSetDZ", resourceCulture);
            }
        }
        
        internal static string CTICSecurityDZ {
            get {
                return ResourceManager.GetString("CTICSecurityDZ", resourceCulture);
            }
        }
        
        internal static string CTICSingItmRecDZ {
            get {
                return ResourceManager.GetString("CTICSingItmRecDZ", resourceCulture);
            }
        }
        
        internal static string CTICSNMPSettDZ {
            get {
                return ResourceManager.GetString("CTICSNMPSettDZ", resourceCulture);
            }
        }
        
        internal static string CTICSNTPFunctDZ {
            get {
                return ResourceManager.GetString("CTICSNTPFunctDZ", resourceCulture);
            }
        }
        
        internal static string CTICSocetCompatibDZ {
            get {
                return ResourceManager.GetString("CTICSocetCompatibDZ", resourceCulture);
            }
        }
        
        internal static string CTICSocketTimeoutDZ {
            get {
                return ResourceManager.GetString("CTICSocketTimeoutDZ", resourceCulture);
            }
        }
        
        internal static string CTICSSNTPErrNotDZ {
            get {
                return ResourceManager.GetString("CTICSSNTPErrNotDZ", resourceCulture);
            }
        }
        
        internal static string CTICSTNIPV4DZ {
            get {
                return ResourceManager.GetString("CTICSTNIPV4DZ", resourceCulture);
            }
        }
        
        internal static string CTICTimeoutLMPLayerDZ {
            get {
                return ResourceManager.GetString("CTICTimeoutLMPLayerDZ", resourceCulture);
            }
        }
        
        internal static string CTICTimeoutSPPLayerDZ {
            get {
                return ResourceManager.GetString("CTICTimeoutSPPLayerDZ", resourceCulture);
            }
        }
        
        internal static string CTICTrapDZ {
            get {
                return ResourceManager.GetString("CTICTrapDZ", resourceCulture);
            }
        }
        
        internal static string CTICTrapSetDZ {
            get {
                return ResourceManager.GetString("CTICTrapSetDZ", resourceCulture);
            }
        }
        
        internal static string CTICUsrNameContInvCharsDZ {
            get {
                return ResourceManager.GetString("CTICUsrNameContInvCharsDZ", resourceCulture);
            }
        }
        
        internal static string CTICVerifyServCertDZ {
            get {
                return ResourceManager.GetString("CTICVerifyServCertDZ", resourceCulture);
            }
        }
        
        internal static string CTICVersionDZ {
            get {
                return ResourceManager.GetString("CTICVersionDZ", resourceCulture);
            }
        }
        
        internal static string CTICWLANMDDZ {
            get {
                return ResourceManager.GetString("CTICWLANMDDZ", resourceCulture);
            }
        }
        
        internal static string CTICWLANValFailedDZ {
            get {
                return ResourceManager.GetString("CTICWLANValFailedDZ", resourceCulture);
            }
        }
        
        internal static string CTIEmptStrDisDZ {
            get {
                return ResourceManager.GetString("CTIEmptStrDisDZ", resourceCulture);
            }
        }
        
        internal static string CTIGenSettingsaDZ {
            get {
                return ResourceManager.GetString("CTIGenSettingsaDZ", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_ACKLen {
            get {
                return ResourceManager.GetString("CTInterfaceConf_ACKLen", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_AuthMode {
            get {
                return ResourceManager.GetString("CTInterfaceConf_AuthMode", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_Baudrate {
            get {
                return ResourceManager.GetString("CTInterfaceConf_Baudrate", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_Bluetooth {
            get {
                return ResourceManager.GetString("CTInterfaceConf_Bluetooth", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_BluetoothMode {
            get {
                return ResourceManager.GetString("CTInterfaceConf_BluetoothMode", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_BTIfSettings {
            get {
                return ResourceManager.GetString("CTInterfaceConf_BTIfSettings", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_Close {
            get {
                return ResourceManager.GetString("CTInterfaceConf_Close", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_DataBit {
            get {
                return ResourceManager.GetString("CTInterfaceConf_DataBit", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_DataRecMode {
            get {
                return ResourceManager.GetString("CTInterfaceConf_DataRecMode", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_DefaultGW {
            get {
                return ResourceManager.GetString("CTInterfaceConf_DefaultGW", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_DeviceName {
            get {
                return ResourceManager.GetString("CTInterfaceConf_DeviceName", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_DHCP {
            get {
                return ResourceManager.GetString("CTInterfaceConf_DHCP", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_Disable {
            get {
                return ResourceManager.GetString("CTInterfaceConf_Disable", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_Enable {
            get {
                return ResourceManager.GetString("CTInterfaceConf_Enable", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_ErrorSettingPrinter {
            get {
                return ResourceManager.GetString("CTInterfaceConf_ErrorSettingPrinter", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_ErrReadPrn {
            get {
                return ResourceManager.GetString("CTInterfaceConf_ErrReadPrn", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_FlowCtrl {
            get {
                return ResourceManager.GetString("CTInterfaceConf_FlowCtrl", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_InvalidAckLen {
            get {
                return ResourceManager.GetString("CTInterfaceConf_InvalidAckLen", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_InvalidAckValue {
            get {
                return ResourceManager.GetString("CTInterfaceConf_InvalidAckValue", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_IPAddSetting {
            get {
                return ResourceManager.GetString("CTInterfaceConf_IPAddSetting", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_LAN {
            get {
                return ResourceManager.GetString("CTInterfaceConf_LAN", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_LanIfSettings {
            get {
                return ResourceManager.GetString("CTInterfaceConf_LanIfSettings", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_LanMode {
            get {
                return ResourceManager.GetString("CTInterfaceConf_LanMode", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_LPTIfSetting {
            get {
                return ResourceManager.GetString("CTInterfaceConf_LPTIfSetting", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_ManualSetting {
            get {
                return ResourceManager.GetString("CTInterfaceConf_ManualSetting", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_MultiBuf {
            get {
                return ResourceManager.GetString("CTInterfaceConf_MultiBuf", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_NotfromPrn {
            get {
                return ResourceManager.GetString("CTInterfaceConf_NotfromPrn", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_OnboardLanOnly {
            get {
                return ResourceManager.GetString("CTInterfaceConf_OnboardLanOnly", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_Parity {
            get {
                return ResourceManager.GetString("CTInterfaceConf_Parity", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_PinCode {
            get {
                return ResourceManager.GetString("CTInterfaceConf_PinCode", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_RARPSetting {
            get {
                return ResourceManager.GetString("CTInterfaceConf_RARPSetting", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_ReqSent2Prn {
            get {
                return ResourceManager.GetString("CTInterfaceConf_ReqSent2Prn", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_RestartNote {
            get {
                return ResourceManager.GetString("CTInterfaceConf_RestartNote", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_SerialIfSettings {
            get {
                return ResourceManager.GetString("CTInterfaceConf_SerialIfSettings", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_SerialRS232 {
            get {
                return ResourceManager.GetString("CTInterfaceConf_SerialRS232", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_Set {
            get {
                return ResourceManager.GetString("CTInterfaceConf_Set", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_SettingRDefault {
            get {
                return ResourceManager.GetString("CTInterfaceConf_SettingRDefault", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_SingleBuf {
            get {
                return ResourceManager.GetString("CTInterfaceConf_SingleBuf", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_StopBit {
            get {
                return ResourceManager.GetString("CTInterfaceConf_StopBit", resourceCulture);
            }
        }
        
        internal static string CTInterfaceConf_SubnetMask {
            get {
                return ResourceManager.GetString("CTInterfaceConf_SubnetMask", resourceCulture);
            }
        }
        
        internal static string CTIPassswrdDZ {
            get {
                return ResourceManager.GetString("CTIPassswrdDZ", resourceCulture);
            }
        }
        
        internal static string CTIWebWPA2ConfigDZ {
            get {
                return ResourceManager.GetString("CTIWebWPA2ConfigDZ", resourceCulture);
            }
        }
        
        internal static string DGClickPrintWhenReady {
            get {
                return ResourceManager.GetString("DGClickPrintWhenReady", resourceCulture);
            }
        }
        
        internal static string DIPBackfeedDisDZ {
            get {
                return ResourceManager.GetString("DIPBackfeedDisDZ", resourceCulture);
            }
        }
        
        internal static string DIPBackfeedENDZ {
            get {
                return ResourceManager.GetString("DIPBackfeedENDZ", resourceCulture);
            }
        }
        
        internal static string DIPExtSignalTypeDZ {
            get {
                return ResourceManager.GetString("DIPExtSignalTypeDZ", resourceCulture);
            }
        }
        
        internal static string DIPFWDownlModeDISDZ {
            get {
                return ResourceManager.GetString("DIPFWDownlModeDISDZ", resourceCulture);
            }
        }
        
        internal static string DIPFWDownlModeENDZ {
            get {
                return ResourceManager.GetString("DIPFWDownlModeENDZ", resourceCulture);
            }
        }
        
        internal static string DIPOFFDZ {
            get {
                return ResourceManager.GetString("DIPOFFDZ", resourceCulture);
            }
        }
        
        internal static string DIPOnDZ {
            get {
                return ResourceManager.GetString("DIPOnDZ", resourceCulture);
            }
        }
        
        internal static string DIPPitchSensNotusedDZ {
            get {
                return ResourceManager.GetString("DIPPitchSensNotusedDZ", resourceCulture);
            }
        }
        
        internal static string DIPPitchSensusedDZ {
            get {
                return ResourceManager.GetString("DIPPitchSensusedDZ", resourceCulture);
            }
        }
        
        internal static string DIPPrintModeDZ {
            get {
                return ResourceManager.GetString("DIPPrintModeDZ", resourceCulture);
            }
        }
        
        internal static string DIPPrStSigDisabllDZ {
            get {
                return ResourceManager.GetString("DIPPrStSigDisabllDZ", resourceCulture);
            }
        }
        
        internal static string DIPPrStSigEnablDZ {
            get {
                return ResourceManager.GetString("DIPPrStSigEnablDZ", resourceCulture);
            }
        }
        
        internal static string DIPRepPrntSignalDisDZ {
            get {
                return ResourceManager.GetString("DIPRepPrntSignalDisDZ", resourceCulture);
            }
        }
        
        internal static string DIPRepPrntSignalEnDZ {
            get {
                return ResourceManager.GetString("DIPRepPrntSignalEnDZ", resourceCulture);
            }
        }
        
        internal static string DSWaneErorOccDZ {
            get {
                return ResourceManager.GetString("DSWaneErorOccDZ", resourceCulture);
            }
        }
        
        internal static string DSWAreSurDipSWDZ {
            get {
                return ResourceManager.GetString("DSWAreSurDipSWDZ", resourceCulture);
            }
        }
        
        internal static string DSWAreyouSureDip3DZ {
            get {
                return ResourceManager.GetString("DSWAreyouSureDip3DZ", resourceCulture);
            }
        }
        
        internal static string DSWCommProtocolDZ {
            get {
                return ResourceManager.GetString("DSWCommProtocolDZ", resourceCulture);
            }
        }
        
        internal static string DSWContinDZ {
            get {
                return ResourceManager.GetString("DSWContinDZ", resourceCulture);
            }
        }
        
        internal static string DSWCutterDZ {
            get {
                return ResourceManager.GetString("DSWCutterDZ", resourceCulture);
            }
        }
        
        internal static string DSWDipSW3CommSentDZ {
            get {
                return ResourceManager.GetString("DSWDipSW3CommSentDZ", resourceCulture);
            }
        }
        
        internal static string DSWDipSWPannelDZ {
            get {
                return ResourceManager.GetString("DSWDipSWPannelDZ", resourceCulture);
            }
        }
        
        internal static string DSWDirectThermDZ {
            get {
                return ResourceManager.GetString("DSWDirectThermDZ", resourceCulture);
            }
        }
        
        internal static string DSWDispenserDZ {
            get {
                return ResourceManager.GetString("DSWDispenserDZ", resourceCulture);
            }
        }
        
        internal static string DSWErrOccDip2CannotDZ {
            get {
                return ResourceManager.GetString("DSWErrOccDip2CannotDZ", resourceCulture);
            }
        }
        
        internal static string DSWErrOccDip3CanotDZ {
            get {
                return ResourceManager.GetString("DSWErrOccDip3CanotDZ", resourceCulture);
            }
        }
        
        internal static string DSWGapDZ {
            get {
                return ResourceManager.GetString("DSWGapDZ", resourceCulture);
            }
        }
        
        internal static string DSWHeadCHckDisabledDZ {
            get {
                return ResourceManager.GetString("DSWHeadCHckDisabledDZ", resourceCulture);
            }
        }
        
        internal static string DSWHeadCHckEnabledDZ {
            get {
                return ResourceManager.GetString("DSWHeadCHckEnabledDZ", resourceCulture);
            }
        }
        
        internal static string DSWHexDumpDisablDZ {
            get {
                return ResourceManager.GetString("DSWHexDumpDisablDZ", resourceCulture);
            }
        }
        
        internal static string DSWHexDumpEnablDZ {
            get {
                return ResourceManager.GetString("DSWHexDumpEnablDZ", resourceCulture);
            }
        }
        
        internal static string DSWMoveToCrsOvrDZ {
            get {
                return ResourceManager.GetString("DSWMoveToCrsOvrDZ", resourceCulture);
            }
        }
        
        internal static string DSWMultiJobbuffDZ {
            get {
                return ResourceManager.GetString("DSWMultiJobbuffDZ", resourceCulture);
            }
        }
        
        internal static string DSWNoteDIPSWDZ {
            get {
                return ResourceManager.GetString("DSWNoteDIPSWDZ", resourceCulture);
            }
        }
        
        internal static string DSWPDipSwitchDZ {
            get {
                return ResourceManager.GetString("DSWPDipSwitchDZ", resourceCulture);
            }
        }
        
        internal static string DSWPlsRestPrinterDZ {
            get {
                return ResourceManager.GetString("DSWPlsRestPrinterDZ", resourceCulture);
            }
        }
        
        internal static string DSWPresCommandsDZ {
            get {
                return ResourceManager.GetString("DSWPresCommandsDZ", resourceCulture);
            }
        }
        
        internal static string DSWSettingCommSentDZ {
            get {
                return ResourceManager.GetString("DSWSettingCommSentDZ", resourceCulture);
            }
        }
        
        internal static string DSWSingleJobbuffDZ {
            get {
                return ResourceManager.GetString("DSWSingleJobbuffDZ", resourceCulture);
            }
        }
        
        internal static string DSWTeroffDZ {
            get {
                return ResourceManager.GetString("DSWTeroffDZ", resourceCulture);
            }
        }
        
        internal static string DSWThermTransDZ {
            get {
                return ResourceManager.GetString("DSWThermTransDZ", resourceCulture);
            }
        }
        
        internal static string DZDisableRemoteStatusMonitor {
            get {
                return ResourceManager.GetString("DZDisableRemoteStatusMonitor", resourceCulture);
            }
        }
        
        internal static string DzDownlWaitMessOnLCDDZ {
            get {
                return ResourceManager.GetString("DzDownlWaitMessOnLCDDZ", resourceCulture);
            }
        }
        
        internal static string DZEnableRemoteStatusMonitor {
            get {
                return ResourceManager.GetString("DZEnableRemoteStatusMonitor", resourceCulture);
            }
        }
        
        internal static string DZInputFileNameDZ {
            get {
                return ResourceManager.GetString("DZInputFileNameDZ", resourceCulture);
            }
        }
        
        internal static string DZOpenSBPLDZ {
            get {
                return ResourceManager.GetString("DZOpenSBPLDZ", resourceCulture);
            }
        }
        
        internal static string DZPrDownlReadyDZ {
            get {
                return ResourceManager.GetString("DZPrDownlReadyDZ", resourceCulture);
            }
        }
        
        internal static string DZPressAndHoldFunctDZ {
            get {
                return ResourceManager.GetString("DZPressAndHoldFunctDZ", resourceCulture);
            }
        }
        
        internal static string DZPressContBtnWhenDZ {
            get {
                return ResourceManager.GetString("DZPressContBtnWhenDZ", resourceCulture);
            }
        }
        
        internal static string DZRemoteStatusMonitor {
            get {
                return ResourceManager.GetString("DZRemoteStatusMonitor", resourceCulture);
            }
        }
        
        internal static string DZSelectIF2DZ {
            get {
                return ResourceManager.GetString("DZSelectIF2DZ", resourceCulture);
            }
        }
        
        internal static string DZSelInterfandPressEnterDZ {
            get {
                return ResourceManager.GetString("DZSelInterfandPressEnterDZ", resourceCulture);
            }
        }
        
        internal static string DZshouldSeebootDownlDZ {
            get {
                return ResourceManager.GetString("DZshouldSeebootDownlDZ", resourceCulture);
            }
        }
        
        internal static string DZShouldSeeSelIntfcDZ {
            get {
                return ResourceManager.GetString("DZShouldSeeSelIntfcDZ", resourceCulture);
            }
        }
        
        internal static string DZTheLCDWillShowDZ {
            get {
                return ResourceManager.GetString("DZTheLCDWillShowDZ", resourceCulture);
            }
        }
        
        internal static string DZTurnOnPrintDZ {
            get {
                return ResourceManager.GetString("DZTurnOnPrintDZ", resourceCulture);
            }
        }
        
        internal static string EditPrinterInfo_ChangeSettingQ {
            get {
                return ResourceManager.GetString("EditPrinterInfo_ChangeSettingQ", resourceCulture);
            }
        }
        
        internal static string EditPrinterInfo_COMSetting {
            get {
                return ResourceManager.GetString("EditPrinterInfo_COMSetting", resourceCulture);
            }
        }
        
        internal static string EditPrinterInfo_DispName {
            get {
                return ResourceManager.GetString("EditPrinterInfo_DispName", resourceCulture);
            }
        }
        
        internal static string EditPrinterInfo_EditPrnInfo {
            get {
                return ResourceManager.GetString("EditPrinterInfo_EditPrnInfo", resourceCulture);
            }
        }
        
        internal static string EditPrinterInfo_MACAddress {
            get {
                return ResourceManager.GetString("EditPrinterInfo_MACAddress", resourceCulture);
            }
        }
        
        internal static string EditPrinterInfo_ModelName {
            get {
                return ResourceManager.GetString("EditPrinterInfo_ModelName", resourceCulture);
            }
        }
        
        internal static string EditPrinterInfo_PrnInfo {
            get {
                return ResourceManager.GetString("EditPrinterInfo_PrnInfo", resourceCulture);
            }
        }
        
        internal static string EPIPrWithSameNameDZ {
            get {
                return ResourceManager.GetString("EPIPrWithSameNameDZ", resourceCulture);
            }
        }
        
        internal static string ERROR_DETECTION {
            get {
                return ResourceManager.GetString("ERROR_DETECTION", resourceCulture);
            }
        }
        
        internal static string EXTENDED_MEMORY {
            get {
                return ResourceManager.GetString("EXTENDED_MEMORY", resourceCulture);
            }
        }
        
        internal static string FCBinToMOTDZ {
            get {
                return ResourceManager.GetString("FCBinToMOTDZ", resourceCulture);
            }
        }
        
        internal static string FCBMOTtoBINDZ {
            get {
                return ResourceManager.GetString("FCBMOTtoBINDZ", resourceCulture);
            }
        }
        
        internal static string FCisCompletedDZ {
            get {
                return ResourceManager.GetString("FCisCompletedDZ", resourceCulture);
            }
        }
        
        internal static string FCLongsentenceDZ {
            get {
                return ResourceManager.GetString("FCLongsentenceDZ", resourceCulture);
            }
        }
        
        internal static string FCPleaseKinlyFRMVerDZ {
            get {
                return ResourceManager.GetString("FCPleaseKinlyFRMVerDZ", resourceCulture);
            }
        }
        
        internal static string FCPLSDoNotExitDZ {
            get {
                return ResourceManager.GetString("FCPLSDoNotExitDZ", resourceCulture);
            }
        }
        
        internal static string FCSameDZ {
            get {
                return ResourceManager.GetString("FCSameDZ", resourceCulture);
            }
        }
        
        internal static string FCUNCompAsFirmwDiffTYpeDZ {
            get {
                return ResourceManager.GetString("FCUNCompAsFirmwDiffTYpeDZ", resourceCulture);
            }
        }
        
        internal static string FDAvailToalSWizeDZ {
            get {
                return ResourceManager.GetString("FDAvailToalSWizeDZ", resourceCulture);
            }
        }
        
        internal static string FDChooseAFileFoRDZ {
            get {
                return ResourceManager.GetString("FDChooseAFileFoRDZ", resourceCulture);
            }
        }
        
        internal static string FDErrorTRyingFntStorDZ {
            get {
                return ResourceManager.GetString("FDErrorTRyingFntStorDZ", resourceCulture);
            }
        }
        
        internal static string FDFntListDStorageDZ {
            get {
                return ResourceManager.GetString("FDFntListDStorageDZ", resourceCulture);
            }
        }
        
        internal static string FDFontIDDZ {
            get {
                return ResourceManager.GetString("FDFontIDDZ", resourceCulture);
            }
        }
        
        internal static string FDPlsMAkeSureDZ {
            get {
                return ResourceManager.GetString("FDPlsMAkeSureDZ", resourceCulture);
            }
        }
        
        internal static string FDThisPrinterDoSNotSuppDZ {
            get {
                return ResourceManager.GetString("FDThisPrinterDoSNotSuppDZ", resourceCulture);
            }
        }
        
        internal static string FDThisWillSendDZ {
            get {
                return ResourceManager.GetString("FDThisWillSendDZ", resourceCulture);
            }
        }
        
        internal static string FDUsingSRDZ {
            get {
                return ResourceManager.GetString("FDUsingSRDZ", resourceCulture);
            }
        }
        
        internal static string FIFolderInfoDZ {
            get {
                return ResourceManager.GetString("FIFolderInfoDZ", resourceCulture);
            }
        }
        
        internal static string FIFolderNameDZ {
            get {
                return ResourceManager.GetString("FIFolderNameDZ", resourceCulture);
            }
        }
        
        internal static string FITasksDZ {
            get {
                return ResourceManager.GetString("FITasksDZ", resourceCulture);
            }
        }
        
        internal static string fntDOwnldOthrDZ {
            get {
                return ResourceManager.GetString("fntDOwnldOthrDZ", resourceCulture);
            }
        }
        
        internal static string fntDownldSelFldrDZ {
            get {
                return ResourceManager.GetString("fntDownldSelFldrDZ", resourceCulture);
            }
        }
        
        internal static string fntDwnldDefauldDZ {
            get {
                return ResourceManager.GetString("fntDwnldDefauldDZ", resourceCulture);
            }
        }
        
        internal static string fntDwnldFontFolder {
            get {
                return ResourceManager.GetString("fntDwnldFontFolder", resourceCulture);
            }
        }
        
        internal static string FontDownload_Add {
            get {
                return ResourceManager.GetString("FontDownload_Add", resourceCulture);
            }
        }
        
        internal static string FontDownload_AddFont {
            get {
                return ResourceManager.GetString("FontDownload_AddFont", resourceCulture);
            }
        }
        
        internal static string FontDownload_CannotFindFont {
            get {
                return ResourceManager.GetString("FontDownload_CannotFindFont", resourceCulture);
            }
        }
        
        internal static string FontDownload_CearCartQ {
            get {
                return ResourceManager.GetString("FontDownload_CearCartQ", resourceCulture);
            }
        }
        
        internal static string FontDownload_CertifyFonts {
            get {
                return ResourceManager.GetString("FontDownload_CertifyFonts", resourceCulture);
            }
        }
        
        internal static string FontDownload_Clear {
            get {
                return ResourceManager.GetString("FontDownload_Clear", resourceCulture);
            }
        }
        
        internal static string FontDownload_ClearCardContent {
            get {
                return ResourceManager.GetString("FontDownload_ClearCardContent", resourceCulture);
            }
        }
        
        internal static string FontDownload_ClearCartQ1 {
            get {
                return ResourceManager.GetString("FontDownload_ClearCartQ1", resourceCulture);
            }
        }
        
        internal static string FontDownload_ClearCartQ2 {
            get {
                return ResourceManager.GetString("FontDownload_ClearCartQ2", resourceCulture);
            }
        }
        
        internal static string FontDownload_ClearCartQ3 {
            get {
                return ResourceManager.GetString("FontDownload_ClearCartQ3", resourceCulture);
            }
        }
        
        internal static string FontDownload_ClearCartQ4 {
            get {
                return ResourceManager.GetString("FontDownload_ClearCartQ4", resourceCulture);
            }
        }
        
        internal static string FontDownload_ClearMBOnline {
            get {
                return ResourceManager.GetString("FontDownload_ClearMBOnline", resourceCulture);
            }
        }
        
        internal static string FontDownload_ClearMemSent {
            get {
                return ResourceManager.GetString("FontDownload_ClearMemSent", resourceCulture);
            }
        }
        
        internal static string FontDownload_ConfirmDetele {
            get {
                return ResourceManager.GetString("FontDownload_ConfirmDetele", resourceCulture);
            }
        }
        
        internal static string FontDownload_Direct {
            get {
                return ResourceManager.GetString("FontDownload_Direct", resourceCulture);
            }
        }
        
        internal static string FontDownload_Display {
            get {
                return ResourceManager.GetString("FontDownload_Display", resourceCulture);
            }
        }
        
        internal static string FontDownload_DisplayDwnFont {
            get {
                return ResourceManager.GetString("FontDownload_DisplayDwnFont", resourceCulture);
            }
        }
        
        internal static string FontDownload_DisplayDwnFont1 {
            get {
                return ResourceManager.GetString("FontDownload_DisplayDwnFont1", resourceCulture);
            }
        }
    }
}
