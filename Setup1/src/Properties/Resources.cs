/*
 * Each read of _1 creates a new blank 400 by 36 bitmap.
 */
using System.Drawing;

namespace Setup1.Properties
{
    /// <summary>
    /// 安装向导的图片；原图缺失，以空白图代替
    /// </summary>
    internal class Resources
    {
        internal static Bitmap _1 => new Bitmap(400, 36);
    }
}
