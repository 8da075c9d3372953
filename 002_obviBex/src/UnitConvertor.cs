using System;
using System.Windows.Forms;

namespace obviBex
{
    public class UnitConvertor : Form
    {
        public UnitConvertor()
        {
        }
    }
}
