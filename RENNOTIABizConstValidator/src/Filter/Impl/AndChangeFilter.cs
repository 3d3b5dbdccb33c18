/*
 * Runs a string through its child change filters in list order, each getting the previous one's
 * output, and returns the final string. With no filters, the input comes back unchanged.
 */
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// 与组合过滤器
    /// </summary>
    public class AndChangeFilter : CompositeChangeFilter
    {
        /// <summary>
        /// 字符串修改。
        /// </summary>
        /// <returns>string</returns>
        public override string change(string str)
        {
            IChangeFilter filter = null;
            for (int i = 0; i < filters.Count; i++)
            {
                filter = filters[i];
                // There is no null check here, so a null input reaches the first filter as is.
                str = filter.change(str);
                
            }
            return str;
        }
    }
}
