using System;
using System.Windows.Forms;

namespace obviBex.dialog
{
    public class FormatDownload : Form
    {
        public DelegateFormatDownloadStatus m_DelegateFormatDownloadStatus;

        public FormatDownload(ObviBexer printer)
        {
        }
    }
}
