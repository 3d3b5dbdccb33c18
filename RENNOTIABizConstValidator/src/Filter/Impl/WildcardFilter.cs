/*
 * Checks that curly-brace wildcards are balanced and not nested, after passing the string through
 * CharCodeUtils.w2h and blanking ":{" and ":}"; each failed check adds EXIST_INVALID_BRACE_ERROR,
 * and null adds BLANK_STRING_ERROR.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RENNOTIA.BizConst.Validator.Domain.Util;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
	/// <summary>
	/// Filter WildcardFilter
	/// </summary>
	public class WildcardFilter : IValidatorFilter
	{
        public void match(string str, List<string> errorList)
        {
            if (str == null)
            {
                errorList.Add(Constants.CpcConstants.BLANK_STRING_ERROR);
                return;
            }

            String halfString = CharCodeUtils.w2h(str);

            // 滤过所有的有效括号{:\{} 包含和{:\}}包含的
            halfString = Regex.Replace(halfString, @"\:\{|\:\}", " ");
            // 匹配嵌套的括号
            Regex regex = new Regex(@"\{[^\}]*\{(.)*\}[^\{]*\}");
            // A match means one pair sits inside another, e.g. "{a{b}c}", but not "{x}{y}".
            MatchCollection mcol = regex.Matches(halfString);
            if (mcol.Count > 0)
            {
                errorList.Add(Constants.CpcConstants.EXIST_INVALID_BRACE_ERROR);
            }
            
            // 滤过成对的花括号{}
            halfString = Regex.Replace(halfString, @"\{[^\{|^\}]+\}", "");

            // 匹配有没有没配对的剩余花括号
            regex = new Regex(@"\{|\}");
            // Pairs whose content holds {, }, | or ^, and the empty pair "{}", survive the removal
            // above and are reported here; "{a{b}c}" leaves "{ac}" and so gets a second entry.
            mcol = regex.Matches(halfString);
            if (mcol.Count > 0)
            {
                errorList.Add(Constants.CpcConstants.EXIST_INVALID_BRACE_ERROR);
            }
        }
	}
}
