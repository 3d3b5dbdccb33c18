/*
 * Checks a number against a fixed list of allowed values and appends INVALID_NUMBER_ERROR when it
 * is absent; membership uses List<T>.Contains, so equality follows EqualityComparer<T>.Default.
 */
using RENNOTIA.BizConst.Validator.Filter.Iface;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter FixedNumberFilter
    /// </summary>
    public class FixedNumberFilter<T> : INumberValidatorFilter<T>
    {
        private List<T> fixedValue;

        public FixedNumberFilter(List<T> fixedValue)
        {
            this.fixedValue = fixedValue;
        }

        /// <summary>
        /// Explicit implementation, so match can be called only through an
        /// INumberValidatorFilter&lt;T&gt; reference.
        /// </summary>
        void INumberValidatorFilter<T>.match(T num, List<string> errorList)
        {

            if (!fixedValue.Contains(num))
            {
                errorList.Add(Constants.CpcConstants.INVALID_NUMBER_ERROR);
            }

        }

    }
}
