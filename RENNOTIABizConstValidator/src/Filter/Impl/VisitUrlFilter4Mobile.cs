/*
 * Runs the URLFilter4Mobile check and adds nothing to the error list beyond what that check adds.
 */
using System.Collections.Generic;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter VisitUrlFilter4Mobile
    /// </summary>
    public class VisitUrlFilter4Mobile : URLFilter4Mobile
    {
        /// <summary>
        /// Hides the base method instead of overriding it, so calls through IValidatorFilter or
        /// URLFilter4Mobile run only the base check.
        /// </summary>
        public void match(string url, List<string> errorList)
        {
            base.match(url, errorList);
            if (url == null)
            {
                return;
            }

            char[] cs = url.ToCharArray();
            for (int i = 0; i < cs.Length; i++)
            {
                if (cs[i] == 12288)
                {
                    cs[i] = (char)32;

                    continue;
                }

                if (cs[i] > 65280 && cs[i] < 65375)
                {
                    cs[i] = (char)(cs[i] - 65248);
                }
            }
            url = new string(cs);
        }
    }
}
