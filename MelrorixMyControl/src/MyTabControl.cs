using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Tab control whose pages are turned by the program's own tab buttons; the forms set its
    /// ItemSize/SizeMode so that its own headers take no room.
    /// </summary>
    public class MyTabControl : TabControl
    {
        public MyTabControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
