using System.Drawing;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// Display helpers the lists share.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Font style of a row or node by its local change: struck out when deleted (or cut away),
        /// bold when added or changed locally and not yet uploaded, regular otherwise.
        /// </summary>
        public static FontStyle GetTreeViewFontStyle(MelrorixEnum.OnlineType tag)
        {
            switch (tag)
            {
                case MelrorixEnum.OnlineType.Delete:
                case MelrorixEnum.OnlineType.CutDelete:
                    return FontStyle.Strikeout;
                case MelrorixEnum.OnlineType.Add:
                case MelrorixEnum.OnlineType.Update:
                case MelrorixEnum.OnlineType.CutAdd:
                    return FontStyle.Bold;
                default:
                    return FontStyle.Regular;
            }
        }
    }
}
