/*
 * Two mouse states MyButton's State uses: pointer away or over.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Setup1.MyControl
{
    public enum MyButtonState
    {
        MouseLeave,
        MouseOver
    }
}
