/*
 * Builds the change chain for a promotion plan name. It has the same shape as the group-name chain
 * but uses the plan's own specific-character set. The steps run in add order, each on the previous
 * step's output.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 推广计划相关字符串格式修改过滤器构造类。
    /// </summary>
    public class CpcPlanChangeFilterFactory
    {
        /// <summary>
        /// 推广计划名修改过滤器创建。
        /// 创建逻辑为:特定字符变空格过滤器->合并多个空格，去掉连续空格中除第一个外的空格。
        /// - 特定字符变空格过滤器
        /// - 合并多个空格，去掉连续空格中除第一个外的空格
        /// </summary>
        public static IChangeFilter createCpcPlanNameChangeFilter()
        {
            CompositeChangeFilter filter = new AndChangeFilter();
            IChangeFilter filter1 = new SpecificChar2SpaceFilter(CpcConstants.planSpecCharSet);    // 特定字符变空格过滤器
            IChangeFilter filter2 = new MergeSpaceFilter();     // 合并多个空格，去掉连续空格中除第一个外的空格
            // The space merge must stay after the character step so it collapses any space runs
            // present once that step has run.
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            return filter;
        }
    }
}
