using System;
using System.Text.RegularExpressions;

namespace RENNOTIA.BizConst.utils.charprocess
{
    /// <summary>
    /// Checks addresses whose host may hold Chinese labels, and finds their main domain.
    /// </summary>
    public class URL4ZHUtils
    {
        public static readonly int HTTP_PROTOCOL_HEAD_LENGTH = "http://".Length;

        public static readonly int HTTPS_PROTOCOL_HEAD_LENGTH = "https://".Length;

        private static readonly Regex LABEL = new Regex(@"^[A-Za-z0-9\u0080-\uFFFF]([A-Za-z0-9\-\u0080-\uFFFF]*[A-Za-z0-9\u0080-\uFFFF])?$");

        private static readonly Regex IPV4 = new Regex(@"^(25[0-5]|2[0-4][0-9]|1?[0-9]?[0-9])(\.(25[0-5]|2[0-4][0-9]|1?[0-9]?[0-9])){3}$");

        private static readonly string[] SECOND_LEVEL = { "com", "net", "org", "gov", "edu", "ac", "co" };

        /// <summary>
        /// The trimmed address with a protocol head ("http://" put in front when it has none),
        /// or null when it is empty, holds whitespace, or its host is no domain name
        /// (two or more labels, the last not all digits) nor IPv4 address.
        /// </summary>
        public static string getLookupUrl(string url)
        {
            if (url == null)
            {
                return null;
            }
            url = url.Trim();
            if (url.Length == 0 || Regex.IsMatch(url, @"\s"))
            {
                return null;
            }
            string lower = url.ToLowerInvariant();
            if (!lower.StartsWith("http://") && !lower.StartsWith("https://"))
            {
                url = "http://" + url;
            }
            string host = getHost(url);
            if (host == null || !isHost(host))
            {
                return null;
            }
            return url;
        }

        /// <summary>
        /// The registered domain of an address: its last two labels, or three where the second
        /// last is a generic second level under a country (example.com.cn); an IPv4 host whole.
        /// Null for null or empty.
        /// </summary>
        public static string getMainDomain(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            string host = getHost(url);
            if (string.IsNullOrEmpty(host))
            {
                return null;
            }
            host = host.ToLowerInvariant();
            if (IPV4.IsMatch(host))
            {
                return host;
            }
            string[] labels = host.Split('.');
            int n = labels.Length;
            if (n <= 2)
            {
                return host;
            }
            int take = labels[n - 1].Length == 2 && Array.IndexOf(SECOND_LEVEL, labels[n - 2]) >= 0 ? 3 : 2;
            return string.Join(".", labels, n - take, take);
        }

        private static string getHost(string url)
        {
            int start = url.IndexOf("://", StringComparison.Ordinal);
            string rest = start >= 0 ? url.Substring(start + 3) : url;
            int end = rest.IndexOfAny(new[] { '/', '?', '#' });
            string host = end >= 0 ? rest.Substring(0, end) : rest;
            Match port = Regex.Match(host, @":(\d{1,5})$");
            if (port.Success)
            {
                host = host.Substring(0, port.Index);
            }
            return host.Length == 0 ? null : host;
        }

        private static bool isHost(string host)
        {
            if (IPV4.IsMatch(host))
            {
                return true;
            }
            string[] labels = host.Split('.');
            if (labels.Length < 2 || Regex.IsMatch(labels[labels.Length - 1], @"^\d+$"))
            {
                return false;
            }
            foreach (string label in labels)
            {
                if (label.Length > 63 || !LABEL.IsMatch(label))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
