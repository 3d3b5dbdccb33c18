/*
 * Declares a check on values of type T that receives a caller-supplied list for error messages.
 */
using System.Collections.Generic;

namespace RENNOTIA.BizConst.Validator.Filter.Iface
{
    public interface INumberValidatorFilter<T>
    {
        void match(T num, List<string> errorList);
    }
}
