/*
 * Measures a string's byte length under Encoding.Default against the inherited bounds, not
 * counting the two brace bytes of each {…} wildcard, e.g. ASCII "{abc}de" counts 7 − 2 = 5.
 */
using RENNOTIA.BizConst.Validator.Domain.Util;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter WildcardLengthFilter
    /// </summary>
    public class WildcardLengthFilter : LengthFilter
    {
        public WildcardLengthFilter(int minLength, int maxLength)
            : base(minLength, maxLength)
        {

        }

       

        /// <summary>
        /// Hides LengthFilter.match instead of overriding it, so this logic runs only through a
        /// WildcardLengthFilter reference.
        /// </summary>
        public new void match(String str, List<String> errorList)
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

            str = replaceStr(str);
            // Wildcards are counted after escaped forms are blanked but before w2h runs; an empty
            // "{}" counts as one, and a silently caught exception below leaves i_Len at 0.
            int wildcardCount = getWildcardCount(str);
            int i_Len = 0;
            try
            {
                str = CharCodeUtils.w2h(str);
                i_Len = Encoding.Default.GetByteCount(str.Trim()) - wildcardCount * 2;
            }
            catch (Exception)
            {
            }

            if (i_Len < minLength || i_Len > maxLength)
            {
                errorList.Add(Constants.CpcConstants.OUT_LENGTH_ERROR);
            }
        }

        private String replaceStr(String str)
        {
            String newStr = str;
            // Each three-character sequence of colon, backslash and brace, with ASCII or
            // full-width colon, becomes one space, so escaped braces are neither counted as
            // wildcards nor subtracted.
            newStr = newStr.Replace(":\\{", " ");
            newStr = newStr.Replace(":\\}", " ");
            newStr = newStr.Replace("：\\{", " ");
            newStr = newStr.Replace("：\\}", " ");

            return newStr;
        }

        private static int getWildcardCount(String str)
        {
            Regex regex = new Regex(@"\{[^{}]*\}");
            return regex.Matches(str).Count;
        }
    }
}
