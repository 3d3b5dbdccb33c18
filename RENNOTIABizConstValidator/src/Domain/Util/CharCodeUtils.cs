/*
 * Converts characters between half-width and full-width forms and maps ASCII punctuation to
 * full-width or CJK marks. Traditional-to-Simplified conversion is delegated to
 * Traditional2SimplifiedChineseUtil. The width conversions change a char array in place and return
 * a new string built from it.
 */
using System;

namespace RENNOTIA.BizConst.Validator.Domain.Util
{
    public class CharCodeUtils
    {
        private static Boolean hasInit;
        /**
         * @param str 要转换的字符串
         * @return 返回转换为简体的字符串
         */
        public static String t2s(String str)
        {
            return RENNOTIA.BizConstants.validator.domain.util.Traditional2SimplifiedChineseUtil.t2s(str);
        }
	
        /**
         * 半角转全角
         * @param input 要转换的字符串
         * @return 转换后的字符串
         */
        public static String h2w(String input)
        {
            // Every code below 127 other than space is shifted up by 65248, so 'A' (65) becomes
            // 'Ａ' (65313).
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i ++)
            {
                //全角空格为12288，半角空格为32 
                //其他字符全角(65281-65374)与半角(33-126)的对应关系是：均相差65248 
                if (c[i] == ' ')
                    c[i] = '\u3000';
                else if (c[i] < 127)
                    c[i] = (char) (c[i] + 65248);

            }
            return new String(c);
        }
	
        /**
         * 全角转半角
         * @param input 要转换的字符串
         * @return 转换后的字符串
         */
        public static String w2h(String input)
        {
            // Only U+FF01 to U+FF5E are shifted back, the full-width forms of '!' to '~', so 'Ａ'
            // (U+FF21) becomes 'A'.
            char[] c = input.ToCharArray();

            for (int i = 0; i < c.Length; i ++)
            {
                if (c[i] == '\u3000')
                    c[i] = ' ';
                else if (c[i] > '\uff00' && c[i] < '\uff5f')
                    c[i] = (char) (c[i] - 65248);

            }
            return new String(c);
        }
	
        /**
         * 半角符号转全角
         * @param str 要转换的字符串
         * @return 转换后的字符串
         */
        public static String changeSS(String str)
        {
            // StringUtils.replace returns null for null text, so a null str comes back as null. No
            // replacement's output contains another line's source character, so the order of these
            // lines does not change the result.
            str = StringUtils.replace(str, "`", "·");
            str = StringUtils.replace(str, "'", "’");
            str = StringUtils.replace(str, "\"", "”");
            str = StringUtils.replace(str, ",", "，");
            str = StringUtils.replace(str, ";", "；");
            str = StringUtils.replace(str, ".", "。");
            str = StringUtils.replace(str, ":", "：");
            str = StringUtils.replace(str, "?", "？");
            str = StringUtils.replace(str, "!", "！");
            str = StringUtils.replace(str, "\\", "＼");
            str = StringUtils.replace(str, "<", "＜");
            str = StringUtils.replace(str, ">", "＞");
            return str;
	
        }
    }
}
