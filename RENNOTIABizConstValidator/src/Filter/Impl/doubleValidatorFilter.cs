/*
 * Checks that a double lies within a range fixed at construction and adds an out-of-range error
 * otherwise. The check is reachable only through the INumberValidatorFilter<double> interface.
 */
using System.Collections.Generic;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// 数字验证。
    /// </summary>
    public class doubleValidatorFilter : INumberValidatorFilter<double>
    {
        private double minValue;
        private double maxValue;

        public doubleValidatorFilter(double minValue, double maxValue)
        {
            this.minValue = minValue;
            this.maxValue = maxValue;
        }

        void INumberValidatorFilter<double>.match(double num, List<string> errorList)
        {
            // Both bounds are inclusive: with bounds 1 and 10, both 1 and 10 pass and 10.5 fails.
            // NaN makes both comparisons false, so it adds no error.
            if (num < minValue || num > maxValue)
            {
                errorList.Add(CpcConstants.OUT_NUMBER_ERROR);
            }
        }
    }
}
