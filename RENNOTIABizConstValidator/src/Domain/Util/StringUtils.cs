/*
 * String helpers: a blank test, a substring replacer with an optional limit, and a truncation that
 * measures length in display bytes. The truncation counts characters at U+0100 or above as two
 * bytes and all others as one.
 */
using System;
using System.Text;

namespace RENNOTIA.BizConst.Validator.Domain.Util
{
    /// <summary>
    /// 字符串工具类
    /// </summary>
    public class StringUtils
    {
        public static bool isEmpty(string str)
        {
            // Whitespace-only strings count as empty because of the Trim.
            return str == null || str.Trim().Length == 0;
        }

        public static String replace(String text, String repl, String with)
        {
            return replace(text, repl, with, -1);
        }

        public static String replace(String text, String repl, String with, int max)
        {
            if (text == null)
            {
                return null;
            }

            StringBuilder buf = new StringBuilder();
            int start = 0, end;
            while ((end = text.IndexOf(repl, start)) != -1)
            {
                buf.Append(text.Substring(start, end - start)).Append(with);
                start = end + repl.Length;

                // Only a positive max stops early. The -1 passed by the three-argument overload
                // becomes -2, -3 and so on and never reaches zero, so every occurrence is
                // replaced; max=1 replaces just the first.
                if (--max == 0)
                {
                    break;
                }
            }

            buf.Append(text.Substring(start));
            return buf.ToString();
        }

        /// <summary>
        /// 尽可能得按字节截取字符串
        /// </summary>
        /// <param name="s">待截取字符串</param>
        /// <param name="length">截取长度（按字节）</param>
        /// <returns>截取的子字符串，不包含半个双字节字符</returns>
        public static string Substring(string s, int length)
        {
            if (string.IsNullOrEmpty(s))
                return string.Empty;

            if (length <= 0)
                return string.Empty;

            // In UTF-16 little-endian each char is a low byte at an even index followed by its
            // high byte, and the high byte is nonzero exactly for chars at U+0100 or above.
            byte[] bytes = Encoding.Unicode.GetBytes(s);

            int n = 0; //  把当前的输入字节数初始化为0 
            int i = 0;
            for (; i < bytes.GetLength(0) && n < length; i++)
            {
                // 偶数位置，如0、2、4等，为UCS2编码中两个字节的第一个字节 
                if (i % 2 == 0)
                {
                    n++;  //  在UCS2第一个字节时n加1 
                }
                else
                {
                    // 当UCS2编码的第二个字节大于0时，该UCS2字符为汉字，一个汉字算两个字节 
                    if (bytes[i] > 0)
                    {
                        n++;
                    }
                }
            }

            // 如果i为奇数时，处理成偶数  
            if (i % 2 == 1)
            {
                // 该UCS2字符是汉字时，去掉这个截一半的汉字 
                if (bytes[i] > 0)
                {
                    i--;
                }
                //  该UCS2字符是字母或数字，则保留该字符 
                else
                {
                    i++;
                }
            }

            // Example: "a中b" with length 2 counts 'a' as 1 and the low byte of '中' as 2, stopping
            // at i=3; that high byte is nonzero, so i drops to 2 and the result is "a". With
            // length 3 the loop ends at i=4 and the result is "a中".
            return Encoding.Unicode.GetString(bytes, 0, i);
        }
    }

}
