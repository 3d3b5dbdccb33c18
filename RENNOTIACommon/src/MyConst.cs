/*
 * Holds one shared constant: how many TabPages a TabControl shows at most.
 */
namespace RENNOTIA.Common
{
    public class MyConst
    {
        /// <summary>
        /// TabControl控件的TabPage极限显示数
        /// </summary>
        public const int TabControlShowCount = 6;
    }
}
