using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Melrorix.MyControl.MyControl
{
    /// <summary>
    /// A tab of a tab bar. In the Down state it is drawn open, merging into the page below it in
    /// BottomColor (in blue under a light caption); otherwise it is drawn as a closed tab. BorderAnchor names the sides that get
    /// a border line.
    /// </summary>
    public class TabControlButton : Control
    {
        internal static readonly Color BorderLineColor = Color.FromArgb(166, 192, 209);
        private TabControlButtonState state = TabControlButtonState.Normal;
        private AnchorStyles borderAnchor = AnchorStyles.Left | AnchorStyles.Right;
        private Color bottomColor = Color.White;

        public TabControlButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.Hand;
        }

        [DefaultValue(TabControlButtonState.Normal)]
        public TabControlButtonState State
        {
            get { return state; }
            set
            {
                if (state != value)
                {
                    state = value;
                    Invalidate();
                }
            }
        }

        public AnchorStyles BorderAnchor
        {
            get { return borderAnchor; }
            set { borderAnchor = value; Invalidate(); }
        }

        /// <summary>Colour of an open tab, the same as the page under the bar.</summary>
        public Color BottomColor
        {
            get { return bottomColor; }
            set { bottomColor = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = ClientRectangle;
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            if (state == TabControlButtonState.Down)
            {
                // A light caption (the dialogs give their open tab one) is drawn on the bar's blue.
                using (SolidBrush brush = new SolidBrush(ForeColor.GetBrightness() > 0.8f ? Color.FromArgb(60, 150, 220) : bottomColor))
                    g.FillRectangle(brush, rect);
            }
            else
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(242, 250, 253), Color.FromArgb(202, 224, 238), LinearGradientMode.Vertical))
                    g.FillRectangle(brush, rect);
            }
            using (Pen pen = new Pen(BorderLineColor))
            {
                if ((borderAnchor & AnchorStyles.Left) != 0) g.DrawLine(pen, 0, 0, 0, Height - 1);
                if ((borderAnchor & AnchorStyles.Right) != 0) g.DrawLine(pen, Width - 1, 0, Width - 1, Height - 1);
                if ((borderAnchor & AnchorStyles.Top) != 0) g.DrawLine(pen, 0, 0, Width - 1, 0);
                if (state != TabControlButtonState.Down) g.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
            }
            TextRenderer.DrawText(g, Text, Font, rect, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>Tab of the upload check window; tells its owner after each paint (AfterPaint).</summary>
    public class UpLoadTabButton : TabControlButton
    {
        public event EventHandler AfterPaint;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (AfterPaint != null)
                AfterPaint(this, EventArgs.Empty);
        }
    }

    /// <summary>Background strip behind tab buttons, with a bottom border line when DrawBorder is set.</summary>
    public class TabControlBarBackGround : Panel
    {
        private Color bottomColor = Color.White;
        private bool drawBorder;

        public TabControlBarBackGround()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color BottomColor
        {
            get { return bottomColor; }
            set { bottomColor = value; Invalidate(); }
        }

        public bool DrawBorder
        {
            get { return drawBorder; }
            set { drawBorder = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle rect = ClientRectangle;
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(242, 250, 253), Color.FromArgb(202, 224, 238), LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, rect);
            if (drawBorder)
                using (Pen pen = new Pen(TabControlButton.BorderLineColor))
                    e.Graphics.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
        }
    }
}
