using System.Collections.Generic;
using System.Text.RegularExpressions;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter IPFilter: an excluded IP is an IPv4 address whose last part may be "*"
    /// (the same form the IP exclusion dialog accepts).
    /// </summary>
    public class IPFilter : IValidatorFilter
    {
        private static readonly Regex IP_PATTERN = new Regex(@"^(25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9]{1}|0[1-9]{1}[0-9]{1}|00[1-9]{1})\.(25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9]{1}|0[1-9]{1}[0-9]{1}|00[1-9]{1}|0)\.(25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9]{1}|0[1-9]{1}[0-9]{1}|00[1-9]{1}|0)\.((25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]{1}[0-9]{1}|[1-9]{1}|0[1-9]{1}[0-9]{1}|00[1-9]{1}|0)|\*)$");

        public void match(string str, List<string> errorList)
        {
            if (str == null || !IP_PATTERN.IsMatch(str))
            {
                errorList.Add(Constants.CpcConstants.IP_ADDRESS_INVALID);
            }
        }
    }
}
