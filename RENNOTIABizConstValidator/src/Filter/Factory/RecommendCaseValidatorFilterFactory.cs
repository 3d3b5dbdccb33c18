/*
 * Builds the validator for a recommend-case phone field: a length check followed by the invalid
 * title/description charset check, combined in an AndValidatorFilter.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 推广实例相关字段验证器构造类。
    /// </summary>
    public class RecommendCaseValidatorFilterFactory
    {
        /// <summary>
        /// 创建推荐实例验证器。
        /// - 长度验证器
        /// - 无效字符验证器
        /// </summary>
        public static IValidatorFilter createRecommendCaseTelFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // The bounds 0 and 26 are literals, not CpcConstants values, so changing them means
            // editing this line.
            IValidatorFilter filter1 = new LengthFilter(0, 26);
            IValidatorFilter filter2 = new InvalidCharFilter(CpcConstants.invalidTitleOrDescCharset);
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            return filter;
        }


    }
}
