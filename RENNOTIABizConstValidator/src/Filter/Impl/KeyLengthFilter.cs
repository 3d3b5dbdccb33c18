/*
 * Checks a key's byte length under Encoding.Default against the inherited bounds, discounting two
 * bytes when the whole key is one bracketed term, e.g. "[abc]" counts 5 − 2 = 3.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using System.Text.RegularExpressions;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter KeyLengthFilter
    /// </summary>
    public class KeyLengthFilter : LengthFilter
    {
        
        public KeyLengthFilter(int minLength, int maxLength):base(minLength,maxLength)
        {
        }

        /// <summary>
        /// This hides LengthFilter.match rather than overriding it, so it runs only through a
        /// KeyLengthFilter reference; calls through LengthFilter or IValidatorFilter run the base
        /// check instead.
        /// </summary>
        public new void match(string str, List<string> errorList)
        {
            if (str == null)
            {
                errorList.Add(Constants.CpcConstants.NULL_STRING_ERROR);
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

            // The bracket test uses the untrimmed str, so a key with surrounding spaces keeps its
            // brackets counted.
            if (isHaveBracket(str))
            {
                i_Len -= 2;
            }

            if (i_Len < minLength || i_Len > maxLength)
            {
                errorList.Add(Constants.CpcConstants.OUT_LENGTH_ERROR);
            }
        }

        private static Boolean isHaveBracket(String str)
        {
            Regex regex = new Regex(@"^\[[^\[\]]+\]$");
            return regex.IsMatch(str);
        }
    }
}
