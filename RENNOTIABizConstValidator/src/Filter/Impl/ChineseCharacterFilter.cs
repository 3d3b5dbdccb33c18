/*
 * Adds one error when a string contains any character from U+4E00 to U+9FBF, part of the CJK
 * Unified Ideographs block. match is implemented explicitly, so it is reachable only through an
 * IValidatorFilter reference, as the composites call it.
 */
using System.Collections.Generic;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// 中文检查过滤器。
    /// </summary>
    public class ChineseCharacterFilter : IValidatorFilter
    {
        void IValidatorFilter.match(string str, List<string> errorList)
        {
            if (str == null)
            {
                errorList.Add(CpcConstants.BLANK_STRING_ERROR);
                return;
            }
            // Null gets the blank-string error, but an empty or whitespace-only string passes with
            // no error.
            if (str.Trim().Equals(""))
            {
                return;
            }

            int len = str.Length;
            for (int i = 0; i < len; i++)
            {
                int c = str[i];
                // Only the first match is reported: for "ab中文" the loop stops at index 2 with one
                // error. Full-width punctuation lies outside this range and is not flagged.
                if (c >= 0x4e00 && c <= 0x9fbf)
                {
                    errorList.Add(CpcConstants.EXIST_CHINESE_CHARACTER_ERROR);
                    break;
                }
            }
            return;
        }
    }
}
