/*
 * Paints a handle shaped like a tab hanging from its top edge, filled with BackGroundColor, with a
 * white arrow at its centre. Every property setter invalidates, so a change is repainted at once.
 * State only chooses the arrow's direction, and here it changes only through its setter.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Melrorix.MyControl.MyControl
{
    /// <summary>
    /// Small rounded handle under a folding panel: an arrow pointing down while the panel is open
    /// (Expanded, a click folds it) and up while it is folded. ArcWidth is the width of the
    /// rounded ends.
    /// </summary>
    public class BottomCollapsed : Control
    {
        private CollaspedState state = CollaspedState.Expanded;
        private int arcWidth = 10;
        private Color backGroundColor = Color.FromArgb(172, 206, 231);

        public BottomCollapsed()
        {
            // With UserPaint and AllPaintingInWmPaint, OnPaint draws the control; double buffering
            // keeps repaints from flickering.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Cursor = Cursors.Hand;
        }

        [DefaultValue(CollaspedState.Expanded)]
        public CollaspedState State
        {
            get { return state; }
            set { state = value; Invalidate(); }
        }

        public int ArcWidth
        {
            get { return arcWidth; }
            set { arcWidth = value; Invalidate(); }
        }

        public Color BackGroundColor
        {
            get { return backGroundColor; }
            set { backGroundColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0)
                return;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Clamped between 1 and half the width so the two end arcs never overlap; e.g. Width
            // 14 with ArcWidth 10 gives 7, and Width 1 gives 1.
            int arc = System.Math.Max(1, System.Math.Min(arcWidth, Width / 2));
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLine(0, 0, Width, 0);
                // Each ellipse is 2×Height tall and centred on the top edge, so only its lower
                // quarter falls inside the control. The right arc runs from (Width,0) down to
                // (Width-arc,Height), the path joins it straight to the left arc, and CloseFigure
                // returns to the top line.
                path.AddArc(Width - arc * 2, -Height, arc * 2, Height * 2, 0, 90);
                path.AddArc(0, -Height, arc * 2, Height * 2, 90, 90);
                path.CloseFigure();
                using (SolidBrush brush = new SolidBrush(backGroundColor))
                    g.FillPath(brush, path);
            }
            int cx = Width / 2, cy = Height / 2;
            // Expanded puts the apex at cy+2 (pointing down), folded at cy-2 (pointing up); the
            // arrow is 8 pixels wide and 4 tall.
            Point[] arrow = state == CollaspedState.Expanded
                ? new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) }
                : new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) };
            using (SolidBrush brush = new SolidBrush(Color.White))
                g.FillPolygon(brush, arrow);
        }
    }
}
