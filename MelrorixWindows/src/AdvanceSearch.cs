using System.Collections.Generic;

namespace Melrorix.Windows
{
    /// <summary>
    /// The columns an advanced search item can test, in the order its column box lists them.
    /// </summary>
    public class AdvanceSearch
    {
        public List<string> ListItems { get; private set; }

        public AdvanceSearch()
        {
            ListItems = new List<string> { "关键词", "推广计划", "推广组", "出价", "访问URL", "状态" };
        }
    }
}
