/*
 * Lists four states a control may take: normal, hover, pressed, focused.
 */
using System.Windows.Forms;

namespace Setup1.MyControl
{
   public enum ControlState
    {
        Normal,
        Hover,
        Pressed,
        Focused
    }
}
