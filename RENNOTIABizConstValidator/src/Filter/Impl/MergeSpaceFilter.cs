/*
 * Returns null or empty input unchanged; otherwise trims white space from both ends and collapses
 * each run of U+0020 spaces into one, e.g. " a   b " becomes "a b", while tabs stay.
 */
using System;
using System.Text.RegularExpressions;
using RENNOTIA.BizConst.Validator.Filter.Iface;
namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
	/// <summary>
	/// Filter MergeSpaceFilter
	/// </summary>
    public class MergeSpaceFilter : IChangeFilter
    {
        public string change(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            
            return mergeSpace(str.Trim());
        }

        private  string mergeSpace(string content)
        {
            return Regex.Replace(content, @"[ ]+", " ");
        }
    }
}
