/*
 * Builds two string-normalising chains for extended-idea sub-chain fields, one for names and one
 * for URLs. Each method creates an AndChangeFilter, which passes the string through its filters in
 * the order they were added, feeding each filter's output to the next. The chain is returned typed
 * as IChangeFilter. Every call builds new filter objects, so no chain is shared between callers.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 扩展创意相关字符串格式修改过滤器构造类。
    /// </summary>
    public class CpcExtraIdeaChangeFilterFactory
    {
        /// <summary>
        /// 创建逻辑为:去除单元字符集外字符->变繁体为简体->全角转半角-》合并多个空格，去掉连续空格中除第一个外的空格。
        /// - 去除单元字符集外的字符
        /// - 变中文繁体为简体
        /// - 全角转半角
        /// - 合并多个空格，去掉连续空格中除第一个外的空格
        /// </summary>
        public static IChangeFilter createCpcExIdeaSubChainNameFilter()
        {
            // The composite is held as CompositeChangeFilter so addFilter is available; callers
            // only see the IChangeFilter interface.
            CompositeChangeFilter filter = new AndChangeFilter();
            // 去除单元字符集外的字符
            IChangeFilter filter1 = new SpecificChar2SpaceFilter(CpcConstants.exIdeaSubChainNameCharset);
            // 变中文繁体为简体
            IChangeFilter filter2 = new Tradition2SimpleFilter();
            // 全角转半角
            IChangeFilter filter3 = new Full2HalfFilter();
            // 合并多个空格，去掉连续空格中除第一个外的空格
            IChangeFilter filter4 = new MergeSpaceFilter();
            // Add order is run order, so the charset step runs first and the space merge runs
            // last, collapsing any space runs present after the earlier steps.
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            filter.addFilter(filter3);
            filter.addFilter(filter4);
            return filter;
        }

        /// <summary>
        /// 创建逻辑为:全角转半角-》合并多个空格，去掉连续空格中除第一个外的空格。
        /// - 全角转半角
        /// - 合并多个空格，去掉连续空格中除第一个外的空格
        /// </summary>
        public static IChangeFilter createCpcExIdeaSubChainUrlFilter()
        {
            // Unlike the name chain, there is no charset step and no traditional-to-simplified
            // step, so URL text only has its width and spacing changed.
            CompositeChangeFilter filter = new AndChangeFilter();
            // 全角转半角
            IChangeFilter filter3 = new Full2HalfFilter();
            // 合并多个空格，去掉连续空格中除第一个外的空格
            IChangeFilter filter4 = new MergeSpaceFilter();
            filter.addFilter(filter3);
            filter.addFilter(filter4);
            return filter;
        }
    }
}
