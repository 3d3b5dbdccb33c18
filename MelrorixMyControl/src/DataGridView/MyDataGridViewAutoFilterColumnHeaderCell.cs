using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Column header with a filter button at its right edge (while FilterEnabled); the button is
    /// drawn filled while the column is Filtered. ShowFilterPopupWindow opens a filter form as a
    /// drop-down under the header.
    /// </summary>
    public class MyDataGridViewAutoFilterColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        private const int ButtonWidth = 14;
        private bool filtered;

        public MyDataGridViewAutoFilterColumnHeaderCell()
        {
        }

        internal MyDataGridViewAutoFilterColumnHeaderCell(DataGridViewColumnHeaderCell old)
        {
            Value = old.Value;
            ToolTipText = old.ToolTipText;
            ContextMenuStrip = old.ContextMenuStrip;
            Style = old.Style;
        }

        internal bool FilterEnabled { get; set; }

        /// <summary>Whether a filter is set on the column; drawn as a filled button.</summary>
        public bool Filtered
        {
            get { return filtered; }
            set
            {
                filtered = value;
                if (DataGridView != null && ColumnIndex >= 0)
                    DataGridView.InvalidateCell(this);
            }
        }

        /// <summary>Where the filter button lies in a header cell of the given size.</summary>
        internal Rectangle FilterButtonBounds(Size cellSize)
        {
            int height = System.Math.Min(16, cellSize.Height - 4);
            return new Rectangle(cellSize.Width - ButtonWidth - 3, (cellSize.Height - height) / 2, ButtonWidth, height);
        }

        public override object Clone()
        {
            MyDataGridViewAutoFilterColumnHeaderCell cell = (MyDataGridViewAutoFilterColumnHeaderCell)base.Clone();
            cell.FilterEnabled = FilterEnabled;
            cell.filtered = filtered;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);
            if (!FilterEnabled)
                return;
            Rectangle button = FilterButtonBounds(cellBounds.Size);
            button.Offset(cellBounds.Location);
            using (SolidBrush back = new SolidBrush(filtered ? Color.FromArgb(51, 139, 210) : Color.FromArgb(242, 250, 253)))
                graphics.FillRectangle(back, button);
            using (Pen pen = new Pen(Color.FromArgb(166, 192, 209)))
                graphics.DrawRectangle(pen, button);
            int cx = button.Left + button.Width / 2, cy = button.Top + button.Height / 2;
            using (SolidBrush arrow = new SolidBrush(filtered ? Color.White : Color.FromArgb(96, 146, 179)))
                graphics.FillPolygon(arrow, new[] { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) });
        }

        /// <summary>Opens form as a drop-down under this header; the form closes it through its Popup.</summary>
        public void ShowFilterPopupWindow(FilterPopupForm form)
        {
            ToolStripDropDown dropDown = new ToolStripDropDown();
            // Scales the form to the drop-down's font now, as it will be shown, so the sizes below hold.
            form.Font = dropDown.Font;
            ToolStripControlHost host = new ToolStripControlHost(form);
            host.AutoSize = false;
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.Size = form.Size;
            dropDown.AutoSize = false;
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(host);
            dropDown.Size = form.Size;
            dropDown.Closed += (s, e) => dropDown.Dispose();
            form.Popup = dropDown;
            Rectangle header = DataGridView.GetCellDisplayRectangle(ColumnIndex, -1, false);
            dropDown.Show(DataGridView, new Point(header.Left, header.Bottom));
        }
    }
}
