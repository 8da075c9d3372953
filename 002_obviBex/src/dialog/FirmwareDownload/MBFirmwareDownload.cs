using System;
using System.Windows.Forms;
namespace obviBex.dialog.FirmwareDownload
{
    public class MBFirmwareDownload : Form
    {
        public MBFirmwareDownload(ObviBexer printer, Main parent) { }
    }
}
