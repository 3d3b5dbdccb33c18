/*
 * Builds the validators for idea fields: title, first and second description, the extended
 * title/description, and the show and visit URLs. Each method wraps its checks in an
 * AndValidatorFilter. A null string gets one null-string error; otherwise every check runs in add
 * order and appends its errors to the caller's list. Since nothing short-circuits, the add order
 * only sets the order of messages, not which checks run. The local variable numbers do not follow
 * that order, so read the addFilter calls instead.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 创意相关字段验证器构造类。
    /// </summary>
    public class CpcIdeaValidatorFilterFactory
    {
        /// <summary>
        /// 创意标题验证器创建。
        /// 创建逻辑为:空格验证器->通配符验证器->地区通配符验证器->长度验证器。
        /// - 空格验证器
        /// - 通配符验证器
        /// - 地区通配符验证器
        /// - 长度验证器
        /// </summary>
        public static IValidatorFilter createCpcIdeaTitleFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            IValidatorFilter filter1 = new SpaceValidatorFilter();
            IValidatorFilter filter2 = new WildcardLengthFilter(CpcConstants.MIN_TITLE_LENGTH, CpcConstants.MAX_TITLE_LENTGH);
            IValidatorFilter filter3 = new WildcardFilter();
            IValidatorFilter filter4 = new RegionWildcardFilter();
            // Run order is space, wildcard, region wildcard, then the wildcard-aware length check
            // with the title bounds. filter2 is created second but added last.
            filter.addFilter(filter1);
            filter.addFilter(filter3);
            filter.addFilter(filter4);
            filter.addFilter(filter2);
            return filter;
        }

        /// <summary>
        /// 创意描述1验证器创建。
        /// 创建逻辑为:空格验证器->通配符验证器->地区通配符验证器->长度验证器。
        /// - 空格验证器
        /// - 通配符验证器
        /// - 地区通配符验证器
        /// - 长度验证器
        /// </summary>
        public static IValidatorFilter createCpcIdeaDesOneFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            IValidatorFilter filter1 = new WildcardLengthFilter(CpcConstants.MIN_DESC_LENGTH, CpcConstants.MAX_DESC_LENTGH);
            IValidatorFilter filter2 = new WildcardFilter();
            IValidatorFilter filter3 = new SpaceValidatorFilter();
            IValidatorFilter filter4 = new RegionWildcardFilter();
            // This is the same sequence as the title validator, with the description length
            // bounds; here the length filter is filter1 and is still added last.
            filter.addFilter(filter3);
            filter.addFilter(filter2);
            filter.addFilter(filter4);
            filter.addFilter(filter1);
            return filter;
        }

        /// <summary>
        /// 创意描述2验证器创建。
        /// 创建逻辑为:通配符验证器->地区通配符验证器->长度验证器。
        /// - 通配符验证器
        /// - 地区通配符验证器
        /// - 长度验证器
        /// </summary>
        public static IValidatorFilter createCpcIdeaDesSecondFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            IValidatorFilter filter1 = new WildcardLengthFilter(CpcConstants.MIN_SECONDDESC_LENGTH, CpcConstants.MAX_SECONDDESC_LENGTH);
            IValidatorFilter filter2 = new WildcardFilter();
            IValidatorFilter filter3 = new RegionWildcardFilter();
            // No space check is added here, so this composite runs three checks: wildcard, region
            // wildcard, and length within the second-description bounds.
            filter.addFilter(filter2);
            filter.addFilter(filter3);
            filter.addFilter(filter1);
            return filter;
        }

        /// <summary>
        /// 创意扩展标题与描述通用验证器创建
        /// 创建逻辑为：无效字符验证器
        /// - 无效字符验证器
        /// </summary>
        public static IValidatorFilter createCpcIdeaSubTitleOrSubDesFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // Only the invalid-character check runs, with the same charset constant the
            // recommend-case phone validator uses.
            IValidatorFilter filter1 = new InvalidCharFilter(CpcConstants.invalidTitleOrDescCharset);
            filter.addFilter(filter1);
            return filter;
        }

        /// <summary>
        /// 创意展现URL验证器创建。
        /// 创建逻辑为：长度验证器->无效字符验证器->URL格式验证器->中文检测验证器。
        /// - 长度验证器
        /// - 无效字符验证器
        /// - URL格式验证器
        /// - 检测中文
        /// </summary>
        public static IValidatorFilter createShowUrlFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // Length is measured by HalfLengthFilter, between the key visit URL minimum and the
            // show URL maximum constants.
            IValidatorFilter filter1 = new HalfLengthFilter(CpcConstants.MIN_KEY_VISIT_URL_LENGTH, CpcConstants.MAX_SHOWURL_LENTGH);
            IValidatorFilter filter2 = new InvalidCharFilter(CpcConstants.invalidUrlCharset);
            IValidatorFilter filter3 = new URLFilter();
            IValidatorFilter filter4 = new ChineseCharacterFilter();
            // Chinese detection runs last, after the URL format check, and adds at most one error.
            // No space check is added for show URLs.
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            filter.addFilter(filter3);
            filter.addFilter(filter4);
            return filter;
        }

        /// <summary>
        /// 创意访问URL验证器创建。
        /// 创建逻辑为：空格验证器->长度验证器->无效字符验证器->URL格式验证器。
        /// - 空格验证器
        /// - 长度验证器
        /// - 无效字符验证器
        /// - URL格式验证器
        /// </summary>
        public static IValidatorFilter createVisitUrlFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // The bounds are the general URL minimum and the visit URL maximum. The charset is the
            // visit URL one, which keyword visit URLs also use.
            IValidatorFilter filter1 = new HalfLengthFilter(CpcConstants.MIN_URL_LENGTH, CpcConstants.MAX_VISITURL_LENGTH);
            IValidatorFilter filter2 = new InvalidCharFilter(CpcConstants.invalidIdeaVisitUrlCharset);
            IValidatorFilter filter3 = new URLFilter();
            IValidatorFilter filter4 = new SpaceValidatorFilter();
            // The space check is added first although it is created last, so its error, if any,
            // comes before the length, charset and URL format errors.
            filter.addFilter(filter4);
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            filter.addFilter(filter3);
            return filter;
        }
    }
}
