using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>Control helpers that may be called from any thread.</summary>
    public static class ControlExtensions
    {
        /// <summary>Sets Enabled on the control's own thread.</summary>
        public static void Control_Enabled(this Control control, bool enabled)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(new MethodInvoker(() => control.Enabled = enabled));
                return;
            }
            control.Enabled = enabled;
        }
    }
}
