/*
 * Keeps a list of controls tied to (column, row) cells and adds each to the list view's own
 * Controls. PlaceControls recomputes every control's bounds after an add, a column width change, a
 * resize and each WM_PAINT the list handles, so scrolling, which repaints, moves them too. It
 * builds a cell rectangle from the item's bounds plus the widths of the earlier columns. It then
 * trims that rectangle to the control's size according to its Dock. Controls whose row or column
 * no longer exists are hidden but kept, so they show again if the list grows back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Details list view that can hold controls in its cells (AddEmbeddedControl); the controls
    /// follow their cells when the list is scrolled, resized or a column changes width.
    /// </summary>
    public class ListViewEx : ListView
    {
        /// <summary>
        /// Window message number of a paint; repositioning after each one lets the controls track
        /// scrolling.
        /// </summary>
        private const int WM_PAINT = 0x000F;

        private class EmbeddedControl
        {
            public Control Control;
            public int Column;
            public int Row;
            public DockStyle Dock;
        }

        private readonly List<EmbeddedControl> embedded = new List<EmbeddedControl>();

        /// <summary>Places control in the cell at column col of row row.</summary>
        public void AddEmbeddedControl(Control control, int col, int row, DockStyle dock)
        {
            // A cell holds one control: the one a refilled list adds takes the place of the old one.
            EmbeddedControl old = embedded.Find(x => x.Column == col && x.Row == row);
            // The replaced control is removed and disposed here, so a caller must not reuse a
            // control it has already placed in that cell.
            if (old != null)
            {
                embedded.Remove(old);
                Controls.Remove(old.Control);
                old.Control.Dispose();
            }
            embedded.Add(new EmbeddedControl { Control = control, Column = col, Row = row, Dock = dock });
            Controls.Add(control);
            PlaceControls();
        }

        private void PlaceControls()
        {
            foreach (EmbeddedControl ec in embedded)
            {
                if (ec.Row >= Items.Count || ec.Column >= Columns.Count)
                {
                    ec.Control.Visible = false;
                    continue;
                }
                // The item's bounds give the row's top, its height and its left edge, including
                // any horizontal scroll. For example, with columns 80 and 120 wide and the item's
                // left at -30 after scrolling, column 2 starts at -30+80+120 = 170.
                Rectangle cell = Items[ec.Row].Bounds;
                int left = cell.Left;
                for (int i = 0; i < ec.Column; i++)
                    left += Columns[i].Width;
                cell = new Rectangle(left, cell.Top, Columns[ec.Column].Width, cell.Height);
                // Fill, and any style not listed, keep the whole cell. Left keeps the left edge at
                // most as wide as the control, and Right right-aligns it: a 50-wide control in a
                // 120-wide cell starts 70 in. Top, Bottom and None shrink both sides at the
                // top-left corner.
                switch (ec.Dock)
                {
                    case DockStyle.Left:
                        cell.Width = Math.Min(ec.Control.Width, cell.Width);
                        break;
                    case DockStyle.Right:
                        cell.X = cell.Right - Math.Min(ec.Control.Width, cell.Width);
                        cell.Width = Math.Min(ec.Control.Width, cell.Width);
                        break;
                    case DockStyle.Top:
                    case DockStyle.Bottom:
                    case DockStyle.None:
                        cell.Size = new Size(Math.Min(ec.Control.Width, cell.Width), Math.Min(ec.Control.Height, cell.Height));
                        break;
                }
                ec.Control.Bounds = cell;
                // The control stays visible only while some of it lies vertically within the
                // client area; rows scrolled off either edge hide their controls.
                ec.Control.Visible = cell.Bottom > 0 && cell.Top < ClientSize.Height;
            }
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            PlaceControls();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceControls();
        }

        protected override void WndProc(ref Message m)
        {
            // The base paint runs first, so the controls are placed against the list as just
            // drawn.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
                PlaceControls();
        }
    }
}
