/*
 * Header cell that paints the normal header and then a check-box glyph centred over it, ticked or
 * not from allChecked. A mouse click anywhere on the header flips the flag and redraws the cell.
 * It then hands the new state to OnCheckBoxClicked handlers before the base click handling runs.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Column header holding a "select all" check box. A click on the header ticks or clears the
    /// box and raises OnCheckBoxClicked with the new state; setting AllChecked only redraws it.
    /// </summary>
    public class MyDataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        public delegate void CheckBoxClickedHandler(bool state);

        public event CheckBoxClickedHandler OnCheckBoxClicked;

        private bool allChecked;

        public bool AllChecked
        {
            get { return allChecked; }
            set
            {
                allChecked = value;
                // A cell not yet attached to a grid, or not yet given a column, only stores the
                // value; it is drawn once it is attached.
                if (DataGridView != null && ColumnIndex >= 0)
                    DataGridView.InvalidateCell(this);
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);
            // The unchecked glyph size is used to centre the box. For example, a 13×13 glyph in a
            // 100×24 cell lands 43 pixels from the left and 5 from the top.
            Size box = CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal);
            Point location = new Point(cellBounds.Left + (cellBounds.Width - box.Width) / 2, cellBounds.Top + (cellBounds.Height - box.Height) / 2);
            CheckBoxRenderer.DrawCheckBox(graphics, location, allChecked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // The flag is flipped through the property, so the cell repaints, and before the
            // event, so handlers receive the new state rather than the old one.
            AllChecked = !allChecked;
            if (OnCheckBoxClicked != null)
                OnCheckBoxClicked(allChecked);
            base.OnMouseClick(e);
        }
    }
}
