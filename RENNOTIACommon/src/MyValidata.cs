/*
 * Static checks for imported or entered text: numeric range checks that parse the string first, a
 * non-empty check, a loose URL pattern check, a width-based length measure and a character-set
 * check for mail addresses. The methods keep no state, and StrLengthBool is the only one that
 * calls another, building on StrLength. Null or empty strings fail the numeric and non-empty
 * checks rather than throwing, but VNotURL and VMail throw on null.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace RENNOTIA.Common
{
    public class MyValidata
    {
        /// <summary>
        /// 校验int类型数据的区域
        /// </summary>
        /// <param name="val">要验证的字符串</param>
        /// <param name="minvalue">最小值</param>
        /// <param name="maxvalue">最大值</param>
        /// <returns></returns>
        public static bool VInt(string val, int minvalue, int maxvalue)
        {
            if (string.IsNullOrEmpty(val))
            {
                return false;
            }
            else
            {
                int val_int = 0;

                // Text that int.TryParse rejects, such as "1.5" or a value beyond the Int32 range,
                // fails before any bound is checked.
                if (int.TryParse(val, out val_int))
                {
                    // A bound of zero or below switches that side off: VInt("15", 10, 0) passes on
                    // the lower bound alone, and VInt("5", 0, 3) fails on the upper bound. Any
                    // other mix, such as two negative bounds, falls through to false.
                    if (minvalue > 0 && maxvalue > 0 && val_int >= minvalue && val_int <= maxvalue)
                    {
                        return true;
                    }
                    else if (minvalue > 0 && maxvalue <= 0 && val_int >= minvalue)
                    {
                        return true;
                    }
                    else if (maxvalue > 0 && minvalue <= 0 && val_int <= maxvalue)
                    {
                        return true;
                    }
                    else if (minvalue == 0 && maxvalue == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 校验Double类型数据的区域
        /// </summary>
        /// <param name="val"></param>
        /// <param name="minvalue"></param>
        /// <param name="maxvalue"></param>
        /// <returns></returns>
        public static bool VDouble(string val, double minvalue, double maxvalue)
        {
            if (string.IsNullOrEmpty(val))
            {
                return false;
            }
            else
            {
                double val_int = 0;

                // A string such as "1e3" parses here as 1000, using the current culture's number
                // format.
                if (double.TryParse(val, out val_int))
                {
                    // Same bound rules as VInt: a bound of zero or below is ignored.
                    if (minvalue > 0 && maxvalue > 0 && val_int >= minvalue && val_int <= maxvalue)
                    {
                        return true;
                    }
                    else if (minvalue > 0 && maxvalue <= 0 && val_int >= minvalue)
                    {
                        return true;
                    }
                    else if (maxvalue > 0 && minvalue <= 0 && val_int <= maxvalue)
                    {
                        return true;
                    }
                    else if (minvalue == 0 && maxvalue == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 校验数据是否为空
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static bool VNotNull(string val)
        {
            if (string.IsNullOrEmpty(val))
            {
                return false;
            }

            return true;
        }

        /// <summary>  
        /// 判断URL等文本合法性
        /// </summary>  
        /// <param name="URL"></param>  
        /// <returns></returns>  
        public static bool VNotURL(string URL)
        {
            if (!URL.Contains("http://") && (!URL.Contains("https://")))
            {
                URL = "http://" + URL;
            }

            // The pattern is not anchored, so an address-like run anywhere inside the text is
            // enough to pass.
            Regex regex = new Regex(@"http(?:|s)://([\w-]+\.)+[\w-]+(/[\w- .:/?%&#+=]*)?", RegexOptions.IgnoreCase);
 

            Match mc = regex.Match(URL);


            if (mc.Success)
            {
                // 匹配成功  
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 检测文本长度，单个汉字字符为2，A-Za-z_0-9与特殊字符为1；这个方法将会检测值传入的字符串的长度是否达到了指定的值
        /// </summary>
        /// <param name="text">要检测的字符串</param>
        /// <param name="minLength">指定的值</param>
        /// <returns></returns>
        public static bool StrLengthBool(string text, int minLength)
        {
            int len = StrLength(text);

            // Only a lower limit is checked; null or empty text measures 0 and passes only when
            // minLength is 0 or less.
            if (len >= minLength)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 检测文本长度，单个汉字字符为2，A-Za-z_0-9与特殊字符为1
        /// </summary>
        /// <param name="text">要检测的字符串</param>
        /// <returns>返回文本长度</returns>
        public static int StrLength(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }

            int len = 0;

            CharEnumerator CEnumerator = text.GetEnumerator();

            while (CEnumerator.MoveNext())
            {
                // Code points 1 to 254 count 1, and every other UTF-16 unit counts 2, including
                // '\0' and each half of a surrogate pair: "a汉" measures 3.
                len += CEnumerator.Current > 0 && CEnumerator.Current < 255 ? 1 : 2;
            }

            return len;
        }

        /// <summary>
        /// 验证邮箱
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool VMail(string input)
        {
            // Only the character set is checked, not the shape: "@@.." and the empty string both
            // match, and null throws.
            string strRegex = @"^[a-zA-Z0-9@._-]*$";

            return Regex.IsMatch(input, strRegex);
        }
    }
}
