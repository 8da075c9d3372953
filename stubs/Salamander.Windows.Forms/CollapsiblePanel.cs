// Stands in for the outside library Salamander.Windows.Forms (Collapsible Panel Bar): a panel with
// a gradient title bar that collapses to its title and expands again when the title is clicked.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Salamander.Windows.Forms
{
    public enum PanelState
    {
        Expanded,
        Collapsed
    }

    public class PanelEventArgs : EventArgs
    {
    }

    public delegate void PanelStateChangedEventHandler(object sender, PanelEventArgs e);

    public class CollapsiblePanel : Panel
    {
        private const int TitleHeight = 24;

        private PanelState panelState = PanelState.Expanded;
        private int expandedHeight;
        private string titleText = "";
        private Font titleFont = new Font("Tahoma", 9F, FontStyle.Bold);
        private Color titleFontColour = Color.Navy;
        private Color startColour = Color.White;
        private Color endColour = Color.FromArgb(199, 212, 247);
        private Image image;

        // Raised after PanelState has changed.
        public event PanelStateChangedEventHandler PanelStateChanged;

        public CollapsiblePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public PanelState PanelState
        {
            get { return panelState; }
            set
            {
                if (panelState == value) return;
                if (value == PanelState.Collapsed)
                {
                    expandedHeight = Height;
                    panelState = value;
                    Height = TitleHeight;
                }
                else
                {
                    panelState = value;
                    Height = expandedHeight;
                }
                Invalidate();
                if (PanelStateChanged != null) PanelStateChanged(this, new PanelEventArgs());
            }
        }

        public string TitleText
        {
            get { return titleText; }
            set { titleText = value ?? ""; Invalidate(); }
        }

        public Font TitleFont
        {
            get { return titleFont; }
            set { titleFont = value; Invalidate(); }
        }

        public Color TitleFontColour
        {
            get { return titleFontColour; }
            set { titleFontColour = value; Invalidate(); }
        }

        public Color StartColour
        {
            get { return startColour; }
            set { startColour = value; Invalidate(); }
        }

        public Color EndColour
        {
            get { return endColour; }
            set { endColour = value; Invalidate(); }
        }

        // Drawn at the left of the title bar; null for none.
        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        // While collapsed, a new height is kept for the next expand and the panel stays title-high.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (panelState == PanelState.Collapsed && (specified & BoundsSpecified.Height) != 0 && height != TitleHeight)
            {
                expandedHeight = height;
                height = TitleHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Y < TitleHeight)
                PanelState = panelState == PanelState.Expanded ? PanelState.Collapsed : PanelState.Expanded;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width <= 0) return;
            Graphics g = e.Graphics;
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            using (LinearGradientBrush brush = new LinearGradientBrush(title, startColour, endColour, LinearGradientMode.Horizontal))
                g.FillRectangle(brush, title);

            int textX = 6;
            if (image != null)
            {
                g.DrawImage(image, 4, (TitleHeight - 16) / 2, 16, 16);
                textX = 24;
            }
            TextRenderer.DrawText(g, titleText, titleFont, new Rectangle(textX, 0, Width - textX - 24, TitleHeight),
                titleFontColour, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);

            // Chevron at the right: pointing up while expanded, down while collapsed.
            int cx = Width - 14, cy = TitleHeight / 2;
            int d = panelState == PanelState.Expanded ? -1 : 1;
            using (Pen pen = new Pen(titleFontColour, 2))
                g.DrawLines(pen, new[] { new Point(cx - 4, cy - 2 * d), new Point(cx, cy + 2 * d), new Point(cx + 4, cy - 2 * d) });
        }
    }
}
