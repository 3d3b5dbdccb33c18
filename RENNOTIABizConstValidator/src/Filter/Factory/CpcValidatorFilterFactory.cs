/*
 * Builds validators for keyword-level CPC fields: the keyword, its visit URL, the mobile visit and
 * show URLs, the price, the match method and the use-group-price flag. Every method returns a new
 * AndValidatorFilter. A null input becomes a single null-string error; otherwise all its checks
 * run in add order, each adding its errors to the shared list. Several validators share constants:
 * the two mobile validators are built the same way, and the keyword price uses the same yuan
 * bounds as the group whitelist price.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// CPC相关字段验证器构造类。
    /// </summary>
    public class CpcValidatorFilterFactory
    {
        /// <summary>
        /// 提交关键词创建。
        /// 创建逻辑为：空格验证器->长度验证器->合法字符验证器。
        /// - 空格验证器
        /// - 长度验证器
        /// - 合法字符验证器
        /// </summary>
        public static IValidatorFilter creatKeyFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            IValidatorFilter filter1 = new HalfLengthFilter(CpcConstants.MIN_KEY_LENGTH, CpcConstants.MAX_KEY_LENGTH);
            IValidatorFilter filter2 = new InvalidCharFilter(CpcConstants.invalidKeyCharset);
            IValidatorFilter filter3 = new SpaceValidatorFilter();
            // The space check, created as filter3, is added first. Then come half-width length
            // within the keyword bounds and the invalid keyword charset.
            filter.addFilter(filter3);
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            return filter;
        }

        /// <summary>
        /// 关键词访问URL验证器创建。
        /// 创建逻辑为：长度验证器->无效字符验证器->URL格式验证器。
        /// - 长度验证器
        /// - 无效字符验证器
        /// - URL格式验证器
        /// </summary>
        public static IValidatorFilter createKeyVisitUrlFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // The length bounds and charset are the same as for the idea visit URL, but no space
            // check is added here.
            IValidatorFilter filter1 = new HalfLengthFilter(CpcConstants.MIN_KEY_VISIT_URL_LENGTH, CpcConstants.MAX_VISITURL_LENGTH);
            IValidatorFilter filter2 = new InvalidCharFilter(CpcConstants.invalidIdeaVisitUrlCharset);
            IValidatorFilter filter3 = new URLFilter();
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            filter.addFilter(filter3);
            return filter;
        }

        /// <summary>
        /// 关键词移动访问URL验证器创建
        /// 创建逻辑为：长度验证器->移动URL验证器
        /// - 长度验证器
        /// - 移动URL验证器
        /// </summary>
        public static IValidatorFilter createKeyVisitUrlFilter4Mobile()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // Only length and URLFilter4Mobile are applied; no invalid-character check is added
            // for mobile URLs.
            IValidatorFilter filter1 = new HalfLengthFilter(CpcConstants.MIN_KEY_VISIT_URL_LENGTH, CpcConstants.MAX_VISITURL_LENGTH);
            IValidatorFilter filter3 = new URLFilter4Mobile();
            filter.addFilter(filter1);
            filter.addFilter(filter3);
            return filter;
        }


        /// <summary>
        /// 关键词移动展现URL验证器创建
        /// 创建逻辑为：长度验证器->移动URL验证器
        /// - 长度验证器
        /// - 移动URL验证器
        /// </summary>
        public static IValidatorFilter createKeyShowUrlFilter4Mobile()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // This is built the same way as the mobile visit URL validator, including the visit
            // URL maximum as its length bound.
            IValidatorFilter filter1 = new HalfLengthFilter(CpcConstants.MIN_KEY_VISIT_URL_LENGTH, CpcConstants.MAX_VISITURL_LENGTH);
            IValidatorFilter filter3 = new URLFilter4Mobile();
            filter.addFilter(filter1);
            filter.addFilter(filter3);
            return filter;
        }

        /// <summary>
        /// 关键词价格验证器创建。
        /// 创建逻辑为:数字全匹配验证。
        /// - 数字全匹配验证。
        /// </summary>
        public static IValidatorFilter createKeyPriceFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // NumberFilter bounds the price by the minimum and maximum yuan constants.
            IValidatorFilter filter1 = new NumberFilter(CpcConstants.MIN_PRICE_YUAN, CpcConstants.MAX_PRICE_YUAN);
            filter.addFilter(filter1);
            return filter;
        }

        /// <summary>
        /// 匹配方式验证器创建。
        /// 创建逻辑为:空格验证器->固定值验证。
        /// - 空格验证器
        /// - 固定值验证
        /// </summary>
        public static IValidatorFilter createMatchMethodFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            IValidatorFilter filter1 = new SpaceValidatorFilter();
            // getMatchMethodList supplies the accepted values each time this method runs. The
            // space check runs before the membership test.
            IValidatorFilter filter2 = new FixedValueFilter(CpcConstants.getMatchMethodList());
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            return filter;
        }

        /// <summary>
        /// 是否使用推广组价格验证器创建。
        /// 创建逻辑为:空格验证器->固定值验证。
        /// - 空格验证器
        /// - 固定值验证
        /// </summary>
        public static IValidatorFilter createUseCpcGrpPriceFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            IValidatorFilter filter1 = new SpaceValidatorFilter();
            // The accepted values for the flag come from getUseCpcGrpPrice and are checked after
            // the space validator.
            IValidatorFilter filter2 = new FixedValueFilter(CpcConstants.getUseCpcGrpPrice());
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            return filter;
        }
    }
}
