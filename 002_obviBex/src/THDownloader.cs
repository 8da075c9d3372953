using System;
using System.Windows.Forms;

namespace obviBex
{
    public class THDownloader : Form
    {
        public THDownloader(ObviBexer printer, Main parent)
        {
        }
    }
}
