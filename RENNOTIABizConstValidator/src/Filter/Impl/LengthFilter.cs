/*
 * Checks that a trimmed string's length in bytes under Encoding.Default lies within
 * minLength..maxLength inclusive, so a character outside ASCII may count as more than one; null
 * adds NULL_STRING_ERROR and blank strings pass unchecked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Validator.Domain.Util;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter LengthFilter
    /// </summary>
    public class LengthFilter : IValidatorFilter
    {
        protected int minLength;
        protected int maxLength;

        /// <summary>
        /// Leaves both bounds at 0 unless a subclass sets the protected fields, so any non-blank
        /// string would fail the range check.
        /// </summary>
        public LengthFilter()
        {}

        public LengthFilter(int minLength, int maxLength)
        {
            this.minLength = minLength;
            this.maxLength = maxLength;
        }

        public void match(string str, List<string> errorList)
        {
            if (str == null)
            {
                errorList.Add(Constants.CpcConstants.NULL_STRING_ERROR);
                return;
            }
            if (str.Trim() == "")
            {
                return;
            }

            int i_Len = 0;

            try
            {
                i_Len = Encoding.Default.GetByteCount(str.Trim());
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            // If GetByteCount threw, i_Len is still 0 and the string is compared as zero bytes
            // long.
            if (i_Len < minLength || i_Len > maxLength)
            {
                errorList.Add(Constants.CpcConstants.OUT_LENGTH_ERROR);
            }
        }


    }
}
