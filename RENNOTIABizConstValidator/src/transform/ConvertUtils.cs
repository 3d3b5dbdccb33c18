/*
 * Passes the string straight to BusinessValidator.changeForCompareDuplicate and returns its
 * result, adding no handling of its own for null or empty input.
 */
using RENNOTIA.BizConst.Validator.Businessvalidator;

namespace RENNOTIA.BizConst.Validator.transform
{
	/// <summary>
	/// ConvertUtils
	/// </summary>
	public class ConvertUtils
	{
        /// <summary>
        /// 跟据Key比较是否有重复的值时，需要做的转换过程。
        /// </summary>
        /// <param name="string_Renamed">需要转换进行比较的字符串</param>
        /// <returns>过滤过后字符串</returns>
        public static string changeForCompareDuplicate4Key(string string_Renamed)
        {
            return BusinessValidator.changeForCompareDuplicate(string_Renamed);
        }
	}
}
