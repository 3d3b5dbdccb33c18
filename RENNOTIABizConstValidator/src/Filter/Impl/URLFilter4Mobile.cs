/*
 * Validates a URL as URLFilter does, but first turns tab, carriage return and U+0FFC into spaces
 * and afterwards collapses every run of two or more white-space characters into one space.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RENNOTIA.BizConst.Validator.Domain.Util;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.utils.charprocess;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter URLFilter4Mobile
    /// </summary>
    public class URLFilter4Mobile : IValidatorFilter
    {
        public void match(string url, List<string> errorList)
        {
            if (url == null)
            {
                errorList.Add(Constants.CpcConstants.BLANK_STRING_ERROR);
                return;
            }

            if (url == "") 
            {
                return;
            }

            url = Regex.Replace(url, "[\t\r\u0FFC]", " ");
            url = Regex.Replace(url, @"[．]", ".");
            url = CharCodeUtils.w2h(url);
            // This runs after w2h, so runs present after that step are merged, e.g. "a\t\tb"
            // becomes "a  b" and then "a b".
            url = Regex.Replace(url, @"\s{2,}", " ");

            if (BizUrlUtils.validateDomain(url) == null)
            {
                errorList.Add(Constants.CpcConstants.URL_INVALID_ERROR);
            }
        }
    }
}
