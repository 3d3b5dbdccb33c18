using System;

namespace Melrorix.Windows
{
    /// <summary>
    /// TabControl发生关闭事件的参数
    /// </summary>
    public class TabControlCloseEventArgs : EventArgs
    {
        /// <summary>
        /// 选择的TabIndex
        /// </summary>
        public int tabIndex;

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="_tabIndex">TabControl标签索引，从0开始</param>
        public TabControlCloseEventArgs(int _tabIndex)
        {
            // Zero-based tab index.
            this.tabIndex = _tabIndex;
        }
    }

    /// <summary>
    /// 搜索列表发生删除事件的参数
    /// </summary>
    public class SearchListCloseEventArgs : EventArgs
    {
        /// <summary>
        /// LabelName stays empty unless the constructor sets it. It may be null if null is passed.
        /// </summary>
        private string labelname = string.Empty;
        private bool isAllClose;
        /// <summary>
        /// 被关闭列表的名称
        /// </summary>
        public string LabelName
        {
            get { return labelname; }
        }
        /// <summary>
        /// 删除是否是关闭全部
        /// </summary>
        public bool IsAllClose
        {
            get { return isAllClose; }
        }

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <remarks>isAllClose为False时labelname有效，表示删除标签为labelname的列表</remarks>
        /// <param name="isAllClose">关闭所有列表</param>
        /// <param name="labelname">被关闭列表的名称</param>
        public SearchListCloseEventArgs(bool isAllClose, string labelname)
        {
            // When isAllClose is true, callers should ignore labelname.
            this.isAllClose = isAllClose;
            this.labelname = labelname;
        }
    }
}
