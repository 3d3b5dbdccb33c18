/*
 * Validates a URL by turning the full-width full stop U+FF0E into '.', passing the text through
 * CharCodeUtils.w2h and handing it to BizUrlUtils.validateDomain; null adds BLANK_STRING_ERROR and
 * the empty string passes unchecked.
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
	/// Filter URLFilter
	/// </summary>
	public class URLFilter : IValidatorFilter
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

            url = Regex.Replace(url, @"[．]", ".");//全角 . 转 半角 .
            url = CharCodeUtils.w2h(url);// 全角 转半角（类型校验之前先把全角转为半角）

            // Only whether validateDomain returns null matters: null adds URL_INVALID_ERROR, and
            // any other result is discarded.
            if (BizUrlUtils.validateDomain(url) == null)
            {
                errorList.Add(Constants.CpcConstants.URL_INVALID_ERROR);
            }
        }
	}
}
