namespace obviBex.Resources.MultiLanguage {
    using System;
    
    
    internal partial class LanguageStrings {
        
        /// <summary>
        ///   Returns a string like &quot;Other Errors (Paper Jam, Ribbon Jam, Label Taken, Cutter Error, Printhead Open, etc)&quot;.
        /// </summary>
        internal static string STATUS_OTHER_ERRORS {
            get {
                return ResourceManager.GetString("STATUS_OTHER_ERRORS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Other IC Failure (For VCP version/Please contact Dealer)&quot;.
        /// </summary>
        internal static string STATUS_OTHER_IC_TAG_ERROR {
            get {
                return ResourceManager.GetString("STATUS_OTHER_IC_TAG_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;No paper (Printing error code: R00E)&quot;.
        /// </summary>
        internal static string STATUS_PAPER_END {
            get {
                return ResourceManager.GetString("STATUS_PAPER_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Printer Paused (Printing error codes: I03E, I01E, I02E, I06E)&quot;.
        /// </summary>
        internal static string STATUS_PRINTER_PAUSE {
            get {
                return ResourceManager.GetString("STATUS_PRINTER_PAUSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Printing&quot;.
        /// </summary>
        internal static string STATUS_PRINTING {
            get {
                return ResourceManager.GetString("STATUS_PRINTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Rewind Full&quot;.
        /// </summary>
        internal static string STATUS_REWIND_FULL {
            get {
                return ResourceManager.GetString("STATUS_REWIND_FULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;RFID Protect Error (Printing error codes: VC06/ VC08/ VC0A/ VC0C/ VC01)&quot;.
        /// </summary>
        internal static string STATUS_RFID_PROTECT_ERROR {
            get {
                return ResourceManager.GetString("STATUS_RFID_PROTECT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;RFID Error (Printing error code: VCFF)&quot;.
        /// </summary>
        internal static string STATUS_RFID_TAG_ERROR {
            get {
                return ResourceManager.GetString("STATUS_RFID_TAG_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Ribbon End (Printing error code: R009)&quot;.
        /// </summary>
        internal static string STATUS_RIBBON_END {
            get {
                return ResourceManager.GetString("STATUS_RIBBON_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Ribbon End &amp; Buffer Full&quot;.
        /// </summary>
        internal static string STATUS_RIBBON_END_BUFFER_FULL {
            get {
                return ResourceManager.GetString("STATUS_RIBBON_END_BUFFER_FULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Near End&quot;.
        /// </summary>
        internal static string STATUS_RIBBON_LABEL_NEAR_END {
            get {
                return ResourceManager.GetString("STATUS_RIBBON_LABEL_NEAR_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Near End &amp; Buffer Nearly Full&quot;.
        /// </summary>
        internal static string STATUS_RIBBON_LABEL_NEAR_END_BUFFER_NEAR_FULL {
            get {
                return ResourceManager.GetString("STATUS_RIBBON_LABEL_NEAR_END_BUFFER_NEAR_FULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Sensor Error&quot;.
        /// </summary>
        internal static string STATUS_SENSOR_ERROR {
            get {
                return ResourceManager.GetString("STATUS_SENSOR_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Standby&quot;.
        /// </summary>
        internal static string STATUS_STANDBY {
            get {
                return ResourceManager.GetString("STATUS_STANDBY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Waiting for data reception&quot;.
        /// </summary>
        internal static string STATUS_WAIT_TO_RECEIVE {
            get {
                return ResourceManager.GetString("STATUS_WAIT_TO_RECEIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Authentication method&quot;.
        /// </summary>
        internal static string SWlAuthDZ {
            get {
                return ResourceManager.GetString("SWlAuthDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;&amp;Encryption method:&quot;.
        /// </summary>
        internal static string SWlEncryptionDZ {
            get {
                return ResourceManager.GetString("SWlEncryptionDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;&amp;Switch to Extended Profile&quot;.
        /// </summary>
        internal static string SwToExtProfileDZ {
            get {
                return ResourceManager.GetString("SwToExtProfileDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Technical Support&quot;.
        /// </summary>
        internal static string TechnicalSupport_lbl1 {
            get {
                return ResourceManager.GetString("TechnicalSupport_lbl1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Please  gather the following information available regarding your machine, in order to proceed with your enquiry to us (e.g.error message, online help, etc.)&quot;.
        /// </summary>
        internal static string TechnicalSupport_lbl2 {
            get {
                return ResourceManager.GetString("TechnicalSupport_lbl2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;1) What machine are you   using? (e.g. CL4NX PLUS with printer firmware 4.08, PC for Driver 4.31, USB cable connection)&quot;.
        /// </summary>
        internal static string TechnicalSupport_lbl3 {
            get {
                return ResourceManager.GetString("TechnicalSupport_lbl3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;2) What is it that you are trying to do with this machine? (how are you using it?)&quot;.
        /// </summary>
        internal static string TechnicalSupport_lbl4 {
            get {
                return ResourceManager.GetString("TechnicalSupport_lbl4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;3) What actually happened? (e.g. printer does not print&quot;.
        /// </summary>
        internal static string TechnicalSupport_lbl5 {
            get {
                return ResourceManager.GetString("TechnicalSupport_lbl5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;4) Where is the error message displayed? (e.g. Printer Status Option of satoutility window with window title, message, OK button)&quot;.
        /// </summary>
        internal static string TechnicalSupport_lbl6 {
            get {
                return ResourceManager.GetString("TechnicalSupport_lbl6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;5) What steps have been taken to troubleshoot the issue?&quot;.
        /// </summary>
        internal static string TechnicalSupport_lbl7 {
            get {
                return ResourceManager.GetString("TechnicalSupport_lbl7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;6) If possible, save your printer configuration and send it with your enquiry&quot;.
        /// </summary>
        internal static string TechnicalSupport_lbl8 {
            get {
                return ResourceManager.GetString("TechnicalSupport_lbl8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Necessary Information for Acquiring a Reply of Technical Support &quot;.
        /// </summary>
        internal static string TechnicalSupport_NecssaryInfo {
            get {
                return ResourceManager.GetString("TechnicalSupport_NecssaryInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Are you sure you want to download these file(s).\nPlease do Not switch off the power to printer, or interrupt the UD communication line for USB, RS232C, Ethernet IF, until printer finishes downloading and initializing.&quot;.
        /// </summary>
        internal static string THAreYouSureToDownDZ {
            get {
                return ResourceManager.GetString("THAreYouSureToDownDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Th2 Downloader - Error&quot;.
        /// </summary>
        internal static string THenerrorDZ {
            get {
                return ResourceManager.GetString("THenerrorDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;No file is selected for download\nSelect at least one file to download&quot;.
        /// </summary>
        internal static string THNoPackageIsSelDZ {
            get {
                return ResourceManager.GetString("THNoPackageIsSelDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;No Printer Selected&quot;.
        /// </summary>
        internal static string ThNoprinterSelectedDZ {
            get {
                return ResourceManager.GetString("ThNoprinterSelectedDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;File Name\nDownloadable Size\n&quot;.
        /// </summary>
        internal static string THPackToBeDownlDZ {
            get {
                return ResourceManager.GetString("THPackToBeDownlDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Please select  font file(s),menu file(s) and    macro file(s) to download from the    package in this path\n&quot;.
        /// </summary>
        internal static string THselPackFileToDownlDZ {
            get {
                return ResourceManager.GetString("THselPackFileToDownlDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Printer and Host are connected with      &quot;{0}&quot;\n\nPerforming file download for this connection&quot;.
        /// </summary>
        internal static string THTh2DownloaderDZ {
            get {
                return ResourceManager.GetString("THTh2DownloaderDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Application Configuration&quot;.
        /// </summary>
        internal static string TreeAppConfigurationDZ {
            get {
                return ResourceManager.GetString("TreeAppConfigurationDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Comms. Protocols&quot;.
        /// </summary>
        internal static string TreeCommProtDZ {
            get {
                return ResourceManager.GetString("TreeCommProtDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Configuration File&quot;.
        /// </summary>
        internal static string TreeConFListDZ {
            get {
                return ResourceManager.GetString("TreeConFListDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Configuration &amp; Print QR Code&quot;.
        /// </summary>
        internal static string TreeConfQRDZ {
            get {
                return ResourceManager.GetString("TreeConfQRDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Factory Set Adjustment&quot;.
        /// </summary>
        internal static string TreeFactoryDZ {
            get {
                return ResourceManager.GetString("TreeFactoryDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;For Factory-Set Adj&quot;.
        /// </summary>
        internal static string TreeFactTestPrintDZ {
            get {
                return ResourceManager.GetString("TreeFactTestPrintDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;CL4NX PLUS/CL6NX PLUS C/S&quot;.
        /// </summary>
        internal static string TreemainDZ {
            get {
                return ResourceManager.GetString("TreemainDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Notification Configuration&quot;.
        /// </summary>
        internal static string TreeNotificationConfigDZ {
            get {
                return ResourceManager.GetString("TreeNotificationConfigDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Online SNMP Disable Program&quot;.
        /// </summary>
        internal static string TreeOnlSNMPDisablDZ {
            get {
                return ResourceManager.GetString("TreeOnlSNMPDisablDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Online State Display &amp; Cutter Operation&quot;.
        /// </summary>
        internal static string TreeOnlStateDispCutDZ {
            get {
                return ResourceManager.GetString("TreeOnlStateDispCutDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;RFID Set / Extended Configuration&quot;.
        /// </summary>
        internal static string TreeRFIDConfigDZ {
            get {
                return ResourceManager.GetString("TreeRFIDConfigDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Stat. Analyzer &amp; Editor&quot;.
        /// </summary>
        internal static string TreeStatAlanyzEditDZ {
            get {
                return ResourceManager.GetString("TreeStatAlanyzEditDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Printer Status Information&quot;.
        /// </summary>
        internal static string TreestatPrintingDZ {
            get {
                return ResourceManager.GetString("TreestatPrintingDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;UnEXpected Result&quot;.
        /// </summary>
        internal static string TreeUnexpecValueDZ {
            get {
                return ResourceManager.GetString("TreeUnexpecValueDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Waiting to Receive Data&quot;.
        /// </summary>
        internal static string TreeWaitToRecDZ {
            get {
                return ResourceManager.GetString("TreeWaitToRecDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;For User-Set Adjustment&quot;.
        /// </summary>
        internal static string TreUsrTestPrintDZ {
            get {
                return ResourceManager.GetString("TreUsrTestPrintDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Factory-set Adjustment&quot;.
        /// </summary>
        internal static string TRMFacttreeforAjustDZ {
            get {
                return ResourceManager.GetString("TRMFacttreeforAjustDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Status Alert&quot;.
        /// </summary>
        internal static string tsStatusAlertDZ {
            get {
                return ResourceManager.GetString("tsStatusAlertDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Information&quot;.
        /// </summary>
        internal static string tsUnitConvertorDZ {
            get {
                return ResourceManager.GetString("tsUnitConvertorDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;&amp;Clear&quot;.
        /// </summary>
        internal static string UCClearDZ {
            get {
                return ResourceManager.GetString("UCClearDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;&amp;Unit Conversion&quot;.
        /// </summary>
        internal static string UCConversionDZ {
            get {
                return ResourceManager.GetString("UCConversionDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;&amp;Convert&quot;.
        /// </summary>
        internal static string UCConvertDZ {
            get {
                return ResourceManager.GetString("UCConvertDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;&amp;Converted Value&quot;.
        /// </summary>
        internal static string UCConvertedValueDZ {
            get {
                return ResourceManager.GetString("UCConvertedValueDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Co&amp;nverting from&quot;.
        /// </summary>
        internal static string UCConvertingFromDZ {
            get {
                return ResourceManager.GetString("UCConvertingFromDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Converting t&amp;o&quot;.
        /// </summary>
        internal static string UCConvertingToDZ {
            get {
                return ResourceManager.GetString("UCConvertingToDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Dotsperinch&quot;.
        /// </summary>
        internal static string UCDotsDZ {
            get {
                return ResourceManager.GetString("UCDotsDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Enter value to be converted&quot;.
        /// </summary>
        internal static string UCEnterVAlTOConvertingDZ {
            get {
                return ResourceManager.GetString("UCEnterVAlTOConvertingDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Error occured during conversion, please try again.&quot;.
        /// </summary>
        internal static string UCErrorOccuredandtryagainDZ {
            get {
                return ResourceManager.GetString("UCErrorOccuredandtryagainDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Inches&quot;.
        /// </summary>
        internal static string UCInchesDZ {
            get {
                return ResourceManager.GetString("UCInchesDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;printer resolution&quot;.
        /// </summary>
        internal static string UCprinterresolutionDZ {
            get {
                return ResourceManager.GetString("UCprinterresolutionDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Result&quot;.
        /// </summary>
        internal static string UCResultDZ {
            get {
                return ResourceManager.GetString("UCResultDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;UCSCurrentSelectionDZ&quot;.
        /// </summary>
        internal static string UCSCurrentSelectionDZ {
            get {
                return ResourceManager.GetString("UCSCurrentSelectionDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Error on getting character range&quot;.
        /// </summary>
        internal static string UCSErrorOnGettingRangeDZ {
            get {
                return ResourceManager.GetString("UCSErrorOnGettingRangeDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Failed to start&quot;.
        /// </summary>
        internal static string UCSFailToStartDZ {
            get {
                return ResourceManager.GetString("UCSFailToStartDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;File &amp;name:&quot;.
        /// </summary>
        internal static string UCSFileNameDZ {
            get {
                return ResourceManager.GetString("UCSFileNameDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Font Storage Information&quot;.
        /// </summary>
        internal static string UCSFntStorInfoDZ {
            get {
                return ResourceManager.GetString("UCSFntStorInfoDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;From&quot;.
        /// </summary>
        internal static string UCSFromDZ {
            get {
                return ResourceManager.GetString("UCSFromDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Long&quot;.
        /// </summary>
        internal static string UCSLongDZ {
            get {
                return ResourceManager.GetString("UCSLongDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Max 32 chars&quot;.
        /// </summary>
        internal static string UCSMAx32CharsDZ {
            get {
                return ResourceManager.GetString("UCSMAx32CharsDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;No character selected&quot;.
        /// </summary>
        internal static string UCSNocharSelectedDZ {
            get {
                return ResourceManager.GetString("UCSNocharSelectedDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Over Selection List&quot;.
        /// </summary>
        internal static string UCSOverSelListDZ {
            get {
                return ResourceManager.GetString("UCSOverSelListDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Selected fonts&quot;.
        /// </summary>
        internal static string UCSSelectedFntDZ {
            get {
                return ResourceManager.GetString("UCSSelectedFntDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Selection&quot;.
        /// </summary>
        internal static string UCSSelectionsDZ {
            get {
                return ResourceManager.GetString("UCSSelectionsDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;To&quot;.
        /// </summary>
        internal static string UCSToDZ {
            get {
                return ResourceManager.GetString("UCSToDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Total characters&quot;.
        /// </summary>
        internal static string UCSTotalCharactersDZ {
            get {
                return ResourceManager.GetString("UCSTotalCharactersDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Total:&quot;.
        /// </summary>
        internal static string UCSTotalCharsDZ {
            get {
                return ResourceManager.GetString("UCSTotalCharsDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Unicode Character Select&quot;.
        /// </summary>
        internal static string UCTUnicCharSelectDZ {
            get {
                return ResourceManager.GetString("UCTUnicCharSelectDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;The optional NIC address for this printer has changed\nPlease reboot printer to initialize changes.&quot;.
        /// </summary>
        internal static string UDPAssign_AddressChanged {
            get {
                return ResourceManager.GetString("UDPAssign_AddressChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;The IP Address you entered is different from the printer optional NIC address.\n\nDo you wish to save browser configuration anyway?&quot;.
        /// </summary>
        internal static string UDPAssign_AddressDiff {
            get {
                return ResourceManager.GetString("UDPAssign_AddressDiff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;The IP Address you entered is different from the printer optional NIC address.&quot;.
        /// </summary>
        internal static string UDPAssign_AddressDiff2 {
            get {
                return ResourceManager.GetString("UDPAssign_AddressDiff2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Configuration has been successfully saved.\nPlease reboot printer to initialize changes.&quot;.
        /// </summary>
        internal static string UDPAssign_ChangesReboot {
            get {
                return ResourceManager.GetString("UDPAssign_ChangesReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Error Occurred&quot;.
        /// </summary>
        internal static string UDPAssign_Error {
            get {
                return ResourceManager.GetString("UDPAssign_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Failed to apply changes on printer NIC, please restart printer.&quot;.
        /// </summary>
        internal static string UDPAssign_ErrorApply {
            get {
                return ResourceManager.GetString("UDPAssign_ErrorApply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Failed to set printer NIC, please restart printer.&quot;.
        /// </summary>
        internal static string UDPAssign_ExceptionApply {
            get {
                return ResourceManager.GetString("UDPAssign_ExceptionApply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Failed to Establish Printer Configuration&quot;.
        /// </summary>
        internal static string UDPAssign_FailedData {
            get {
                return ResourceManager.GetString("UDPAssign_FailedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Assign printer&apos;s IP Address Failed&quot;.
        /// </summary>
        internal static string UDPAssign_FailedRetrieve {
            get {
                return ResourceManager.GetString("UDPAssign_FailedRetrieve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Printer successfully established.&quot;.
        /// </summary>
        internal static string UDPAssign_OpSuccess {
            get {
                return ResourceManager.GetString("UDPAssign_OpSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Reboot printer to update printer location on the network...&quot;.
        /// </summary>
        internal static string UDPAssign_RebootNetwork {
            get {
                return ResourceManager.GetString("UDPAssign_RebootNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Reboot printer to update printer NIC now?&quot;.
        /// </summary>
        internal static string UDPAssign_RebootNow {
            get {
                return ResourceManager.GetString("UDPAssign_RebootNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;You may not proceed before printer reboots.&quot;.
        /// </summary>
        internal static string UDPAssign_RebootOK {
            get {
                return ResourceManager.GetString("UDPAssign_RebootOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Printer successfully rebooted and ready...&quot;.
        /// </summary>
        internal static string UDPAssign_RebootSuccess {
            get {
                return ResourceManager.GetString("UDPAssign_RebootSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Printer is restarting your printer now, please wait...&quot;.
        /// </summary>
        internal static string UDPAssign_RebootWait {
            get {
                return ResourceManager.GetString("UDPAssign_RebootWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Please restart your printer to apply the changes.&quot;.
        /// </summary>
        internal static string UDPAssign_RestartPrinter {
            get {
                return ResourceManager.GetString("UDPAssign_RestartPrinter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Printer configuration was successfully updated...&quot;.
        /// </summary>
        internal static string UDPAssign_SettingSuccess {
            get {
                return ResourceManager.GetString("UDPAssign_SettingSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Printer Optional NIC Assignment Util&quot;.
        /// </summary>
        internal static string UDPAssign_Title {
            get {
                return ResourceManager.GetString("UDPAssign_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Checking Printer Ethernet IP Configuration...&quot;.
        /// </summary>
        internal static string UDPAssignIPCfg_CheckingWAN {
            get {
                return ResourceManager.GetString("UDPAssignIPCfg_CheckingWAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Could not Reboot your printer to network interface wait...\nPlease Shut down and turn on the printer&quot;.
        /// </summary>
        internal static string UDPAssignIPCfg_FailRebootPrinterNetInter {
            get {
                return ResourceManager.GetString("UDPAssignIPCfg_FailRebootPrinterNetInter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;No Reply From Printer...\nYou may not proceed before printer reboots...&quot;.
        /// </summary>
        internal static string UDPAssignIPCfg_NoReplyFromPrinter {
            get {
                return ResourceManager.GetString("UDPAssignIPCfg_NoReplyFromPrinter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Printer has no Wireless LAN support&quot;.
        /// </summary>
        internal static string UDPAssignIPCfg_NoWirelessLAN {
            get {
                return ResourceManager.GetString("UDPAssignIPCfg_NoWirelessLAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;WLAN settings&quot;.
        /// </summary>
        internal static string UDPAssignIPCfg_WirelessSetting {
            get {
                return ResourceManager.GetString("UDPAssignIPCfg_WirelessSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;TCP/IP Configuration&quot;.
        /// </summary>
        internal static string UDPInterfaceCfg_Caption {
            get {
                return ResourceManager.GetString("UDPInterfaceCfg_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Use &amp;DHCP&quot;.
        /// </summary>
        internal static string UDPInterfaceCfg_UseDHCP {
            get {
                return ResourceManager.GetString("UDPInterfaceCfg_UseDHCP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Use &amp;RARP&quot;.
        /// </summary>
        internal static string UDPInterfaceCfg_UseRARP {
            get {
                return ResourceManager.GetString("UDPInterfaceCfg_UseRARP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Restart printer to use these settings&quot;.
        /// </summary>
        internal static string UDPRestPrintToUseSettDZ {
            get {
                return ResourceManager.GetString("UDPRestPrintToUseSettDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Please Wait\nReseting PLS... UPLOADING\rUsb unplug until PLS starts...&quot;.
        /// </summary>
        internal static string WDProcPLSWaitDZ {
            get {
                return ResourceManager.GetString("WDProcPLSWaitDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;(10 HEX characters)&quot;.
        /// </summary>
        internal static string WLS10hexDZ {
            get {
                return ResourceManager.GetString("WLS10hexDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;(26 HEX characters)&quot;.
        /// </summary>
        internal static string WLS26hexDZ {
            get {
                return ResourceManager.GetString("WLS26hexDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;(32 Chars max)&quot;.
        /// </summary>
        internal static string WLS32CharsMaxDZ {
            get {
                return ResourceManager.GetString("WLS32CharsMaxDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;(64 Chars max)&quot;.
        /// </summary>
        internal static string WLS64CharsMaxDZ {
            get {
                return ResourceManager.GetString("WLS64CharsMaxDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;802&amp;.1x Connection&quot;.
        /// </summary>
        internal static string WLS802CnfDZ {
            get {
                return ResourceManager.GetString("WLS802CnfDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;802.1x Configuration&quot;.
        /// </summary>
        internal static string WLS802ConfDZ {
            get {
                return ResourceManager.GetString("WLS802ConfDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;(8 to 63 chars)&quot;.
        /// </summary>
        internal static string WLS863charsDZ {
            get {
                return ResourceManager.GetString("WLS863charsDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Cisco Extension&quot;.
        /// </summary>
        internal static string WLSAironetExtDZ {
            get {
                return ResourceManager.GetString("WLSAironetExtDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Enable Cisco Extensions&quot;.
        /// </summary>
        internal static string WLSAironetExtEnableDZ {
            get {
                return ResourceManager.GetString("WLSAironetExtEnableDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Authentication mode:&quot;.
        /// </summary>
        internal static string WLSAuthModeDZ {
            get {
                return ResourceManager.GetString("WLSAuthModeDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Extended Encryption mode:&quot;.
        /// </summary>
        internal static string WLSExtEncrModeDZ {
            get {
                return ResourceManager.GetString("WLSExtEncrModeDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Hexadecimal chars only:&quot;.
        /// </summary>
        internal static string WLSHexCharsDZ {
            get {
                return ResourceManager.GetString("WLSHexCharsDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;To enable wireless your printer must not be switched off&quot;.
        /// </summary>
        internal static string WLSHintOnDZ {
            get {
                return ResourceManager.GetString("WLSHintOnDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Key size:&quot;.
        /// </summary>
        internal static string WLSKeySizeDZ {
            get {
                return ResourceManager.GetString("WLSKeySizeDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Password:&quot;.
        /// </summary>
        internal static string WLSPasswordDZ {
            get {
                return ResourceManager.GetString("WLSPasswordDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Pre Shared Key (PSK):&quot;.
        /// </summary>
        internal static string WLSPreSharedKEyDZ {
            get {
                return ResourceManager.GetString("WLSPreSharedKEyDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Provide a WEP Key &amp;for the selected Default Key:&quot;.
        /// </summary>
        internal static string WLSProvideWEPKeyDZ {
            get {
                return ResourceManager.GetString("WLSProvideWEPKeyDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;User name:&quot;.
        /// </summary>
        internal static string WLSUserNameDZ {
            get {
                return ResourceManager.GetString("WLSUserNameDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Wireless WEP configuration&quot;.
        /// </summary>
        internal static string WLSWEPConfigDZ {
            get {
                return ResourceManager.GetString("WLSWEPConfigDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Wireless LAN Settings &quot;.
        /// </summary>
        internal static string WLSWLSDZ {
            get {
                return ResourceManager.GetString("WLSWLSDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Wireless WPA configuration&quot;.
        /// </summary>
        internal static string WLSWPAConfigDZ {
            get {
                return ResourceManager.GetString("WLSWPAConfigDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;WPA mode:&quot;.
        /// </summary>
        internal static string WLSWPAModeDZ {
            get {
                return ResourceManager.GetString("WLSWPAModeDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Wireless WPA-PSK configuration&quot;.
        /// </summary>
        internal static string WLSWPAPSKConfigDZ {
            get {
                return ResourceManager.GetString("WLSWPAPSKConfigDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;WEP Settings&quot;.
        /// </summary>
        internal static string WLWEPSettingsDZ {
            get {
                return ResourceManager.GetString("WLWEPSettingsDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;WPA Settings&quot;.
        /// </summary>
        internal static string WLWPASettingsDZ {
            get {
                return ResourceManager.GetString("WLWPASettingsDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;128-bit key&quot;.
        /// </summary>
        internal static string WS128BitKeyDZ {
            get {
                return ResourceManager.GetString("WS128BitKeyDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;40-bit key&quot;.
        /// </summary>
        internal static string WS40BitKeyDZ {
            get {
                return ResourceManager.GetString("WS40BitKeyDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;The PSK passphrase must be between 8 to 63 characters&quot;.
        /// </summary>
        internal static string WS8to63charsMustBeDZ {
            get {
                return ResourceManager.GetString("WS8to63charsMustBeDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Antenna Diversity&quot;.
        /// </summary>
        internal static string WSAnthDiversDZ {
            get {
                return ResourceManager.GetString("WSAnthDiversDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Cipher:&quot;.
        /// </summary>
        internal static string WSCipherDZ {
            get {
                return ResourceManager.GetString("WSCipherDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Confirm passphrase:&quot;.
        /// </summary>
        internal static string WSConfirmPassPhraseDZ {
            get {
                return ResourceManager.GetString("WSConfirmPassPhraseDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Country of &amp;Operation Setting:&quot;.
        /// </summary>
        internal static string WSCountryDZ {
            get {
                return ResourceManager.GetString("WSCountryDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;EAP Mode&quot;.
        /// </summary>
        internal static string WSEAPModeDZ {
            get {
                return ResourceManager.GetString("WSEAPModeDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Internation Mode&quot;.
        /// </summary>
        internal static string WSInernationalModeDZ {
            get {
                return ResourceManager.GetString("WSInernationalModeDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Mask Key(s):&quot;.
        /// </summary>
        internal static string WSMaskKeysDZ {
            get {
                return ResourceManager.GetString("WSMaskKeysDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Passphrase:&quot;.
        /// </summary>
        internal static string WSPassPhraseDZ {
            get {
                return ResourceManager.GetString("WSPassPhraseDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Power Saving Mode&quot;.
        /// </summary>
        internal static string WSPowSavModeDZ {
            get {
                return ResourceManager.GetString("WSPowSavModeDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Profile Extension&quot;.
        /// </summary>
        internal static string WSProfileDZ {
            get {
                return ResourceManager.GetString("WSProfileDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;RD Freq. Band (10 Mbps)&quot;.
        /// </summary>
        internal static string WSRDFreqDZ {
            get {
                return ResourceManager.GetString("WSRDFreqDZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Returns a string like &quot;Transmission Power&quot;.
        /// </summary>
        internal static string WSTransmitPowerDZ {
            get {
                return ResourceManager.GetString("WSTransmitPowerDZ", resourceCulture);
            }
        }
    }
}
