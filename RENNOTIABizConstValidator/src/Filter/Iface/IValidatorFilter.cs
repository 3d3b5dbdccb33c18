/*
 * Declares a string check that takes a caller-supplied list for collecting error messages.
 */
using System.Collections.Generic;

namespace RENNOTIA.BizConst.Validator.Filter.Iface
{
    /// <summary>
    /// 字串验证Fliter
    /// </summary>
    public interface IValidatorFilter
    {
        void match(string str, List<string> errorList);
    }
}
