/*
 * Turns selected characters into full-width forms: a character is converted only when it equals
 * the first character of some charSet entry; space becomes U+3000 and other codes below 127 are
 * shifted up by 65248, so printable ASCII 33–126 lands in U+FF01–U+FF5E, e.g. 'A' (65) becomes
 * 65313.
 */
using RENNOTIA.BizConst.Validator.Filter.Iface;
using System;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter Half2FullFilter
    /// </summary>
    public class Half2FullFilter : IChangeFilter
    {
        private string[] charSet;

        public string[] getCharSet()
        {
            return charSet;
        }

        public void setCharSet(string[] charSet)
        {
            this.charSet = charSet;
        }

        public Half2FullFilter(string[] charSet)
        {
            this.charSet = charSet;
        }

        string IChangeFilter.change(string str)
        {
            int[] chars = new int[str.Length];

            for (int i = 0; i < str.Length; ++i)
            {
                int c = str[i];
                for (int j = 0; j < charSet.Length; ++j)
                {
                    // Only charSet[j][0] is compared, so a longer entry acts through its first
                    // character alone; characters 127 and above stay as they are even when listed.
                    if (c == charSet[j][0])
                    {
                        if (c == 32)
                        {
                            c = 12288;
                        }
                        else if (c < 127)
                        {
                            c = c + 65248;
                        }
                    }
                }
                chars[i] = c;
            }
            return new string(Array.ConvertAll(chars, x => (char)x));
        }

    }
}
