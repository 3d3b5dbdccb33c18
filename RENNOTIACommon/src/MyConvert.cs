/*
 * Converts loosely typed values, such as data fields that may hold DBNull, into primitive types,
 * and for most targets bad input gives a default instead of an exception. Most object overloads
 * map null and DBNull to a default (0, false or DateTime.MinValue) and otherwise pass the value's
 * ToString text to the matching string overload. Those string overloads mostly call the type's
 * TryParse and return the type's default when parsing fails. The remaining static methods are
 * independent string helpers: full-width to half-width folding, Chinese punctuation to ASCII,
 * byte-budget truncation, whitespace collapsing and character-range tests.
 */
using System;
using System.Text.RegularExpressions;

namespace RENNOTIA.Common
{
    public class MyConvert
    {
        internal const int LOCALE_SYSTEM_DEFAULT = 0x0800;
        internal const int LCMAP_SIMPLIFIED_CHINESE = 0x02000000;
        internal const int LCMAP_TRADITIONAL_CHINESE = 0x04000000;

        #region ToInt
        /// <summary>
        /// 将object转换为Int型数据
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static int ToInt(object value)
        {
            // DBNull.Value is a single shared instance, so a reference comparison is enough to
            // catch database nulls boxed as object.
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            // Enums are converted numerically because their ToString gives the member name, which
            // int.TryParse would reject, turning it into 0. Convert.ToInt32 throws
            // OverflowException if the enum's underlying value does not fit in an int.
            if (value.GetType().IsEnum)
            {
                return Convert.ToInt32(value);
            }
            else
            {
                return ToInt(value.ToString());
            }
        }
        /// <summary>
        /// 将string转换为Int型数据
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns></returns>
        public static int ToInt(string value)
        {
            int result = 0;
            // Parsing uses the current culture. Anything TryParse rejects leaves result at 0, so a
            // failure and a real zero look the same. Examples of rejected input are null, "12.5",
            // "abc" and "3000000000", which exceeds the int range.
            int.TryParse(value, out result);

            return result;
        }
        #endregion

        #region ToShort
        /// <summary>
        /// 将object转换为Short型数据
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static short ToShort(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }

            return ToShort(value.ToString());
        }
        /// <summary>
        /// 将string转换为Short型数据
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns></returns>
        public static short ToShort(string value)
        {
            short result = 0;
            // Text outside -32768..32767, for example "40000", fails TryParse and gives 0.
            short.TryParse(value, out result);

            return result;
        }
        #endregion

        #region ToLong
        /// <summary>
        /// 将object转换为Long型数据
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static long ToLong(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }

            return ToLong(value.ToString());
        }
        /// <summary>
        /// 将string转换为Long型数据
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns></returns>
        public static long ToLong(string value)
        {
            long result = 0;
            // Decimal text such as "1.5" and anything beyond the long range give 0.
            long.TryParse(value, out result);

            return result;
        }
        #endregion

        #region ToDouble
        /// <summary>
        /// 将object转换为double型数据
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static Double ToDouble(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }

            // The value goes through ToString and then back through double.TryParse, both under
            // the current culture, so a boxed double survives the round trip.
            return ToDouble(value.ToString());
        }
        /// <summary>
        /// 将string转换为double型数据
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns></returns>
        public static double ToDouble(string value)
        {
            double result = 0;
            // The decimal separator is the current culture's, so "1.5" can parse as 0 under a
            // culture that uses ','.
            double.TryParse(value, out result);

            return result;
        }
        #endregion

        #region ToBool
        /// <summary>
        /// 将object转换为Bool型数据
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static bool ToBool(Object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return false;
            }

            // A boxed bool becomes "True" or "False", which bool.TryParse accepts. A boxed 1
            // becomes "1" and takes the single-character path below.
            return ToBool(value.ToString());
        }

        /// <summary>
        /// 将字符串转换为Bool型数据
        /// </summary>
        /// <param name="value">字符串</param>
        /// <returns></returns>
        public static bool ToBool(string value)
        {
            bool result = false;
            // A single-character string is read as a byte: "0" gives false and any other digit
            // gives true, for example "2". A single non-digit such as "y" makes Convert.ToByte
            // throw FormatException. A null string throws here on .Length.
            if (value.Length == 1)
            {
                result = Convert.ToBoolean(Convert.ToByte(value));
            }
            else
            {
                // Longer strings must be the case-insensitive "true" or "false" that bool.TryParse
                // accepts. Text such as "yes" or "10" gives false.
                bool.TryParse(value, out result);
            }

            return result;
        }
        #endregion

        #region ToDateTime
        /// <summary>
        /// 将object转换为DateTime型数据
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static DateTime ToDateTime(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                // DateTime.MinValue is the sentinel for no date, in place of a nullable result.
                return DateTime.MinValue;
            }

            return ToDateTime(value.ToString());
        }
        /// <summary>
        /// 将string转换为DateTime型数据
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns></returns>
        public static DateTime ToDateTime(string value)
        {
            DateTime result;
            result = DateTime.MinValue;
            // On failure TryParse itself sets result to DateTime.MinValue, so unparsable text and
            // null input end at the same sentinel.
            DateTime.TryParse(value, out result);

            return result;
        }

        /// <summary>
        /// 将string类型的DateTime不规则格式转换为DateTime类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Nullable<DateTime> ToDateTimeFlag(string value)
        {
            // The input must start with exactly one character that is not '*', followed by two
            // '*'. For example, "A**Mon Jan 05 10:20:30 CST 2015" keeps "Mon Jan 05 10:20:30 CST
            // 2015" once the prefix is removed. Without that prefix the result is null, and a null
            // input throws in IsMatch.
            string pattern = @"^[^\*]\*\*";
            Regex regex = new Regex(pattern);
            if (!regex.IsMatch(value))
            {
                return null;
            }
            value = Regex.Replace(value, pattern, string.Empty);

            // The remainder must match the format exactly, with English day and month names from
            // the invariant culture and "CST" taken as literal letters. Any mismatch makes
            // ParseExact throw FormatException rather than return null.
            return DateTime.ParseExact(value, "ddd MMM dd HH:mm:ss CST yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal);
        }
        #endregion

        #region ToByte
        /// <summary>
        /// 将object转换为Byte型数据
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static byte ToByte(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }

            return ToByte(value.ToString());
        }
        /// <summary>
        /// 将string转换为Byte型数据
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns></returns>
        public static byte ToByte(string value)
        {
            byte result = 0;
            byte.TryParse(value, out result);

            return result;
        }
        #endregion

        #region ToFloat
        /// <summary>
        /// 将object转换为Float型数据
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static float ToFloat(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }

            return ToFloat(value.ToString());
        }
        /// <summary>
        /// 将string转换为Float型数据
        /// </summary>
        /// <param name="value">字符串值</param>
        /// <returns></returns>
        public static float ToFloat(string value)
        {
            float result = 0;
            float.TryParse(value, out result);

            return result;
        }
        #endregion

        #region ToString
        /// <summary>
        /// 将object值转换为String型数据
        /// </summary>
        /// <param name="value">object值</param>
        /// <returns></returns>
        public static string ToString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                // Here missing data gives null, not an empty string or a default.
                return null;
            }

            return value.ToString();
        }
        #endregion


        /// <summary>
        /// 将全角数字转换为半角数字
        /// </summary>
        /// <param name="fullString"></param>
        /// <returns></returns>
        public static string ConvertFullToHalf(string fullString)
        {
            // Null input also gives string.Empty, never null.
            if (string.IsNullOrEmpty(fullString))
            {
                return string.Empty;
            }
            char[] c = fullString.ToCharArray();

            for (int i = 0; i < c.Length; i++)
            {
                // Char 12288 becomes a plain space (32), and the loop moves to the next character.
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                else
                {
                    // Chars 8220 and 8221 become the ASCII double quote (34). They lie outside the
                    // range tested next, so that test leaves them unchanged.
                    if (c[i] == 8220 || c[i] == 8221)
                    {
                        c[i] = (char)34;
                    }
                    // Chars 65281..65374 shift down by 65248 onto 33..126. For example, 65297
                    // becomes 49, the digit '1'. The whole range is folded, letters and
                    // punctuation as well as digits.
                    if (c[i] > 65280 && c[i] < 65375)
                    {
                        c[i] = (char)(c[i] - 65248);
                    }
                }
            }
            return new string(c);
        }

        /// <summary>
        /// 将中文符号转为英文
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ConvertToEn(string text)
        {
            // zh and en are parallel strings of 12 characters: a character found at an index of zh
            // is replaced by the one at the same index of en, so both must keep the same length.
            // The 、 mark maps to a backslash, and both curly quote pairs map to straight quotes. A
            // null text throws on ToCharArray.
            string zh = "（）。；，？！、“”‘’";
            string en = "().;,?!\\\"\"''";
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                int index = zh.IndexOf(chars[i]);
                if (index != -1)
                {
                    chars[i] = en[index];
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// 繁转简
        /// </summary>
        /// <param name="traditionString"></param>
        /// <returns></returns>
        public static string ConvertCHTToCHS(string traditionString)
        {
            // The whole conversion is delegated to CharCodeUtils.t2s, with no processing here
            // before or after.
            return RENNOTIA.BizConst.Validator.Domain.Util.CharCodeUtils.t2s(traditionString);
        }

        /// <summary>
        /// 截断符合特殊字符串最大范围,用于截取Url
        /// </summary>
        /// <param name="original"></param>
        /// <param name="maxBytesCount"></param>
        /// <returns></returns>
        public static string TruncateExtraChars(string original, int maxBytesCount)
        {
            string truncateResult = string.Empty;

            int currentBytesCount = 0;
            System.CharEnumerator enumerator = original.GetEnumerator();
            while (enumerator.MoveNext())
            {
                currentBytesCount += (enumerator.Current > '\u0000' && enumerator.Current < '\u00ff') ? 1 : 2;
                if (currentBytesCount > maxBytesCount)
                {
                    break;
                }

                truncateResult += enumerator.Current.ToString();
            }
            return truncateResult;
        }

        public static string ReplaceChar(string inputString)
        {
            string pattern = "\\s+|\\u00ff+";
            return System.Text.RegularExpressions.Regex.Replace(inputString, pattern, " ").Trim();
        }

        public static bool IsContainFull(string input)
        {
            string pattern = "[^\x0000-\x00ff]";
            return Regex.IsMatch(input, pattern);
        }

        /// <summary>
        /// 判断是否含有中文字符
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool IsContainChinese(string input)
        {
            // The result is true when at least one character lies between U+4E00 and U+9FA5.
            // Characters outside that range are not counted.
            string pattern = "[\u4E00-\u9FA5]";
            return Regex.IsMatch(input, pattern);
        }
    }
}
