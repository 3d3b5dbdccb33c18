/*
 * Button drawn entirely in OnPaint (user-painted, double-buffered, redrawn on resize): a
 * background chosen by State, an optional image, centred single-line text and a one-pixel border.
 * Mouse enter, leave, left press and release drive State. The State setter and each colour
 * property invalidate, so any change repaints. MouseOver and MouseDown share the MouseOverColor
 * fill; a press only shifts the content one pixel right and down. A disabled button uses
 * SystemColors.Control for its background, a greyed image and GrayText text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Drawing state of MyButton. Default and normal are other spellings of Normal that the
    /// designer files use.
    /// </summary>
    public enum MyButtonState
    {
        Normal = 0,
        MouseOver = 1,
        MouseDown = 2,
        /// <summary>
        /// Because these two equal 0, a comparison with MyButtonState.Normal also matches them.
        /// </summary>
        Default = Normal,
        normal = Normal
    }

    /// <summary>
    /// Flat button that paints its own background, border and hover/pressed colour.
    /// </summary>
    public class MyButton : Button
    {
        private MyButtonState state = MyButtonState.Normal;
        private Color backGroundColor = Color.FromArgb(236, 244, 252);
        private Color borderColor = Color.FromArgb(166, 192, 209);
        private Color mouseOverColor = Color.FromArgb(202, 224, 238);

        public MyButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Color BackGroundColor
        {
            get { return backGroundColor; }
            set { backGroundColor = value; Invalidate(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public Color MouseOverColor
        {
            get { return mouseOverColor; }
            set { mouseOverColor = value; Invalidate(); }
        }

        /// <summary>
        /// Tells the designer that Normal needs no serialising.
        /// </summary>
        [DefaultValue(MyButtonState.Normal)]
        public MyButtonState State
        {
            get { return state; }
            set
            {
                // An unchanged state does not repaint, so repeated enter or move events cost
                // nothing.
                if (state != value)
                {
                    state = value;
                    Invalidate();
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            State = MyButtonState.MouseOver;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            State = MyButtonState.Normal;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a left press shows the pressed look; other buttons leave the hover state as it
            // is.
            if (e.Button == MouseButtons.Left)
                State = MyButtonState.MouseDown;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing inside the button returns it to the hover look; releasing after dragging
            // off it returns it to normal.
            State = ClientRectangle.Contains(e.Location) ? MyButtonState.MouseOver : MyButtonState.Normal;
        }

        /// <summary>The colour the background takes in the current state.</summary>
        protected Color StateColor
        {
            // Only Normal uses the background colour; MouseOver and MouseDown both use
            // mouseOverColor.
            get { return state == MyButtonState.Normal ? backGroundColor : mouseOverColor; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = ClientRectangle;
            using (SolidBrush back = new SolidBrush(Enabled ? StateColor : SystemColors.Control))
                g.FillRectangle(back, rect);
            // The one-pixel shift comes after the fill, so the background still covers the whole
            // client area.
            if (state == MyButtonState.MouseDown)
                rect.Offset(1, 1);
            if (Image != null)
            {
                Rectangle imageRect = new Rectangle(Point.Empty, Image.Size);
                imageRect.Y = (Height - Image.Height) / 2;
                // Without text the image is centred: an 80-wide button with a 16-wide image puts
                // it at X 32. With text the image sits at X 4, and the text rectangle below starts
                // at its right edge, 20, and is 60 wide.
                imageRect.X = string.IsNullOrEmpty(Text) ? (Width - Image.Width) / 2 : 4;
                if (Enabled) g.DrawImage(Image, imageRect);
                else ControlPaint.DrawImageDisabled(g, Image, imageRect.X, imageRect.Y, BackColor);
                if (!string.IsNullOrEmpty(Text))
                {
                    rect.X = imageRect.Right;
                    rect.Width = Width - imageRect.Right;
                }
            }
            TextRenderer.DrawText(g, Text, Font, rect, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            // The border is drawn last so it lies over the image and text. Width−1 and Height−1
            // are used because DrawRectangle also draws on the right and bottom edge pixels.
            using (Pen pen = new Pen(borderColor))
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
