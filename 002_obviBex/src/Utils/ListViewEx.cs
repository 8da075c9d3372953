using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace obviBex.Utils.ListViewEmbeddedControls
{
    /// <summary>
    /// A ListView in Details view that hosts controls (progress bars, check boxes) in its cells.
    /// Each control follows its item, so moving or removing other rows keeps it on the right row;
    /// the row number asked for in GetEmbeddedControl is the item's current index.
    /// </summary>
    public class ListViewEx : ListView
    {
        private const int WM_PAINT = 0x000F;

        private class EmbeddedControl
        {
            public Control Control;
            public int Column;
            public ListViewItem Item;
        }

        private List<EmbeddedControl> embeddedControls = new List<EmbeddedControl>();

        public ListViewEx()
        {
            this.FullRowSelect = true;
        }

        public void AddEmbeddedControl(Control c, int col, int row)
        {
            if (c == null)
                throw new ArgumentNullException("c");
            if (col >= Columns.Count || row >= Items.Count)
                throw new ArgumentOutOfRangeException();

            EmbeddedControl ec = new EmbeddedControl();
            ec.Control = c;
            ec.Column = col;
            ec.Item = Items[row];
            embeddedControls.Add(ec);

            c.Click += new EventHandler(embeddedControl_Click);
            this.Controls.Add(c);
            // The list's own drawing surface was added first; the cell control goes on top of it.
            c.BringToFront();
            PositionControls();
        }

        public void RemoveEmbeddedControl(Control c)
        {
            for (int i = 0; i < embeddedControls.Count; i++)
            {
                if (embeddedControls[i].Control == c)
                {
                    c.Click -= new EventHandler(embeddedControl_Click);
                    this.Controls.Remove(c);
                    embeddedControls.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// The control in column col of the item now at index row, or null.
        /// </summary>
        public Control GetEmbeddedControl(int col, int row)
        {
            foreach (EmbeddedControl ec in embeddedControls)
            {
                if (ec.Column == col && ec.Item.ListView == this && ec.Item.Index == row)
                    return ec.Control;
            }
            return null;
        }

        private void embeddedControl_Click(object sender, EventArgs e)
        {
            // Clicking a hosted control selects its row, as a click on the cell would.
            foreach (EmbeddedControl ec in embeddedControls)
            {
                if (ec.Control == sender && ec.Item.ListView == this)
                {
                    this.SelectedItems.Clear();
                    ec.Item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Puts every hosted control over its cell, and hides those whose item is gone or
        /// scrolled out of sight.
        /// </summary>
        private void PositionControls()
        {
            foreach (EmbeddedControl ec in embeddedControls)
            {
                if (this.View != View.Details || ec.Item.ListView != this || ec.Column >= Columns.Count)
                {
                    ec.Control.Visible = false;
                    continue;
                }

                Rectangle row = ec.Item.GetBounds(ItemBoundsPortion.Entire);
                int left = row.Left;
                for (int i = 0; i < ec.Column; i++)
                    left += Columns[i].Width;
                Rectangle cell = new Rectangle(left, row.Top, Columns[ec.Column].Width, row.Height);

                if (cell.Bottom <= 0 || cell.Top >= this.ClientSize.Height)
                {
                    ec.Control.Visible = false;
                    continue;
                }

                ec.Control.Bounds = new Rectangle(cell.Left + 1, cell.Top + 1, cell.Width - 2, cell.Height - 2);
                ec.Control.Visible = true;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PAINT)
                PositionControls();
            base.WndProc(ref m);
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            PositionControls();
        }

        // Mono's list paints on an inner control, so the list itself sees few WM_PAINTs; adding,
        // removing and resizing rows and columns all lay it out.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            PositionControls();
        }
    }
}
