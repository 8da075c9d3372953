using System;
using System.Windows.Forms;

namespace obviBex
{
    public class GraphicsConversion : Form
    {
        public GraphicsConversion()
        {
        }
    }
}
