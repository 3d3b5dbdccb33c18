/*
 * A flat button that does all its own painting, without calling the base OnPaint. OnMouseEnter and
 * OnMouseLeave record the pointer in State and call Invalidate, so OnPaint runs again and fills
 * the client area with the colour for that state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Setup1.MyControl
{
    /// <summary>
    /// 平面按钮：底色BackGroundColor，边框BorderColor，鼠标移上时底色MouseOverColor
    /// </summary>
    public class MyButton : Button
    {
        public Color BackGroundColor { get; set; }
        public Color BorderColor { get; set; }
        public Color MouseOverColor { get; set; }
        public MyButtonState State { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            State = MyButtonState.MouseOver;
            base.OnMouseEnter(e);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            State = MyButtonState.MouseLeave;
            base.OnMouseLeave(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A disabled button ignores State. It gets the system control colour and grey text, so
            // no hover colour ever shows on it.
            Color back = !Enabled ? SystemColors.Control : State == MyButtonState.MouseOver ? MouseOverColor : BackGroundColor;
            using (SolidBrush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            // Width - 1 and Height - 1 keep the right and bottom edges of the border inside the
            // client area.
            using (Pen pen = new Pen(BorderColor))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
