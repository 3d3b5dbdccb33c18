/*
 * Checks a string against a fixed list of allowed values, appending INVALID_STRING_ERROR when it
 * is absent and letting the empty string pass without a check.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter FixedValueFilter
    /// </summary>
    public class FixedValueFilter : IValidatorFilter
    {
        private List<string> fixedValue;

        public FixedValueFilter(List<string> fixedValue)
        {
            this.fixedValue = fixedValue;
        }

        void IValidatorFilter.match(string str, List<string> errorList)
        {
            if (str.Equals(""))
            {
                return;
            }

            // List<string>.Contains compares ordinally and case-sensitively, so "abc" does not
            // match an allowed "ABC".
            if (!fixedValue.Contains(str))
            {
                errorList.Add(Constants.CpcConstants.INVALID_STRING_ERROR);
            }

        }

    }
}
