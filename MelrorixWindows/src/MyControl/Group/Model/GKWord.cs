using System;
using System.Collections.Generic;

namespace Melrorix.Windows.MyControl.Group.Model
{
    /// <summary>
    /// 去重关键词——分组关键词  显示模型
    /// </summary>
    public class GKWord
    {
        /// <summary>
        /// Starts as an empty list so keywords can be added at once, though the setter can still
        /// replace it.
        /// </summary>
        public GKWord()
        { this.ListKeyWord = new List<string>(); }

        /// <summary>
        /// 序号，从 1 开始
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 分组名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 复制的关键词（可以指定多个）
        /// </summary>
        public List<string> ListKeyWord { get; set; }
    }
}
