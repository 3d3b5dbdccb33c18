/*
 * Paints a large ribbon button by hand: a fill chosen by state, the image centred four pixels from
 * the top, the text on one centred line under it, then an arrow and a border when needed. Every
 * property setter invalidates, so a change shows at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl.Ribbon
{
    /// <summary>
    /// Large ribbon button: image above the text, a drop-down arrow when it opens a menu, and a
    /// highlight while Selected (its menu is open).
    /// </summary>
    public class MyRibbonButton : MyButton
    {
        private bool selected;
        private bool hasDropDownList;
        private int borderWidth = 1;
        private int textImageOffset;
        private Color mouseClickedColor = Color.FromArgb(51, 139, 210);

        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Invalidate(); }
        }

        public bool HasDropDownList
        {
            get { return hasDropDownList; }
            set { hasDropDownList = value; Invalidate(); }
        }

        public Color MouseClickedColor
        {
            get { return mouseClickedColor; }
            set { mouseClickedColor = value; Invalidate(); }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; Invalidate(); }
        }

        /// <summary>Gap in pixels between the image and the text.</summary>
        public int TextImageOffset
        {
            get { return textImageOffset; }
            set { textImageOffset = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Selected or pressed takes mouseClickedColor, hovering MouseOverColor, otherwise
            // BackColor; Selected wins over hovering.
            Color back = selected || State == MyButtonState.MouseDown ? mouseClickedColor
                : State == MyButtonState.MouseOver ? MouseOverColor : BackColor;
            using (SolidBrush brush = new SolidBrush(back))
                g.FillRectangle(brush, ClientRectangle);
            int textTop = 4;
            if (Image != null)
            {
                int x = (Width - Image.Width) / 2;
                if (Enabled) g.DrawImage(Image, x, 4, Image.Width, Image.Height);
                else ControlPaint.DrawImageDisabled(g, Image, x, 4, back);
                // For example a 32-pixel image with TextImageOffset 2 puts the text top at 38.
                textTop = 4 + Image.Height + textImageOffset;
            }
            // With a drop-down list the text area loses 8 pixels on the right for the arrow, which
            // moves the centred text 4 pixels left.
            Rectangle textRect = new Rectangle(0, textTop, Width - (hasDropDownList ? 8 : 0), Height - textTop);
            TextRenderer.DrawText(g, Text, Font, textRect, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.SingleLine);
            if (hasDropDownList)
            {
                // The arrow sits 6 pixels from the right edge, level with the middle of the text
                // line: a downward triangle 6 wide and 3 high.
                int cx = Width - 6, cy = textTop + Font.Height / 2;
                using (SolidBrush arrow = new SolidBrush(ForeColor))
                    g.FillPolygon(arrow, new[] { new Point(cx - 3, cy - 1), new Point(cx + 3, cy - 1), new Point(cx, cy + 2) });
            }
            // An idle, unselected button shows no border; BorderWidth 0 turns the border off.
            if (borderWidth > 0 && (State != MyButtonState.Normal || selected))
                using (Pen pen = new Pen(BorderColor, borderWidth))
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
