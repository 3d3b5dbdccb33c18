/*
 * Draws its own frame over the stock drop-down list. WndProc lets the native control paint first,
 * then on each WM_PAINT calls RenderFrame to paint the button strip, arrow and border on top.
 * Mouse enter and leave set the hover flag and invalidate, so the repaint they cause picks the new
 * button colour. OnDrawItem draws item text only when the list is owner-drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Drop-down list drawn with the program's blue border and arrow button; the button lights
    /// up while the mouse is over the control.
    /// </summary>
    public class MyComboBox : ComboBox
    {
        private const int WM_PAINT = 0x0F;
        private readonly Color borderColor = Color.FromArgb(166, 192, 209);
        private readonly Color baseColor = Color.FromArgb(202, 224, 238);
        private readonly Color hoverColor = Color.FromArgb(51, 161, 224);
        private readonly Color arrowColor = Color.FromArgb(96, 146, 179);
        private bool hover;

        public MyComboBox()
        {
            // Select-only style; WndProc also skips the custom frame for the Simple style, which
            // has no drop-down button.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hover = true;
            // The invalidation leads to a WM_PAINT, which is what makes RenderFrame redraw with
            // the new hover value.
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = false;
            Invalidate();
        }

        /// <summary>Owner-drawn lists get their items' text drawn here.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when no item is selected, so there is no text to draw.
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }

        protected override void WndProc(ref Message m)
        {
            // The base paints first so that the frame drawn next lies on top of the native drawing
            // instead of being painted over.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT && DropDownStyle != ComboBoxStyle.Simple && IsHandleCreated)
            {
                using (Graphics g = CreateGraphics())
                    RenderFrame(g);
            }
        }

        private void RenderFrame(Graphics g)
        {
            // The button is as wide as a vertical scroll bar and sits inside the 1-pixel border;
            // e.g. width 17 on a 100x21 box gives x=82, y=1, 17x19.
            int w = SystemInformation.VerticalScrollBarWidth;
            Rectangle button = new Rectangle(Width - w - 1, 1, w, Height - 2);
            // A disabled box takes the grey colour even while hovered.
            using (SolidBrush brush = new SolidBrush(!Enabled ? SystemColors.ControlDark : hover ? hoverColor : baseColor))
                g.FillRectangle(brush, button);
            Point middle = new Point(button.Left + button.Width / 2, button.Top + button.Height / 2);
            using (SolidBrush arrow = new SolidBrush(Enabled ? arrowColor : SystemColors.ControlDarkDark))
                g.FillPolygon(arrow, new[] { new Point(middle.X - 3, middle.Y - 1), new Point(middle.X + 4, middle.Y - 1), new Point(middle.X, middle.Y + 3) });
            // Drawn last so it covers the button's edge; Width-1 and Height-1 because
            // DrawRectangle includes its right and bottom edges.
            using (Pen pen = new Pen(Enabled ? borderColor : SystemColors.ControlDarkDark))
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
