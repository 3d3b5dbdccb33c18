/*
 * Declares a parameterless, void-returning delegate type for simple callbacks.
 */
using System.Windows.Forms;

namespace RENNOTIA.Common
{
    public delegate void MyDelegate();
}
