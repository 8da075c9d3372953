using System;
using System.Windows.Forms;
using obviBex.dialog;

namespace obviBex
{
    public class GraphicsDownload : Form
    {
        public DelegateCheckExitingLogo m_DelegateCheckExitingLogo;
        public DelegateClearAll m_DelegateClearAll;

        public GraphicsDownload(Main parent)
        {
        }

        public void DownloadStart(bool writeToFile)
        {
        }
    }
}
