/*
 * Validates that a string is a plain decimal number within minValue..maxValue inclusive, adding
 * NOT_NUMBER_ERROR when the text does not fit the pattern and OUT_NUMBER_ERROR when its double
 * value falls outside the bounds.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using System.Text.RegularExpressions;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter IntegerFilter
    /// </summary>
    public class NumberFilter : IValidatorFilter
    {
        private double minValue;
        private double maxValue;

        public NumberFilter(double minValue, double maxValue)
        {
            this.minValue = minValue;
            this.maxValue = maxValue;
        }

        public void match(String value, List<string> errorList)
        {
            double num = -1;

            if (isNumber(value))
            {
                num = Convert.ToDouble(value);
            }
            else
            {
                errorList.Add(Constants.CpcConstants.NOT_NUMBER_ERROR);
                return;
            }

            if (num < minValue || num > maxValue)
            {
                errorList.Add(Constants.CpcConstants.OUT_NUMBER_ERROR);
            }
        }

        public bool isNumber(String args)
        {
            // Accepts an optional minus sign, digits and an optional fractional part, e.g. "-0.25"
            // and "12"; ".5", "1." and "1e3" are rejected, and a null argument throws
            // ArgumentNullException.
            Regex isNumber = new Regex(@"^-?\d+(\.\d+|\d*)$");
            return isNumber.IsMatch(args);
        }
    }
}
