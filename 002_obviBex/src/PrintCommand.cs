using System;
using System.Windows.Forms;

namespace obviBex
{
    public class PrintCommand : Form
    {
        public PrintCommand(ObviBexer printer)
        {
        }
    }
}
