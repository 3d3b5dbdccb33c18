/*
 * Replaces each tab in the URL with one space and makes no other change, so two tabs become two
 * spaces; a null URL throws ArgumentNullException from Regex.Replace.
 */
using System;
using System.Text.RegularExpressions;
using RENNOTIA.BizConst.Validator.Filter.Iface;


namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter URLAddHttpHeadAndMergeTabFilter
    /// </summary>
    public class URLAddHttpHeadAndMergeTabFilter : IChangeFilter
    {
        public string change(string url)
        {
            url = urlMergeTab(url);
            return url;
        }

        private string urlMergeTab(string url)
        {
            url = Regex.Replace(url, "\t", " ");
            return url;
        }
    }
}
