/*
 * Validates a string against every child validator in order, collecting all their errors in the
 * caller's list rather than stopping at the first failure.
 */
using System.Collections.Generic;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// 与组合过滤器
    /// </summary>
    public class AndValidatorFilter : CompositeValidatorFilter
    {
        public override void match(string str, List<string> errorList)
        {
            // A null string adds only the null-string error, and no child validator is called.
            if (str == null)
            {
                errorList.Add(CpcConstants.NULL_STRING_ERROR);
                return;
            }
            IValidatorFilter filter = null;
            for (int i = 0; i < filters.Count; i++)
            {
                filter = filters[i];
                // Errors are appended, so entries already in errorList stay and the same message
                // can appear more than once.
                filter.match(str, errorList);
            }
        }
    }
}
