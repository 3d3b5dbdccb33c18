/*
 * Builds the change chain that normalises a promotion group name before it is validated. The
 * returned AndChangeFilter applies the specific-character step and then the space merge, each on
 * the output of the step before.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;


namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 推广组相关字符串格式修改过滤器构造类。
    /// </summary>
    public class CpcGrpChangeFilterFactory
    {
        /// <summary>
        /// 推广组名修改过滤器创建。
        /// 创建逻辑为:特定字符变空格过滤器->合并多个空格，去掉连续空格中除第一个外的空格。
        /// - 特定字符变空格过滤器
        /// - 合并多个空格，去掉连续空格中除第一个外的空格
        /// </summary>
        public static IChangeFilter createCpcGrpNameChangeFilter()
        {
            CompositeChangeFilter filter = new AndChangeFilter();
            IChangeFilter filter1 = new SpecificChar2SpaceFilter(CpcConstants.groupSpecCharSet);    // 特定字符变空格过滤器
            IChangeFilter filter2 = new MergeSpaceFilter();     // 合并多个空格，去掉连续空格中除第一个外的空格
            // The merge must follow the character step so it collapses any space runs present
            // after that step.
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            return filter;
        }
    }
}
