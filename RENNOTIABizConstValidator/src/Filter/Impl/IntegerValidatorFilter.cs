/*
 * Checks an already-typed int against the inclusive range minValue..maxValue and appends
 * OUT_NUMBER_ERROR when it falls outside, e.g. 0 with bounds 1..5; the bounds themselves pass.
 */
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter IntegerFilter
    /// </summary>
    public class IntegerValidatorFilter : INumberValidatorFilter<int>
    {
        private int minValue;
        private int maxValue;

        public IntegerValidatorFilter(int minValue, int maxValue)
        {
            this.minValue = minValue;
            this.maxValue = maxValue;
        }

        public void match(int num, List<string> errorList)
        {
            if (num < minValue || num > maxValue)
            {
                errorList.Add(Constants.CpcConstants.OUT_NUMBER_ERROR);
            }
        }
    }
}
