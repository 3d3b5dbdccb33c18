/*
 * Builds the validator for the report performance-data level field. The value must pass the space
 * check and then match one of the values returned by getReportPerformanceDataList.
 */
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Filter.Impl;

namespace RENNOTIA.BizConst.Validator.Filter.Factory
{
    /// <summary>
    /// 报表相关字段验证器工厂类
    /// </summary>
    public class ReportValidatorFilterFactory
    {
        /// <summary>
        /// 报表展现级别固定值验证
        /// 创建逻辑为:空格验证器->固定值验证。
        /// - 空格验证器
        /// - 固定值验证
        /// </summary>
        public static IValidatorFilter createReportPerformanceDataFilter()
        {
            CompositeValidatorFilter filter = new AndValidatorFilter();
            IValidatorFilter filter1 = new SpaceValidatorFilter();
            IValidatorFilter filter2 = new FixedValueFilter(CpcConstants.getReportPerformanceDataList());
            // Both checks run on any non-null input, so a value that fails both yields two errors,
            // with the space error first.
            filter.addFilter(filter1);
            filter.addFilter(filter2);
            return filter;
        }


    }
}
