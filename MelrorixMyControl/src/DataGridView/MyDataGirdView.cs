using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Data grid of the program's lists. SetFilter(true) gives every column a header filter
    /// button (MyDataGridViewAutoFilterColumnHeaderCell); pressing that button raises
    /// FilterClicked with the column (and the point within the header) instead of sorting.
    /// </summary>
    public class MyDataGirdView : DataGridView
    {
        public delegate void FilterClickedEventHandler(object sender, DataGridViewCellMouseEventArgs e);

        public event FilterClickedEventHandler FilterClicked;

        private bool filterPressed;

        public MyDataGirdView()
        {
            DoubleBuffered = true;
            BackgroundColor = Color.White;
            GridColor = Color.FromArgb(208, 215, 229);
        }

        /// <summary>
        /// Shows (true) or hides (false) the filter buttons in the column headers; with
        /// filteredColumns, the buttons of the columns named there are drawn filled, the others not.
        /// </summary>
        public void SetFilter(bool enabled, ICollection<string> filteredColumns = null)
        {
            foreach (DataGridViewColumn column in Columns)
            {
                MyDataGridViewAutoFilterColumnHeaderCell cell = column.HeaderCell as MyDataGridViewAutoFilterColumnHeaderCell;
                if (cell == null)
                {
                    if (!enabled)
                        continue;
                    cell = new MyDataGridViewAutoFilterColumnHeaderCell(column.HeaderCell);
                    column.HeaderCell = cell;
                }
                cell.FilterEnabled = enabled;
                if (filteredColumns != null)
                    cell.Filtered = filteredColumns.Contains(column.Name);
            }
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            filterPressed = false;
            if (e.Button == MouseButtons.Left)
            {
                HitTestInfo hit = HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.ColumnHeader && hit.ColumnIndex >= 0)
                {
                    MyDataGridViewAutoFilterColumnHeaderCell cell = Columns[hit.ColumnIndex].HeaderCell as MyDataGridViewAutoFilterColumnHeaderCell;
                    Rectangle bounds = GetCellDisplayRectangle(hit.ColumnIndex, -1, false);
                    Point inCell = new Point(e.X - bounds.X, e.Y - bounds.Y);
                    if (cell != null && cell.FilterEnabled && cell.FilterButtonBounds(bounds.Size).Contains(inCell))
                    {
                        filterPressed = true;
                        if (FilterClicked != null)
                            FilterClicked(this, new DataGridViewCellMouseEventArgs(hit.ColumnIndex, -1, inCell.X, inCell.Y, e));
                        return;
                    }
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>Mono still reports a filter button's press as a header click: it opens the filter and doesn't sort.</summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (!filterPressed)
                base.OnColumnHeaderMouseClick(e);
        }
    }
}
