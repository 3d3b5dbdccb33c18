using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Setup1.MyControl
{
    public enum ButtonState
    {
        MouseLeave = 0,
        MouseMinOver = 1,
        MouseMaxOver = 2,
        MouseCloseOver = 3
    }

}
