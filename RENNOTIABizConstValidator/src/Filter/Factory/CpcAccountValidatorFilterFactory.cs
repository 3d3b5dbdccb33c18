/*
 * Builds validator filters for the account-level CPC budget, region and IP fields. Each factory
 * method creates a new AndValidatorFilter holding one filter and returns it as an
 * IValidatorFilter.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Impl;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// CPC账户级字段工厂类
    /// </summary>
    public class CpcAccountValidatorFilterFactory
    {

        /// <summary>
        /// 创建CPC账户级预算过滤器
        /// </summary>
        /// <returns>CPC账户级预算过滤器</returns>
        public static IValidatorFilter createCpcAccountBudgetFilter()
        {
            CompositeValidatorFilter ret = new AndValidatorFilter();
            // The budget range comes from CpcConstants.MIN_BUDGET_VALUE and MAX_BUDGET_VALUE;
            // IntegerFilter decides whether the bounds are inclusive.
            IValidatorFilter fil = new IntegerFilter(CpcConstants.MIN_BUDGET_VALUE, CpcConstants.MAX_BUDGET_VALUE);
            ret.addFilter(fil);
            return ret;
        }

        public static IValidatorFilter createCpcAccountRegionFilter()
        {
            CompositeValidatorFilter ret = new AndValidatorFilter();
            // Regions are checked against the fixed CpcConstants.REGION_NAME_LIST.
            IValidatorFilter fil = new FixedValueFilter(CpcConstants.REGION_NAME_LIST);
            ret.addFilter(fil);
            return ret;
        }

        public static IValidatorFilter createCpcAccountIPFilter()
        {
            CompositeValidatorFilter ret = new AndValidatorFilter();
            IValidatorFilter fil = new IPFilter();
            ret.addFilter(fil);
            return ret;
        }
    }
}
