using System;
using System.Windows.Forms;

namespace obviBex.dialog
{
    public class MemorySlotInfo : Form
    {
        public MemorySlotInfo(ObviBexer printer)
        {
        }
    }
}
