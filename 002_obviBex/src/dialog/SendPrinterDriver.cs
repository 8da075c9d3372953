using System;
using System.Windows.Forms;

namespace obviBex.dialog
{
    public class SendPrinterDriver : Form
    {
        public SendPrinterDriver()
        {
        }
    }
}
