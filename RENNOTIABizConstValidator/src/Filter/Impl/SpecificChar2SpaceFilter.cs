/*
 * Replaces every occurrence of each charSet entry with a single space, entry by entry in array
 * order, e.g. charSet {"_"} turns "a_b_c" into "a b c".
 */
using RENNOTIA.BizConst.Validator.Filter.Iface;
using System;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter SpecificChar2SpaceFilter
    /// </summary>
    public class SpecificChar2SpaceFilter : IChangeFilter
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

        public SpecificChar2SpaceFilter()
        {

        }

        public SpecificChar2SpaceFilter(string[] charSet)
        {
            this.charSet = charSet;
        }

        public string change(string str)
        {
            for (int i = 0; i < charSet.Length; i++)
            {
                // An entry equal to " " is skipped because replacing space with space leaves
                // Contains true and the loop would never end; charSet must be set before change is
                // called.
                while (charSet[i] != " " && str.Contains(charSet[i]))
                {
                    str = str.Replace(charSet[i].ToString(), " ");
                }
            }
            return str;
        }
    }
}
