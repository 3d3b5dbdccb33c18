/*
 * Normalizes domain and URL strings through static helpers that hand their input to
 * URL4ZHUtils.getLookupUrl or encode it, with no shared state and no required call order. The
 * variants differ in what they do around that lookup: stripping leading protocol prefixes,
 * converting full-width characters first, reducing the result to its main domain, or GBK
 * percent-encoding.
 */
using System;
using System.IO;
using System.Text;
using System.Web;

using RENNOTIA.BizConst.Validator.Domain.Util;

namespace RENNOTIA.BizConst.utils.charprocess
{
    public class BizUrlUtils
    {
        public static string validateDomain(string domain)
        {
            string url = URL4ZHUtils.getLookupUrl(domain);
            return url;
        }

        /// <summary>
        /// Returns the lookup URL with leading protocol prefixes removed, and passes a null or
        /// empty result through unchanged.
        /// </summary>
        public static string validateDomainLeftTrim(string domain)
        {
            string url = URL4ZHUtils.getLookupUrl(domain);
            while (!string.IsNullOrEmpty(url) && url.StartsWith("http://"))
            {
                url = url.Substring(URL4ZHUtils.HTTP_PROTOCOL_HEAD_LENGTH);
            }
            // The http loop has already finished, so an http prefix exposed by removing an https
            // prefix here is not stripped.
            while (!string.IsNullOrEmpty(url) && url.StartsWith("https://"))
            {
                url = url.Substring(URL4ZHUtils.HTTPS_PROTOCOL_HEAD_LENGTH);
            }
            return url;

        }
        public static string getMainDomain(String url)
        {
            // The main domain is taken from the lookup result, not from the raw input.
            url = URL4ZHUtils.getLookupUrl(url);
            return URL4ZHUtils.getMainDomain(url);
        }

        public static string validateUrlWithFT(string orgdomain, StringBuilder sb)
        {
            // Full-width characters are converted first so the lookup sees the converted text.
            orgdomain = CharCodeUtils.w2h(orgdomain);
            string url = URL4ZHUtils.getLookupUrl(orgdomain);
            return url;
        }

        private static string encodeUrlPri(String url)
        {
            // A null address is encoded as an empty string instead of being passed on.
            if (url == null)
            {
                url = "";
            }
            String orgUrl;
            try
            {
                // HttpUtility writes lowercase hex and '+' for a space, so "a b:c" becomes
                // "a+b%3ac" here and "a+b:c" after the lowercase replacements below.
                orgUrl = System.Web.HttpUtility.UrlEncode(url, System.Text.Encoding.GetEncoding("GBK"));
            }
            catch (IOException)
            {
                // Callers of encodeUrl then receive null.
                return null;
            }
            // Separators are turned back into readable characters after encoding, so only the
            // other characters stay percent-encoded.
            orgUrl = StringUtils.replace(orgUrl, "%3a", ":", -1);
            orgUrl = StringUtils.replace(orgUrl, "%2f", "/", -1);
            orgUrl = StringUtils.replace(orgUrl, "%3f", "?", -1);
            orgUrl = StringUtils.replace(orgUrl, "%3d", "=", -1);
            orgUrl = StringUtils.replace(orgUrl, "%26", "&", -1);

            return orgUrl;
        }
        public static string encodeUrl(String url)
        {
            return encodeUrlPri(url);
        }
    }
}
