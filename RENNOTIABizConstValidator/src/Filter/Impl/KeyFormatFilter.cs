/*
 * Accepts a key only when it is either free of square brackets or wrapped in exactly one outer
 * pair with none inside; anything else adds CPC_KEY_FORMMAT_ERROR, and null adds
 * NULL_STRING_ERROR.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter KeyFormatFilter
    /// </summary>
    public class KeyFormatFilter : IValidatorFilter
    {
        private static Boolean isCorrectFormat(String str)
        {
            // Examples: "abc" and "[abc]" pass; "[a]b", "[]" and "" fail, because both
            // alternatives need at least one character.
            Regex FORMAT_REGEX = new Regex(@"^(\[[^\[\]]+\]|[^\[\]]+)$");
            return FORMAT_REGEX.IsMatch(str);
        }

        public void match(String str, List<string> errorList)
        {
            if (str == null)
            {
                errorList.Add(CpcConstants.NULL_STRING_ERROR);
                return;
            }

            if (!isCorrectFormat(str))
            {
                errorList.Add(CpcConstants.CPC_KEY_FORMMAT_ERROR);
            }
        }
    }
}
