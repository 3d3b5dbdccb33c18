/*
 * Base for composite validators. It owns an ordered list of child validators, and each subclass
 * decides in match how to run them and collect errors. Filters run in the order they are added
 * through addFilter or addFilters.
 */
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// 过滤组合器
    /// </summary>
    public abstract class CompositeValidatorFilter : IValidatorFilter
    {
        /// <summary>
        /// 过滤器列表。
        /// </summary>
        protected List<IValidatorFilter> filters = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public CompositeValidatorFilter()
        {
            // The list is created in the constructor, so the add methods never see a null list.
            filters = new List<IValidatorFilter>();
        }

        /// <summary>
        /// 增加多个过滤器。
        /// </summary>
        public void addFilters(List<IValidatorFilter> filters)
        {
            // Appends the given items in their order after any existing validators. Duplicates are
            // kept, and a null list throws.
            this.filters.AddRange(filters);
        }

        /// <summary>
        /// 增加单个过滤器。
        /// </summary>
        public void addFilter(IValidatorFilter filter)
        {
            this.filters.Add(filter);
        }


        /// <summary>
        /// 获取已有的过滤器。
        /// </summary>
        public List<IValidatorFilter> getFilters()
        {
            // Returns the live list, not a copy, so a caller that adds or removes items changes
            // which checks later match calls run.
            return filters;
        }

        /// <summary>
        /// 字符串匹配。
        /// </summary>
        public abstract void match(string str, List<string> errorList);
    }
}
