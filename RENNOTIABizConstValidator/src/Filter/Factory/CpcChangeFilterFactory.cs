/*
 * Builds the keyword normaliser: a new AndChangeFilter with filters for special characters to
 * spaces, Traditional to Simplified, full-width to half-width and merging spaces, registered in
 * that order.
 */
using RENNOTIA.BizConst.Validator.Filter.Impl;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Constants;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// CPC通用转换工具的工厂类
    /// </summary>
    public class CpcChangeFilterFactory
    {
        /// <summary>
        /// 创建关键词转换器
        /// </summary>
        /// <returns>关键词转换器</returns>
        public static IChangeFilter creatKeyChangeFilter()
        {
            CompositeChangeFilter ret = new AndChangeFilter();
            // 特定字符替换为空格
            IChangeFilter filterSpecChar = new SpecificChar2SpaceFilter(CpcConstants.keySpecCharset);
            // 繁转简
            IChangeFilter filterTraditionChinese2Simple = new Tradition2SimpleFilter();
            // 全角转半角
            IChangeFilter filterFull2Half = new Full2HalfFilter();
            // 去掉多余的空格
            IChangeFilter filterMergeSpace = new MergeSpaceFilter();

            // Unlike ChangeFilterFactory.createStringFilter, this composite has no upper-to-lower
            // step.
            ret.addFilter(filterSpecChar);
            ret.addFilter(filterTraditionChinese2Simple);
            ret.addFilter(filterFull2Half);
            ret.addFilter(filterMergeSpace);
            return ret;
        }
    }
}
