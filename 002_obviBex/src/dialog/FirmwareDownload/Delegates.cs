/*
 * Declares the callback signatures of the firmware download namespace; apart from the message-box
 * one, each takes a single string, int or bool and returns nothing.
 */
namespace obviBex.dialog.FirmwareDownload
{
    /// <summary>
    /// Matches MessageBox.Show(text, caption, buttons, icon), so a handler can forward all four
    /// arguments and return its DialogResult.
    /// </summary>
    public delegate System.Windows.Forms.DialogResult ShowMessageBoxCallback(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icons);
    public delegate void DelegateUpdateDownloadStatus(string filename);
    public delegate void DelegateFirmwareChecking(string comparison);
    public delegate void DelegateUpdateByteInfo(int info);
    public delegate void DelegateUpdateNextFile(bool flag);
    public delegate void DelegateUpdateStatusList(string data);
    public delegate void DelegateUpdateFWDownloadStatus(bool flag);
}
