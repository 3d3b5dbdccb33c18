/*
 * Returns the input lower-cased with the current culture's rules; a null input throws
 * NullReferenceException.
 */
using System;
using RENNOTIA.BizConst.Validator.Filter.Iface;
namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
	/// <summary>
	/// Filter Upper2lowerFilter
	/// </summary>
    public class Upper2lowerFilter : IChangeFilter
    {
        public string change(string str)
        {
            return str.ToLower();
        }
    }
}
