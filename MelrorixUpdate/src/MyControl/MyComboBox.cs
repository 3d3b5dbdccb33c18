/*
 * Draws a flat-styled combo box on top of the native control. WndProc intercepts WM_PAINT: it
 * either lets Windows paint first and then draws over it, or, for the editable style, wraps its
 * own drawing in BeginPaint/EndPaint. RenderComboBox then paints the background around the text
 * area, a gradient drop-down button with an arrow, and a one-pixel border, in that order. The
 * button rectangle and pressed state are read fresh from the native control through
 * GetComboBoxInfo on every access. The mouse overrides keep a hover/normal state that repaints
 * only the button area when it changes.
 */
#region Using      ...
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Setup1.MyControl;
#endregion

namespace Melrorix.Update.MyControl
{
    /// <summary>
    /// 自定义下拉列表
    /// </summary>
    public class MyComboBox : ComboBox
    {
        #region Dll       ...
        #region 结构体 ...
        /// <summary>
        /// Mirrors the native COMBOBOXINFO layout that GetComboBoxInfo fills, so field order and
        /// types must match it. cbSize has to be set to the marshaled size before the call, which
        /// the private GetComboBoxInfo helper does.
        /// </summary>
        public struct ComboBoxInfo   // 下拉列表结构体
        {

            public int cbSize;
            public RECT rcItem;
            public RECT rcButton;
            /// <summary>
            /// GetComboBoxButtonPressed tests this for exact equality with STATE_SYSTEM_PRESSED, so
            /// a value that carries other bits as well reads as not pressed.
            /// </summary>
            public ComboBoxButtonState stateButton;
            public IntPtr hwndCombo;
            /// <summary>
            /// EditRect uses this handle, stored as _editHandle, only for styles other than
            /// DropDownList; for DropDownList it uses fixed insets instead.
            /// </summary>
            public IntPtr hwndEdit;
            public IntPtr hwndList;
        }

        public enum ComboBoxButtonState
        {
            STATE_SYSTEM_NONE = 0,                  // 正常状态 
            STATE_SYSTEM_INVISIBLE = 0x00008000,    // 不可见状态 
            STATE_SYSTEM_PRESSED = 0x00000008,      // 按下状态 
        }
        #endregion

        /// <summary>
        /// Written to m.Result after the editable style has painted itself in WmPaint without
        /// calling the base handler.
        /// </summary>
        public static readonly IntPtr TRUE = new IntPtr(1);
        public static readonly IntPtr FALSE = IntPtr.Zero;

        public const int WM_PAINT = 0x0F;

        [DllImport("user32.dll")]
        public static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo info);

        /// <summary>
        /// Yields screen coordinates, which EditRect converts to client coordinates with
        /// RectangleToClient.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        /// <summary>
        /// Must be paired with EndPaint on the same PAINTSTRUCT. BeginPaint validates the update
        /// region, so Windows stops resending WM_PAINT for that area.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT ps);

        [DllImport("user32.dll")]
        public static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT ps);
        #endregion

        #region 结构体 ...
        /// <summary>
        /// Win32 RECT layout: it stores the right and bottom edges rather than width and height,
        /// and Rect and Size convert back. For example, Left 10 and Right 30 give a width of 20.
        /// </summary>
        public struct RECT
        {
            #region Attribute ...
            public int Left;        // x position of upper-left corner
            public int Top;         // y position of upper-left corner
            public int Right;       // x position of lower-right corner
            public int Bottom;      // y position of lower-right corner

            #endregion

            public RECT(int left, int top, int right, int bottom)
            {
                Left = left;
                Top = top;
                Right = right;
                Bottom = bottom;
            }
            public RECT(Rectangle rect)
            {
                Left = rect.Left;
                Top = rect.Top;
                Right = rect.Right;
                Bottom = rect.Bottom;
            }

            public Rectangle Rect
            {
                get { return new Rectangle(Left, Top, Right - Left, Bottom - Top); }
            }
            public Size Size
            {
                get { return new Size(Right - Left, Bottom - Top); }
            }
            /// <summary>
            /// Converts width and height to edges, e.g. (5, 5, 20, 10) becomes Left 5, Top 5, Right
            /// 25, Bottom 15.
            /// </summary>
            public static RECT FromXYWH(int x, int y, int width, int height)
            {
                return new RECT(x, y, x + width, y + height);
            }
            public static RECT FromRectangle(Rectangle rect)
            {
                return new RECT(rect.Left, rect.Top, rect.Right, rect.Bottom);
            }
        }
        /// <summary>
        /// Matches the native PAINTSTRUCT that BeginPaint fills. The eight trailing ints occupy its
        /// 32-byte reserved area, so the struct must keep them to be large enough for what
        /// BeginPaint writes.
        /// </summary>
        public struct PAINTSTRUCT
        {
            public IntPtr hdc;
            public int fErase;
            public RECT rcPaint;
            public int fRestore;
            public int fIncUpdate;
            public int Reserved1;
            public int Reserved2;
            public int Reserved3;
            public int Reserved4;
            public int Reserved5;
            public int Reserved6;
            public int Reserved7;
            public int Reserved8;
        }
        #endregion

        #region 私有成员 ...
        /// <summary>
        /// _baseColor is the middle stop of the button gradient, _borderColor draws both the outer
        /// border and the button border, _arrowColor fills the arrow, and _hoverColor replaces the
        /// base colour while hovered. All are used only while Enabled.
        /// </summary>
        private Color _baseColor = Color.FromArgb(202, 224, 238);
        private Color _borderColor = Color.FromArgb(166, 192, 209);
        private Color _arrowColor = Color.FromArgb(96, 146, 179);
        private Color _hoverColor = Color.FromArgb(51, 161, 224);

        /// <summary>
        /// Set once in OnCreateControl from the native info. It stays zero until then.
        /// </summary>
        private IntPtr _editHandle = IntPtr.Zero;
        private ControlState _buttonState = ControlState.Normal;
        /// <summary>
        /// Reentrancy guard for the editable style: while set, a nested WM_PAINT goes to the base
        /// handler instead of starting another BeginPaint/RenderComboBox pass.
        /// </summary>
        private bool _bPainting = false;

        #endregion

        public MyComboBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // With this style, WmPaint takes its last branch (native paint, then overdraw), and
            // EditRect uses fixed insets instead of the edit child.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        internal Rectangle ButtonRect
        {
            get { return GetDropDownButtonRect(); }
        }
        /// <summary>
        /// The setter compares before assigning, so repeated mouse moves inside the same area cause
        /// no repaint. Only the button rectangle is invalidated.
        /// </summary>
        internal ControlState ButtonState
        {
            get { return _buttonState; }
            set
            {
                if (_buttonState != value)
                {
                    _buttonState = value;
                    Invalidate(ButtonRect);
                }
            }
        }
        internal bool ButtonPressed
        {
            // IsHandleCreated is checked first, so the query doesn't force the native window to be
            // created, since GetComboBoxInfo reads Handle.
            get { return IsHandleCreated && GetComboBoxButtonPressed(); }
        }
        internal IntPtr EditHandle
        {
            get { return _editHandle; }
        }
        /// <summary>
        /// For DropDownList, the text area is the client area inset 3 px on each side and stopped
        /// short of the button. For example, a 120x24 control with a 17 px button gives (3, 3, 97,
        /// 18). Right-to-left layout moves it past the button. Other styles take the edit child's
        /// window rectangle, or Empty before the handle and edit child exist.
        /// </summary>
        internal Rectangle EditRect
        {
            get
            {
                if (this.DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    Rectangle rect = new Rectangle(3, 3, this.Width - this.ButtonRect.Width - 6, this.Height - 6);
                    if (this.RightToLeft == RightToLeft.Yes)
                        rect.X += ButtonRect.Right;
                    return rect;
                }
                else
                {
                    if (this.IsHandleCreated && this.EditHandle != IntPtr.Zero)
                    {
                        RECT rect = new RECT();
                        GetWindowRect(this.EditHandle, ref rect);
                        return this.RectangleToClient(rect.Rect);
                    }
                    else
                        return Rectangle.Empty;
                }
            }
        }

        #region 事件处理 ...
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Runs after base creation, so the native combo and its edit child exist when their
            // handles are read.
            ComboBoxInfo info = GetComboBoxInfo();
            this._editHandle = info.hwndEdit;
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            Point pt = e.Location;
            // Hover lasts only while the pointer is inside the native button rectangle. Any other
            // point returns the state to Normal.
            if (ButtonRect.Contains(pt))
            {
                ButtonState = ControlState.Hover;
            }
            else
            {
                ButtonState = ControlState.Normal;
            }
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The enter event carries no coordinates, so the current cursor position is converted
            // to client coordinates.
            Point pt = this.PointToClient(Cursor.Position);
            if (ButtonRect.Contains(pt))
            {
                ButtonState = ControlState.Hover;
            }
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ButtonState = ControlState.Normal;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing the mouse resets to Normal even over the button. The next mouse move
            // restores Hover.
            ButtonState = ControlState.Normal;
        }
        protected override void WndProc(ref Message m)
        {
            // Only WM_PAINT is intercepted; every other message goes to the base handler
            // unchanged.
            switch (m.Msg)
            {
                case WM_PAINT:
                    WmPaint(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        private void WmPaint(ref Message m)
        {
            // The Simple style is left entirely to native painting.
            if (DropDownStyle == ComboBoxStyle.Simple)
            {
                base.WndProc(ref m);
                return;
            }
            // 可编辑列表框
            else if (DropDownStyle == ComboBoxStyle.DropDown)
            {
                if (!_bPainting)
                {
                    PAINTSTRUCT ps = new PAINTSTRUCT();
                    _bPainting = true;
                    // The BeginPaint result is not used. RenderComboBox draws through
                    // Graphics.FromHwnd, and the base handler is skipped, so nothing native paints
                    // the combo itself for this style.
                    BeginPaint(m.HWnd, ref ps);

                    RenderComboBox(ref m);                                  // 绘画下拉按键及背景

                    EndPaint(m.HWnd, ref ps);
                    _bPainting = false;
                    m.Result = TRUE;
                }
                else
                    base.WndProc(ref m);
                return;
            }
            else
            {
                // Native painting must come first; drawing in the other order would let Windows
                // paint over the custom button and border.
                base.WndProc(ref m);
                RenderComboBox(ref m);
            }
        }

        /// <summary>
        /// Uses Pressed when the native control reports its button pressed, and otherwise the
        /// stored hover/normal state. The border is drawn last so it sits over the edges of the
        /// background and button.
        /// </summary>
        private void RenderComboBox(ref Message m)
        {
            Rectangle clientRect = new Rectangle(Point.Empty, Size);
            Rectangle dropDownRect = ButtonRect;

            ControlState state = ButtonPressed ? ControlState.Pressed : ButtonState;
            using (Graphics g = Graphics.FromHwnd(m.HWnd))
            {
                RenderComboBoxBackground(g, clientRect, dropDownRect);          // 绘制下拉样式的背景
                RenderConboBoxDropDownButton(g, ButtonRect, state);             // 绘制下拉按键
                RenderConboBoxBorder(g, clientRect);                            // 绘制边框
            }
        }

        /// <summary>
        /// Fills the client area shrunk by 1 px, minus the button and the text area, with BackColor
        /// (SystemColors.Control when disabled). This leaves the text area for native drawing.
        /// </summary>
        private void RenderComboBoxBackground(Graphics g, Rectangle rect, Rectangle buttonRect)
        {
            Color color = Enabled ? BackColor : SystemColors.Control;
            using (SolidBrush foreColorBrush = new SolidBrush(color))
            {
                // Shrinking the excluded button area by 1 px lets the fill also cover a one-pixel
                // ring around the button.
                buttonRect.Inflate(-1, -1);
                rect.Inflate(-1, -1);

                using (Region paint = new Region(rect))
                {
                    paint.Exclude(buttonRect);
                    paint.Exclude(EditRect);
                    g.FillRegion(foreColorBrush, paint);
                }
            }
        }
        private void RenderConboBoxBorder(Graphics g, Rectangle rect)
        {
            Color borderColor = Enabled ? _borderColor : SystemColors.ControlDarkDark;
            // 绘制边框
            using (Pen borderPen = new Pen(borderColor))
            {
                // DrawRectangle with a 1 px pen puts the right and bottom lines at X+Width and
                // Y+Height. Shrinking by one keeps them inside, e.g. a 120x24 control draws lines
                // at x 0 and 119.
                rect.Width -= 1;
                rect.Height -= 1;
                g.DrawRectangle(borderPen, rect);
            }
        }
        private void RenderConboBoxDropDownButton(Graphics g, Rectangle buttonRect, ControlState state)
        {
            Color buttonColor;
            Color innerBorderColor = Color.FromArgb(160, 250, 250, 250);
            Color borderColor = Enabled ? _borderColor : SystemColors.ControlDarkDark;
            Color arrowColor = Enabled ? _arrowColor : SystemColors.ControlDarkDark;

            // Widens the native button area before drawing. For example, (101, 2, 17, 20) becomes
            // (96, 1, 24, 22), and after the Inflate below, (97, 2, 22, 20): 4 px further left, 1
            // px further right, same height.
            Rectangle rect = buttonRect;
            rect.Y -= 1;
            rect.X -= 5;
            rect.Width += 5;
            rect.Width += 2;
            rect.Height += 2;

            if (Enabled)
            {
                // Only Hover changes the colour; Normal and Pressed both use _baseColor.
                switch (state)
                {
                    case ControlState.Hover:
                        buttonColor = _hoverColor;
                        break;
                    default:
                        buttonColor = _baseColor;
                        break;
                }
            }
            else
                buttonColor = SystemColors.ControlDark;

            rect.Inflate(-1, -1);

            RenderScrollBarArrowInternal(g, rect, buttonColor, borderColor, innerBorderColor, arrowColor, true, ArrowDirection.Down, LinearGradientMode.Vertical);
        }

        /// <summary>
        /// Paints the gradient button face first and then the arrow polygon over it, both in the
        /// same rectangle.
        /// </summary>
        internal void RenderScrollBarArrowInternal(Graphics g, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, Color arrowColor, bool drawBorder, ArrowDirection arrowDirection, LinearGradientMode mode)
        {
            RenderBackgroundInternal(g, rect, baseColor, borderColor, innerBorderColor, 0, drawBorder, mode);
            using (SolidBrush brush = new SolidBrush(arrowColor))
            {
                RenderArrowInternal(g, rect, arrowDirection, brush);
            }
        }
        /// <summary>
        /// Builds a small triangle around the rectangle's centre, whose coordinates round down for
        /// odd sizes. Down is the default branch: a centre of (108, 12) gives the points (106, 11),
        /// (111, 11) and (108, 14).
        /// </summary>
        internal void RenderArrowInternal(Graphics g, Rectangle dropDownRect, ArrowDirection direction, Brush brush)
        {
            Point middle = new Point(dropDownRect.Left + dropDownRect.Width / 2, dropDownRect.Top + dropDownRect.Height / 2);
            Point[] arrows = null;
            switch (direction)
            {
                case ArrowDirection.Left:
                    arrows = new Point[] { new Point(middle.X + 2, middle.Y - 3), new Point(middle.X + 2, middle.Y + 3), new Point(middle.X - 1, middle.Y) };
                    break;
                case ArrowDirection.Up:
                    arrows = new Point[] { new Point(middle.X - 3, middle.Y + 2), new Point(middle.X + 3, middle.Y + 2), new Point(middle.X, middle.Y - 2) };
                    break;
                case ArrowDirection.Right:
                    arrows = new Point[] { new Point(middle.X - 2, middle.Y - 3), new Point(middle.X - 2, middle.Y + 3), new Point(middle.X + 1, middle.Y) };
                    break;
                default:
                    arrows = new Point[] { new Point(middle.X - 2, middle.Y - 1), new Point(middle.X + 3, middle.Y - 1), new Point(middle.X, middle.Y + 2) };
                    break;
            }
            g.FillPolygon(brush, arrows);
        }

        /// <summary>
        /// Fills a three-stop gradient, pale at both ends and baseColor in the middle, along the
        /// given mode. The border is then optionally drawn with borderColor.
        /// </summary>
        internal static void RenderBackgroundInternal(Graphics g, Rectangle rect, Color baseColor, Color borderColor, Color innerBorderColor, int roundWidth, bool drawBorder, LinearGradientMode mode)
        {
            if (drawBorder)
            {
                // Same one-pixel shrink as the outer border, so a border drawn with DrawRectangle
                // stays inside the original rectangle.
                rect.Width -= 1;
                rect.Height -= 1;
            }

            // The two Transparent colours are placeholders only; the InterpolationColors blend set
            // below replaces them.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                Color[] colors = new Color[] {  Color.FromArgb(242, 250, 253), 
                                                baseColor, 
                                                Color.FromArgb(242, 250, 253) };
                ColorBlend blend = new ColorBlend();
                blend.Positions = new float[] { 0F, 0.50F, 1F };
                blend.Colors = colors;
                brush.InterpolationColors = blend;
                g.FillRectangle(brush, rect);

                if (drawBorder)
                {
                    using (Pen pen = new Pen(borderColor))
                    {
                        // The border box reaches 1 px above and below the filled area. For
                        // example, a fill of (97, 2, 21, 19) gets a border at y 1 and y 22.
                        rect.Y -= 1;
                        rect.Height += 2;
                        g.DrawRectangle(pen, rect);
                    }
                }
            }
        }

        #endregion

        #region Helper     ...
        /// <summary>
        /// Every call queries the native control, so ButtonRect and ButtonPressed reflect the
        /// current layout but cost a native call each. Reading this.Handle creates the window if it
        /// doesn't exist yet.
        /// </summary>
        private ComboBoxInfo GetComboBoxInfo()
        {
            ComboBoxInfo info = new ComboBoxInfo();

            info.cbSize = Marshal.SizeOf(info);
            GetComboBoxInfo(this.Handle, ref info);

            return info;
        }
        private bool GetComboBoxButtonPressed()
        {
            ComboBoxInfo info = GetComboBoxInfo();

            return (info.stateButton == ComboBoxButtonState.STATE_SYSTEM_PRESSED);
        }
        private Rectangle GetDropDownButtonRect()
        {
            ComboBoxInfo info = GetComboBoxInfo();

            return info.rcButton.Rect;
        }

        /// <summary>
        /// Adds signed offsets to each channel and clamps the results to 0..255. For example, base
        /// (255, 200, 100, 50) with offsets (0, 80, -120, 10) gives (255, 255, 0, 60).
        /// </summary>
        internal static Color GetColor(Color colorBase, int a, int r, int g, int b)
        {
            int a0 = colorBase.A;
            int r0 = colorBase.R;
            int g0 = colorBase.G;
            int b0 = colorBase.B;

            if (a + a0 > 255) { a = 255; }
            else a = Math.Max(0, a + a0);

            if (r + r0 > 255) { r = 255; }
            else r = Math.Max(0, r + r0);

            if (g + g0 > 255) { g = 255; }
            else g = Math.Max(0, g + g0);

            if (b + b0 > 255) { b = 255; }
            else b = Math.Max(0, b + b0);

            return Color.FromArgb(a, r, g, b);
        }
        #endregion
    }
}
