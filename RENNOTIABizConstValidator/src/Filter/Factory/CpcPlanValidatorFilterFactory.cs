/*
 * Builds validators for promotion plan fields: name, daily budget, region and the union-show flag.
 * Each returns an AndValidatorFilter; a null input yields one null-string error, otherwise each
 * child check runs and appends its own errors. The region and union-show validators accept only
 * values from lists that CpcConstants supplies. One list is a field; the other comes from a getter
 * that is called when the validator is built.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 推广计划相关字段验证器构造类。
    /// </summary>
    public class CpcPlanValidatorFilterFactory
    {
        /// <summary>
        /// 推广计划名验证器创建。
        /// 创建逻辑为:空格验证器->长度验证器->无效字符验证器。
        /// - 空格验证器
        /// - 长度验证器
        /// - 无效字符验证器
        /// </summary>
        public static IValidatorFilter createCpcPlanNameFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            IValidatorFilter filter1 = new LengthFilter(CpcConstants.MIN_CPCPLAN_LENGTH, CpcConstants.MAX_CPCPLAN_LENGTH);
            IValidatorFilter filter2 = new SpaceValidatorFilter();
            IValidatorFilter  filter3 = new InvalidCharFilter(CpcConstants.invalidPlanChartSet);
            // The space check runs first, then length within the plan bounds, then invalid
            // characters; the add order sets this, not the variable names.
            filter.addFilter(filter2);
            filter.addFilter(filter1);
            filter.addFilter(filter3);
            return filter;
        }

        /// <summary>
        /// 推广计划日预算验证器创建。
        /// 创建逻辑为:整数验证。
        /// - 整数验证
        /// </summary>
        public static IValidatorFilter createCpcPlanBudgetFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // The budget must pass IntegerFilter within the minimum and maximum budget constants.
            IValidatorFilter filter1 = new IntegerFilter(CpcConstants.MIN_BUDGET_VALUE, CpcConstants.MAX_BUDGET_VALUE);
            filter.addFilter(filter1);
            return filter;
        }

        /// <summary>
        /// 推广计划地域验证器创建。
        /// 创建逻辑为:固定值验证。
        /// - 固定值验证
        /// </summary>
        public static IValidatorFilter createCpcPlanRegionFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // REGION_NAME_LIST is passed directly as the set of accepted region names.
            IValidatorFilter filter1 = new FixedValueFilter(CpcConstants.REGION_NAME_LIST);
            filter.addFilter(filter1);
            return filter;
        }


        /// <summary>
        /// 推广计划联合展现验证器创建。
        /// 创建逻辑为:固定值验证。
        /// - 固定值验证
        /// </summary>
        public static IValidatorFilter createCpcPlanIsUnionShowFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            // The accepted list is fetched through getIsUnionShowList each time this method builds
            // a validator.
            IValidatorFilter filter1 = new FixedValueFilter(CpcConstants.getIsUnionShowList());
            filter.addFilter(filter1);
            return filter;
        }
    }
}
