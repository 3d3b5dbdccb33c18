/*
 * Implements IChangeFilter by returning the result of CharCodeUtils.t2s for the input, adding no
 * handling of its own.
 */
using RENNOTIA.BizConst.Validator.Domain.Util;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
	/// <summary>
	/// Filter Tradition2SimpleFilter
	/// </summary>
	public class Tradition2SimpleFilter : IChangeFilter
	{
        public string change(string str)
        {
            return CharCodeUtils.t2s(str);
        }
	}
}
