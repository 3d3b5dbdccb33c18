/*
 * Checks that a string's byte length under Encoding.Default, taken after passing it through
 * CharCodeUtils.w2h and trimming, lies within minLength..maxLength inclusive; null adds
 * NULL_STRING_ERROR and blank strings pass unchecked.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.Domain.Util;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using System.Text;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter LengthFilter
    /// </summary>
    public class HalfLengthFilter : IValidatorFilter
    {
        protected int minLength;
        protected int maxLength;

        public HalfLengthFilter()
        { }

        public HalfLengthFilter(int minLength, int maxLength)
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

            // If w2h or GetByteCount throws, the exception is written to the console and i_Len
            // stays 0, so the string is judged as zero bytes long.
            int i_Len = 0;

            try
            {
                str = CharCodeUtils.w2h(str);
                i_Len = Encoding.Default.GetByteCount(str.Trim());
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            // With bounds 1..4, "abcde" counts 5 bytes and adds OUT_LENGTH_ERROR.
            if (i_Len < minLength || i_Len > maxLength)
            {
                errorList.Add(Constants.CpcConstants.OUT_LENGTH_ERROR);
            }
        }


    }
}
