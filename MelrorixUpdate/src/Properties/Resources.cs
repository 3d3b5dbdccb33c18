/*
 * Supplies the updater window's banner images; every read of a property builds a new blank bitmap
 * (438×60 here, 438×61 in the second class), so each caller gets its own object to own and
 * dispose.
 */
using System.Drawing;

namespace Melrorix.Update.Properties
{
    /// <summary>
    /// 升级窗口的图片；原图缺失，以空白图代替
    /// </summary>
    internal class Resources
    {
        internal static Bitmap jpg_updateing => new Bitmap(438, 60);
        internal static Bitmap jpg_success => new Bitmap(438, 60);
        internal static Bitmap jpg_error => new Bitmap(438, 60);
    }
}

namespace Melrorix.Windows.Properties
{
    /// <summary>
    /// 升级主窗口（MyUpdateMainForm）在升级程序里用到的图片；原图缺失，以空白图代替
    /// </summary>
    internal class Resources
    {
        internal static Bitmap jpg_update => new Bitmap(438, 61);
        internal static Bitmap VersionIsNew => new Bitmap(438, 61);
    }
}
