/*
 * Validates that a string is a whole number within minValue..maxValue inclusive, adding at most
 * one error: NOT_INTEGER_ERROR when the text is not an optional minus sign followed by digits,
 * otherwise OUT_NUMBER_ERROR when it does not parse as int or falls outside the bounds.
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
    public class IntegerFilter : IValidatorFilter
    {
        private int minValue;
        private int maxValue;

        public IntegerFilter(int minValue, int maxValue)
        {
            this.minValue = minValue;
            this.maxValue = maxValue;
        }

        public void match(string value, List<string> errorList)
        {
            int num = -1;
            if (isNumber(value))
            {
                // A digit string beyond int range passes the regex and is reported as out of
                // number range.
                if (!int.TryParse(value, out num))
                {
                    errorList.Add(Constants.CpcConstants.OUT_NUMBER_ERROR);
                    return;
                }
            }
            else
            {
                errorList.Add(Constants.CpcConstants.NOT_INTEGER_ERROR);
                return;
            }

            // With bounds 1..10, "007" parses to 7 and passes, while "-3" adds OUT_NUMBER_ERROR.
            if (num < minValue || num > maxValue)
            {
                errorList.Add(Constants.CpcConstants.OUT_NUMBER_ERROR);
            }
        }

        public static bool isNumber(string args)
        {

            // Regex.IsMatch throws ArgumentNullException for a null value, so match does not
            // accept null.
            Regex regex = new Regex(@"^-?\d+$");
            return regex.IsMatch(args);
        }
    }
}
