/*
 * Passes the URL straight to URLFilter4Mobile.match, so it adds exactly the errors that base check
 * adds.
 */
using System.Collections.Generic;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter ShowUrlFilter4Mobile
    /// </summary>
    public class ShowUrlFilter4Mobile : URLFilter4Mobile
    {
        public void match(string url, List<string> errorList)
        {
            base.match(url, errorList);
        }
    }
}
