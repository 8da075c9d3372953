using System;
using System.Windows.Forms;

namespace obviBex
{
    public class TechnicalSupport : Form
    {
        public TechnicalSupport()
        {
        }
    }
}
