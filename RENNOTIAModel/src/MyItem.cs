using System;

namespace RENNOTIA.Model
{
    /// <summary>
    /// 下拉列表(checkedList)数据模型
    /// </summary>
    [Serializable]
    public class MyItem
    {
        public string Uuid { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Checked { get; set; }

        /// <summary>
        /// The list control shows this text for the item.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
