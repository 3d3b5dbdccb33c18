/*
 * Two header-like strips drawn entirely by their own OnPaint: MyAccountHeader fills a pale
 * vertical gradient, draws AccountImage near its left edge and a border line along its bottom,
 * while MyAccountBottom fills a blue gradient with a border line along its top. Each property
 * setter of MyAccountHeader invalidates the control, so changing the image or its size repaints it
 * straight away.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Header strip above the account tree: a light gradient with AccountImage (drawn at
    /// AccountImageWidth x AccountImageHeight) at its left.
    /// </summary>
    public class MyAccountHeader : Control
    {
        private Image accountImage;
        /// <summary>
        /// The image is scaled to this width and height rather than drawn at its own size; both
        /// default to 12 pixels.
        /// </summary>
        private int accountImageWidth = 12;
        private int accountImageHeight = 12;

        public MyAccountHeader()
        {
            // ResizeRedraw repaints the whole client area on a resize, so the gradient is
            // stretched to the new height instead of leaving stale bands.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public Image AccountImage
        {
            get { return accountImage; }
            set { accountImage = value; Invalidate(); }
        }

        public int AccountImageWidth
        {
            get { return accountImageWidth; }
            set { accountImageWidth = value; Invalidate(); }
        }

        public int AccountImageHeight
        {
            get { return accountImageHeight; }
            set { accountImageHeight = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A LinearGradientBrush built on an empty rectangle throws, so a control with no size
            // paints nothing.
            if (Width <= 0 || Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Color.FromArgb(254, 253, 225), Color.FromArgb(244, 240, 200), LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            if (accountImage != null)
                e.Graphics.DrawImage(accountImage, 4, (Height - accountImageHeight) / 2, accountImageWidth, accountImageHeight);
            // Height - 1 is the lowest pixel row still inside the control.
            using (Pen pen = new Pen(Color.FromArgb(166, 192, 209)))
                e.Graphics.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
        }
    }

    /// <summary>Background strip under the account tree, holding the message links.</summary>
    public class MyAccountBottom : Control
    {
        public MyAccountBottom()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Color.FromArgb(242, 250, 253), Color.FromArgb(220, 235, 245), LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, ClientRectangle);
            // The border sits on row 0 here, at the strip's top edge.
            using (Pen pen = new Pen(Color.FromArgb(166, 192, 209)))
                e.Graphics.DrawLine(pen, 0, 0, Width - 1, 0);
        }
    }
}
