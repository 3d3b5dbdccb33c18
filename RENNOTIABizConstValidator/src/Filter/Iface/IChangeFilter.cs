/*
 * Declares a contract for filters that turn one string into another.
 */
namespace RENNOTIA.BizConst.Validator.Filter.Iface
{
    /// <summary>
    /// 字串變更Filter
    /// </summary>
    public interface IChangeFilter
    {
        string change(string str);
    }
}
