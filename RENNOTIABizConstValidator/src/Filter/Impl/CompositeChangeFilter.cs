/*
 * Base for composite change filters. It owns an ordered list of child filters, and each subclass
 * decides in change how to apply them. Filters run in the order they are added through addFilter
 * or addFilters.
 */
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// 过滤组合器
    /// </summary>
    public abstract class CompositeChangeFilter : IChangeFilter
    {
        /// <summary>
        /// 过滤器列表。
        /// </summary>
        protected List<IChangeFilter> filters = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public CompositeChangeFilter()
        {
            // The list is created in the constructor, so the add methods never see a null list.
            filters = new List<IChangeFilter>();
        }

        /// <summary>
        /// 增加多个过滤器。
        /// </summary>
        public void addFilters(List<IChangeFilter> filters)
        {
            // Appends the given items in their order after any existing filters. Duplicates are
            // kept, and a null list throws.
            this.filters.AddRange(filters);
        }

        /// <summary>
        /// 增加单个过滤器。
        /// </summary>
        public void addFilter(IChangeFilter filter)
        {
            this.filters.Add(filter);
        }


        /// <summary>
        /// 获取已有的过滤器。
        /// </summary>
        public List<IChangeFilter> getFilters()
        {
            // Returns the live list, not a copy, so a caller that adds or removes items changes
            // what later change calls run.
            return filters;
        }

        /// <summary>
        /// 字符串修改。
        /// </summary>
        /// <returns>string</returns>
        public abstract string change(string str);
    }
}
