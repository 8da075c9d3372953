// Stands in for the outside library Salamander.Windows.Forms (Collapsible Panel Bar): a scrolling
// container that stacks its CollapsiblePanel children vertically.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Salamander.Windows.Forms
{
    public class CollapsiblePanelBar : Panel, ISupportInitialize
    {
        private int border = 8;
        private int spacing = 8;
        private bool initialising;
        private bool arranging;

        public CollapsiblePanelBar()
        {
            AutoScroll = true;
        }

        // Gap between the bar's edges and the panels.
        public int Border
        {
            get { return border; }
            set { border = value; PerformLayout(); }
        }

        // Gap between two panels.
        public int Spacing
        {
            get { return spacing; }
            set { spacing = value; PerformLayout(); }
        }

        public void BeginInit()
        {
            initialising = true;
        }

        public void EndInit()
        {
            initialising = false;
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.SizeChanged += OnPanelChanged;
            e.Control.VisibleChanged += OnPanelChanged;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            e.Control.SizeChanged -= OnPanelChanged;
            e.Control.VisibleChanged -= OnPanelChanged;
        }

        private void OnPanelChanged(object sender, EventArgs e)
        {
            PerformLayout();
        }

        // The panel added last is on top (designer order), each next one below it.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (initialising || arranging)
            {
                base.OnLayout(levent);
                return;
            }
            arranging = true;
            try
            {
                int y = border + AutoScrollPosition.Y;
                int width = ClientSize.Width - 2 * border;
                for (int i = Controls.Count - 1; i >= 0; i--)
                {
                    Control c = Controls[i];
                    if (!c.Visible) continue;
                    c.SetBounds(border + AutoScrollPosition.X, y, width > 0 ? width : c.Width, c.Height);
                    y += c.Height + spacing;
                }
            }
            finally
            {
                arranging = false;
            }
            base.OnLayout(levent);
        }
    }
}
