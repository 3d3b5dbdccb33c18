/*
 * Builds the validator for an extended-idea sub-chain name as an AndValidatorFilter holding three
 * checks. Each check appends its own messages to the shared error list. The composite does not
 * stop at the first failure, so one bad name can produce several errors.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 扩展创意相关字段验证器构造类。
    /// </summary>
    public class CpcExtraIdeaValidatorFilterFactory
    {
        /// <summary>
        /// 扩展创意闭链主题词验证器创建。
        /// 创建逻辑为:空格验证器->无效字符验证器->变长度验证器。
        /// - 空格验证器
        /// - 无效字符验证器
        /// - 变长度验证器
        /// </summary>
        public static IValidatorFilter createCpcExIdeaSubChainNameFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            IValidatorFilter filter1 = new SpaceValidatorFilter();
            IValidatorFilter filter4 = new WildcardLengthFilter(CpcConstants.CPC_EXTRA_IDEA_SINGLE_SUBCHAIN_NAME_MIN_LEN, CpcConstants.CPC_EXTRA_IDEA_SINGLE_SUBCHAIN_NAME_MAX_LEN);
            IValidatorFilter filter3 = new InvalidCharFilter(CpcConstants.invalidExtraIdeaSubChainNameCharset);
            // Checks run in the order added: space, invalid characters, then length. The length
            // filter is created before the charset one but is added after it.
            filter.addFilter(filter1);
            filter.addFilter(filter3);
            filter.addFilter(filter4);
            return filter;
        }
    }
}
