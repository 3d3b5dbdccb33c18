/*
 * Builds the general string normaliser: a new AndChangeFilter holding five change filters. They
 * are registered in this order: special characters from CpcConstants.keySpecCharset to spaces,
 * Traditional to Simplified, full-width to half-width, upper to lower case, and merging spaces. It
 * matches CpcChangeFilterFactory.creatKeyChangeFilter except for the added case step.
 */
using RENNOTIA.BizConst.Validator.Filter.Impl;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Constants;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 通用转换工具的工厂类
    /// </summary>
    public class ChangeFilterFactory
    {

        /// <summary>
        /// 创建字符串类型转换器
        /// </summary>
        /// <returns>字符串类型转换器</returns>
        public static IChangeFilter createStringFilter()
        {
            // Each call builds a fresh composite and fresh filters, so callers never share
            // instances.
            CompositeChangeFilter ret = new AndChangeFilter();
            // 特定字符替换为空格
            IChangeFilter filterSpecChar = new SpecificChar2SpaceFilter(CpcConstants.keySpecCharset);
            // 繁转简
            IChangeFilter filterTraditionChinese2Simple = new Tradition2SimpleFilter();
            // 全角转半角
            IChangeFilter filterFull2Half = new Full2HalfFilter();
            // 大写转小写
            IChangeFilter filterUpper2Lower = new Upper2lowerFilter();

            // 去掉多余的空格
            IChangeFilter filterMergeSpace = new MergeSpaceFilter();

            ret.addFilter(filterSpecChar);
            ret.addFilter(filterTraditionChinese2Simple);
            ret.addFilter(filterFull2Half);
            ret.addFilter(filterUpper2Lower);
            ret.addFilter(filterMergeSpace);

            return ret;
        }

    }
}
