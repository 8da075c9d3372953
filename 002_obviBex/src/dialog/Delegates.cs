using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using obviBex.APICommand.FontCommands;

namespace obviBex.dialog
{
    /// <summary>
    /// Delegate used by WDDIDialog
    /// <seealso cref="WDDIDialog.this.ShowMessage(string)"></seealso>
    /// </summary>
    /// <param name="message"></param>
    public delegate void DelegateShowMessage(string message);

    /// <summary>
    /// Delegate used by WDDIDialog
    /// <seealso cref="WDDIDialog.this.UpdateListView(string,string,string,string)"></seealso>
    /// </summary>
    /// <param name="type">printer status</param>
    /// <param name="ipAddress">ip address</param>
    /// <param name="macAddress">mac address</param>
    public delegate void DelegateUpdateListView(string type, string ipAddress, string macAddress);

    /// <summary>
    /// Delegate used by PrinterSetup
    /// <seealso cref="PrinterSetup.this.SetFromDownloadFontEntry(string,string,string,string,string)"></seealso>
    /// </summary>
    /// <param name="fontName">font file name</param>
    /// <param name="fontFile">file path</param>
    /// <param name="fileSize">file size</param>
    /// <param name="styleCode">style code</param>
    /// <param name="para">normalize parameter</param>
    public delegate void DelegateSetToDownloadFontEntry(string fontName, string fontFile, string fileSize, string styleCode, string para);

    /// <summary>
    /// Delegate used by FontMemory
    /// <seealso cref="FontMemory.this.UpdateDownloadedListView(FontMemory,string)"></seealso>
    /// </summary>
    /// <param name="fontMemory">font entry</param>
    /// <param name="message">status message</param>
    public delegate void DelegateUpdateDownloadedListView(FontMemory fontMemory, string message);

    /// <summary>
    /// Delegate used by FontMemory
    /// <seealso cref="FontMemory.this.CheckLogoFontExit(bool,FontMemory,string)"></seealso>
    /// <param name="logoExist">logo .bmp file is exiting in printer</param>
    /// <param name="fontMemory">logo file character is existing in printer</param>
    /// <param name="message">status message</param>
    /// </summary>
    public delegate void DelegateCheckLogoFontExist(bool logoExist, FontMemory fontMemory, string message);

    /// <summary>
    /// Delegate used by LogoDialog
    /// <seealso cref="LogoDialog.this.UpdateLogoInfo(FontMemory,string)"></seealso>
    /// </summary>
    /// <param name="fontMemory">logo file character is existing in printer</param>
    /// <param name="message">status message</param>
    public delegate void DelegateLogoInformation(FontMemory fontMemory, string message);

    /// <summary>
    /// Delegate used by LogoDialog
    /// <seealso cref="LogoDialog.this.CheckExistingLogo(bool,FontMemory,string)"></seealso>
    /// </summary>
    /// <param name="logoExist">logo .bmp file is exiting in printer</param>
    /// <param name="fontMemory">logo file character is existing in printer</param>
    /// <param name="message">status message</param>
    public delegate void DelegateCheckExitingLogo(bool logoExist, FontMemory fontMemory, string message);

    /// <summary>
    /// Delegate used by LogoDialog
    /// <seealso cref="LogoDialog.this.ClearAllLogo(bool,string)"></seealso>
    /// </summary> <param name="successful">flash rom operation</param>
    /// <param name="message">status message</param>
    public delegate void DelegateClearAll(bool successful, string message);

    /// <summary>
    /// Delegate used by LogoDialog
    /// <seealso cref="LogoDialog.this.ShowMessage(string)"></seealso>
    /// </summary>
    /// <param name="message">download status</param>
    public delegate void DelegateDownloadStatus(bool result, string message);

    /// <summary>
    /// Delegate used by FormatDialog
    /// <seealso cref="FormatDialog.this.UpdateFormatInfo(FontMemory,string)"></seealso>
    /// </summary>
    /// <param name="fontMemory">logo file character is existing in printer</param>
    /// <param name="message">status message</param>
    public delegate void DelegateFormatInformation(FontMemory fontMemory, string message);

    /// <summary>
    /// Delegate used by FormatDialog
    /// <seealso cref="FormatDialog.this.CheckExistingFormat(bool,FontMemory,string)"></seealso>
    /// </summary>
    /// <param name="logoExist">logo .frm file is exiting in printer</param>
    /// <param name="fontMemory">logo file character is existing in printer</param>
    /// <param name="message">status message</param>
    public delegate void DelegateCheckExitingFormat(bool logoExist, FontMemory fontMemory, string message);

    /// <summary>
    /// Delegate used by FormatDialog
    /// <seealso cref="FormatDialog.this.ClearAllFormat(bool,string)"></seealso>
    /// </summary>
    /// <param name="successful">flash rom operation</param>
    /// <param name="message">status message</param>
    public delegate void DelegateClearAllFormat(bool successful, string message);

    /// <summary>
    /// Delegate used by WDDIDialog
    /// <seealso cref="WDDIDialog.this.SetSelectedCharacter(int,int)"/>
    /// </summary>
    /// <param name="start">first text in the list view to be selected</param>
    /// <param name="end">last text in the list view to be selected</param>
    public delegate void DelegateSetSelectedCharacter(int start, int end);

    /// <summary>
    /// Delegate used by UpdateTTFDialog
    /// <seealso cref="UpdateTTFDialog.this.SetMBFontEntry(string,string,string,string,string,string,SortedDictionary<int,List<Point>>,float,bool,bool)"/>
    /// </summary>
    /// <param name="fontId">font id value</param>
    /// <param name="fontName">font file name</param>
    /// <param name="fontFile">font file path</param>
    /// <param name="fontSize">font size in point</param>
    /// <param name="fontCharacters">number of characters in the file, string representation R%d</param>
    /// <param name="fontStyle">encoded font style, string representation</param>
    /// <param name="SelUniChars">text selected to be download, in unicode hex</param>
    /// <param name="sizePt">float representation of point size</param>
    /// <param name="bold">boolean representation of encoded font style</param>
    /// <param name="italic">boolean representation of encoded font style</param>
    public delegate void DelegateSetMBFontEntry(string fontId, string fontName, string fontFile, string fontSize,
        string fontCharacters, string fontStyle, SortedDictionary<int, List<Point>> SelUniChars, float sizePt, bool bold, bool italic);

    /// <summary>
    /// Delegate used by WDDIDialog
    /// <seealso cref="WDDIDialog.this.UpdateButtonText(string)"/>
    /// </summary>
    /// <param name="text">control text</param>
    public delegate void DelegateUpdateButton(string text);

    /// <summary>
    /// Delegate used by WDDIDialog
    /// <seealso cref="WDDIDialog.this.UpdateStatus(string)"/>
    /// </summary>
    /// <param name="status">status string line to update status</param>
    public delegate void DelegateUpdateStatus(string status);

    /// <summary>
    /// Delegate used by UpdateTTFDialog
    /// <seealso cref="UpdateTTFDialog.this.DownloadStatus(string)"/>
    /// </summary>
    /// <param name="status">status string line to update status</param>
    public delegate void DelegateFormatDownloadStatus(string status);

    /// <summary>
    /// Delegate used by UpdateTTFDialog
    /// <seealso cref="UpdateTTFDialog.this.UpdateIntMemSpace(FreeMemoryDict)"/>
    /// </summary>
    /// <param name="memDict">status of SRAM memory</param>
    public delegate void DelegateUpdateIntMemSpace(FreeMemoryDict memDict);

    /// <summary>
    /// Delegate used by UpdateTTFDialog
    /// <seealso cref="UpdateTTFDialog.this.ChangeCursor(Cursor)"/>
    /// </summary>
    /// <param name="cursor">Cursor Object</param>
    public delegate void DelegateChangeCursor(Cursor cursor);

    /// <summary>
    /// Delegate used by TestCompatibilityLabelTest
    /// <see cref="TestCompatibilityLabelTest.this.UpdateMessage(String)"/>
    /// </summary>
    /// <param name="message"></param>
    public delegate void DelegateUpdateMessage(String message);

    /// <summary>
    /// Callback for switching the add button on or off. Like the other dialog delegates it carries
    /// one value across to the screen, so whoever holds it passes only the flag and the dialog
    /// decides what the button shows.
    /// </summary>
    public delegate void DelegateUpdateAddButton(Boolean flag);

	/// <summary>
	/// Printer status from SNMP service data point.
	/// not intented to use outside the DLL
	/// </summary>
	public enum PrinterStatus
	{
		/// <summary>
		/// Numbering starts at 1 because the values are matched against the integer the printer
		/// reports through SNMP. Reordering or inserting members shifts every value after it and
		/// breaks the match.
		/// </summary>
		Other = 1,
		/// <summary>
		/// Each later member takes the previous value plus one, so this list runs 1 to 7 with
		/// Offline as 7. A reported number outside that range has no named member and stays a bare
		/// integer after the cast.
		/// </summary>
		Unknown,
		Idle,
		Printing,
        /// <summary>
        /// Warmup sits between Printing and Stopped, and its place fixes the numbers of the members
        /// after it. Stopped is 6 and Offline is 7 only because Warmup is 5.
        /// </summary>
        Warmup,
		Stopped,
		Offline
	}
}
