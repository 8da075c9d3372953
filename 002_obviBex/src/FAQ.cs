using System;
using System.Windows.Forms;

namespace obviBex
{
    public class FAQ : Form
    {
        public FAQ()
        {
        }
    }
}
