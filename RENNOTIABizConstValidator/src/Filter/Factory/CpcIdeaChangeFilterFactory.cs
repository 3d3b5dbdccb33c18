/*
 * Builds the change chains that normalise idea text: title and description text, the phone sub
 * field, and the URL. Each method returns an AndChangeFilter whose steps run in the order added,
 * each on the previous step's output. The order of the addFilter calls is therefore the order of
 * the transformation. The phone chain works in the opposite direction to the other two, converting
 * half-width to full-width.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 创意相关字符串格式修改过滤器构造类。
    /// </summary>
    public class CpcIdeaChangeFilterFactory
    {
        /// <summary>
        /// 创意标题与描述修改过滤创建。
        /// 创建逻辑为:去除创意标题与描述字符集外的字符->变中文繁体为简体->全角转半角-》合并多个空格，去掉连续空格中除第一个外的空格。
        /// - 去除创意标题与描述字符集外的字符
        /// - 变中文繁体为简体
        /// - 全角转半角
        /// - 合并多个空格，去掉连续空格中除第一个外的空格
        /// </summary>
        public static IChangeFilter createCpcIdeaTitleOrDescribeFilter()
        {
            CompositeChangeFilter filter = new AndChangeFilter();
            IChangeFilter filter1 = new SpecificChar2SpaceFilter(CpcConstants.titleOrDescCharset);      // 去除创意标题与描述字符集外的字符
            IChangeFilter filter2 = new Tradition2SimpleFilter();   // 变中文繁体为简体
            IChangeFilter filter3 = new Full2HalfFilter();          // 全角转半角
            IChangeFilter filter4 = new MergeSpaceFilter();         // 合并多个空格，去掉连续空格中除第一个外的空格
            // Width conversion comes after the traditional-to-simplified step, and space merging
            // comes last, so the merge sees every space the earlier steps leave.
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            filter.addFilter(filter3);
            filter.addFilter(filter4);
            return filter;
        }

        /// <summary>
        /// 创意电话修改过滤器创建。
        /// 创建逻辑为:半角变全角过滤器。
        /// - 半角变全角过滤器
        /// </summary>
        public static IChangeFilter createCpcIdeaSubChangeFilter()
        {
            // The chain holds one step, so its result is that step's output; the half-width
            // charset constant is passed to that step.
            CompositeChangeFilter filter = new AndChangeFilter();
            IChangeFilter filter1 = new Half2FullFilter(CpcConstants.halfCharSet);    // 半角变全角过滤器
            filter.addFilter(filter1);
            return filter;
        }


        /// <summary>
        /// 创意URL修改过滤器创建。
        /// 创建逻辑为:全角变半角过滤器->URL补全http://头过滤器和多个tab合并->特定字符(tab/空格)变空格过滤器->合并多个空格，去掉连续空格中除第一个外的空格。
        /// - 全角变半角过滤器
        /// - URL补全http://头过滤器和多个tab合并
        /// - 特定字符(tab/空格)变空格过滤器
        /// - 合并多个空格，去掉连续空格中除第一个外的空格
        /// </summary>
        public static IChangeFilter createCpcIdeaUrlFilter()
        {
            CompositeChangeFilter filter = new AndChangeFilter();
            IChangeFilter filter1 = new Full2HalfFilter();        // 全角变半角过滤器，必须放在最前面
            IChangeFilter filter2 = new URLAddHttpHeadAndMergeTabFilter();    // URL补全http://头过滤器和多个tab合并
            IChangeFilter filter3 = new SpecificChar2SpaceFilter(CpcConstants.URL_SPEC_CHAR);   // 特定字符变空格过滤器
            IChangeFilter filter4 = new MergeSpaceFilter();   // 合并多个空格，去掉连续空格中除第一个外的空格
            // Full-to-half conversion is added first, as its own comment requires. The later steps
            // that handle the http head, tabs and spaces therefore see half-width characters, not
            // full-width forms.
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            filter.addFilter(filter3);
            filter.addFilter(filter4);
            return filter;
        }
    }
}
