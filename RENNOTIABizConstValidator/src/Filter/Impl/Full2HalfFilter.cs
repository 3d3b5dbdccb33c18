/*
 * Implements IChangeFilter by returning the result of CharCodeUtils.w2h for the input, with no
 * null or empty handling of its own.
 */
using RENNOTIA.BizConst.Validator.Domain.Util;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter Full2HalfFilter
    /// </summary>
    public class Full2HalfFilter : IChangeFilter
    {
        public string change(string str)
        {
            return CharCodeUtils.w2h(str);
        }
    }
}
