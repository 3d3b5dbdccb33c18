using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>Text column of the program's grids.</summary>
    public class MyDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    /// <summary>Drop-down column of the program's grids.</summary>
    public class MyDataGridViewDropDownColumn : DataGridViewComboBoxColumn
    {
        public MyDataGridViewDropDownColumn()
        {
            DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            FlatStyle = FlatStyle.Flat;
        }
    }

    /// <summary>Check box column of the program's grids.</summary>
    public class MyDataGridViewColumnCheckBox : DataGridViewCheckBoxColumn
    {
    }

    /// <summary>
    /// Text column whose cells can show the column's Image at the right of the text (an edit or
    /// tip icon); each cell shows it while its ShowImage is set. ImageLocation is where a new
    /// cell's image starts before it is first drawn.
    /// </summary>
    public class MyDataGridViewTextAndImageColumn : DataGridViewColumn
    {
        public MyDataGridViewTextAndImageColumn()
            : base(new MyDataGridViewTextAndImageCell())
        {
        }

        public Image Image { get; set; }

        public Point ImageLocation { get; set; }
    }

    /// <summary>
    /// Column whose cells are edited with a drop-down list and show the column's Image (a drop-down
    /// sign) at the right while ShowImage is set.
    /// </summary>
    public class MyDataGridViewImageDropDownColumn : DataGridViewColumn
    {
        public MyDataGridViewImageDropDownColumn()
            : base(new MyDataGridViewImageDropDownCell())
        {
        }

        public Image Image { get; set; }

        public Point ImageLocation { get; set; }
    }

    /// <summary>Draws a cell image at the right of a cell and records where it went.</summary>
    internal static class CellImagePainter
    {
        /// <summary>Paints image at the right of cellBounds and returns its location.</summary>
        public static Point Paint(Graphics graphics, Rectangle cellBounds, Image image)
        {
            Point location = new Point(cellBounds.Right - image.Width - 3, cellBounds.Top + (cellBounds.Height - image.Height) / 2);
            graphics.DrawImage(image, location.X, location.Y, image.Width, image.Height);
            return location;
        }
    }

    /// <summary>
    /// Cell of a MyDataGridViewTextAndImageColumn: text, and the column's image while ShowImage is
    /// set. Image is that image while shown (else null); ImageLocation is where it was last drawn,
    /// in grid coordinates, so callers can tell a click on it. Edited with a MyTextBox.
    /// </summary>
    public class MyDataGridViewTextAndImageCell : DataGridViewTextBoxCell
    {
        private Point imageLocation;
        private bool locationSet;

        /// <summary>Text box that edits a MyDataGridViewTextAndImageCell.</summary>
        public class DataGridViewMyTextAndImageEditingControl : MyTextBox, IDataGridViewEditingControl
        {
            private bool valueChanged;

            public DataGridViewMyTextAndImageEditingControl()
            {
                BorderStyle = BorderStyle.None;
                BackColorEnter = Color.Empty;
            }

            public DataGridView EditingControlDataGridView { get; set; }
            public int EditingControlRowIndex { get; set; }

            public object EditingControlFormattedValue
            {
                get { return Text; }
                set { Text = value as string ?? string.Empty; }
            }

            public bool EditingControlValueChanged
            {
                get { return valueChanged; }
                set { valueChanged = value; }
            }

            public Cursor EditingPanelCursor { get { return Cursors.IBeam; } }
            public bool RepositionEditingControlOnValueChange { get { return false; } }

            public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
            {
                Font = style.Font;
                ForeColor = style.ForeColor;
                BackColor = style.BackColor;
            }

            public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.Home:
                    case Keys.End:
                    case Keys.Delete:
                        return true;
                    default:
                        return !dataGridViewWantsInputKey;
                }
            }

            public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
            {
                return Text;
            }

            public void PrepareEditingControlForEdit(bool selectAll)
            {
                if (selectAll) SelectAll();
                else SelectionStart = Text.Length;
            }

            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                valueChanged = true;
                if (EditingControlDataGridView != null)
                    EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }

        public bool ShowImage { get; set; }

        private MyDataGridViewTextAndImageColumn Column
        {
            get { return OwningColumn as MyDataGridViewTextAndImageColumn; }
        }

        /// <summary>The image shown in the cell, null while it is hidden.</summary>
        public Image Image
        {
            get { return ShowImage && Column != null ? Column.Image : null; }
        }

        public Point ImageLocation
        {
            get { return locationSet || Column == null ? imageLocation : Column.ImageLocation; }
        }

        public override Type EditType
        {
            get { return typeof(DataGridViewMyTextAndImageEditingControl); }
        }

        public override object Clone()
        {
            MyDataGridViewTextAndImageCell cell = (MyDataGridViewTextAndImageCell)base.Clone();
            cell.ShowImage = ShowImage;
            return cell;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base set-up puts the editor on the grid; Mono's text box cell would put its own
            // plain editor in place of this one, so there the grid's own placing is left to stand.
            if (Type.GetType("Mono.Runtime") == null)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            MyTextBox box = DataGridView.EditingControl as MyTextBox;
            if (box != null)
                box.Text = initialFormattedValue as string ?? string.Empty;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            Image image = Image;
            if (image != null)
                cellStyle.Padding = new Padding(cellStyle.Padding.Left, cellStyle.Padding.Top, image.Width + 4, cellStyle.Padding.Bottom);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
            if (image != null)
            {
                imageLocation = CellImagePainter.Paint(graphics, cellBounds, image);
                locationSet = true;
            }
        }
    }

    /// <summary>
    /// Drop-down list that edits a MyDataGridViewImageDropDownCell; it draws its items' text itself,
    /// as Mono's own drawing leaves the list blank at the grid's fonts.
    /// </summary>
    public class DataGridViewMyImageDropDownEditingControl : DataGridViewComboBoxEditingControl
    {
        public DataGridViewMyImageDropDownEditingControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// Cell of a MyDataGridViewImageDropDownColumn: shows its text and, while ShowImage is set, the
    /// column's drop-down image; edited with a DataGridViewMyImageDropDownEditingControl whose
    /// items the grid's owner fills. Image is always the column's image; ImageLocation is where it
    /// was last drawn, in grid coordinates.
    /// </summary>
    public class MyDataGridViewImageDropDownCell : DataGridViewTextBoxCell
    {
        private Point imageLocation;
        private bool locationSet;

        public bool ShowImage { get; set; }

        private MyDataGridViewImageDropDownColumn Column
        {
            get { return OwningColumn as MyDataGridViewImageDropDownColumn; }
        }

        public Image Image
        {
            get { return Column != null ? Column.Image : null; }
        }

        public Point ImageLocation
        {
            get { return locationSet || Column == null ? imageLocation : Column.ImageLocation; }
        }

        public override Type EditType
        {
            get { return typeof(DataGridViewMyImageDropDownEditingControl); }
        }

        public override object Clone()
        {
            MyDataGridViewImageDropDownCell cell = (MyDataGridViewImageDropDownCell)base.Clone();
            cell.ShowImage = ShowImage;
            return cell;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            ComboBox comboBox = DataGridView.EditingControl as ComboBox;
            if (comboBox != null)
            {
                comboBox.Font = dataGridViewCellStyle.Font;
                comboBox.Text = initialFormattedValue as string ?? string.Empty;
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
            Image image = Image;
            if (ShowImage && image != null)
            {
                imageLocation = CellImagePainter.Paint(graphics, cellBounds, image);
                locationSet = true;
            }
        }
    }
}

namespace Melrorix.MyControl.MyControl.DataGridView
{
    /// <summary>Image column of the program's grids; an empty cell draws nothing instead of a red cross.</summary>
    public class MyDataGridViewImageColumn : System.Windows.Forms.DataGridViewImageColumn
    {
        public MyDataGridViewImageColumn()
        {
            DefaultCellStyle.NullValue = null;
        }
    }
}
