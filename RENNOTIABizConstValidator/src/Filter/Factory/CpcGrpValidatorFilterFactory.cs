/*
 * Builds validators for promotion group fields: the group name and the whitelist price. Both
 * return an AndValidatorFilter. On null it adds a null-string error and stops. Otherwise it runs
 * every child check in order, so their errors build up in the caller's list.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 推广组相关字段验证器构造类。
    /// </summary>
    public class CpcGrpValidatorFilterFactory
    {
        /// <summary>
        /// 推广组名验证器创建。
        /// 创建逻辑为:空格验证器->长度验证器->无效字符验证器。
        /// - 空格验证器
        /// - 长度验证器
        /// - 无效字符验证器
        /// </summary>
        public static IValidatorFilter createCpcGrpNameFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            IValidatorFilter filter1 = new SpaceValidatorFilter();
            // Name length is bounded by the group-name minimum and maximum constants. This uses
            // LengthFilter, not the HalfLengthFilter that the URL validators use.
            IValidatorFilter filter2 = new LengthFilter(CpcConstants.MIN_GRPNAME_LENGTH, CpcConstants.MAX_GRPNAME_LENGTH);
            IValidatorFilter filter3 = new InvalidCharFilter(CpcConstants.invalidGrpCharSet);
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            filter.addFilter(filter3);
            return filter;
        }

        /// <summary>
        /// 推广组白名单价格验证器创建。
        /// 创建逻辑为:数字全匹配验证。
        /// - 数字全匹配验证。
        /// </summary>
        public static IValidatorFilter createCpcGrpPriceFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // Even with a single check, the composite gives the AndValidatorFilter null handling
            // before NumberFilter sees the string. The price bounds are the yuan constants.
            IValidatorFilter filter1 = new NumberFilter(CpcConstants.MIN_PRICE_YUAN, CpcConstants.MAX_PRICE_YUAN);
            filter.addFilter(filter1);
            return filter;
        }
 
    }
}
