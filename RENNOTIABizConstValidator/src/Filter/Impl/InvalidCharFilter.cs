/*
 * Rejects strings that contain any forbidden substring from charSet, adding
 * INVALID_CHARACTER_ERROR once and stopping at the first hit; null adds NULL_STRING_ERROR and the
 * empty string passes.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.Filter.Iface;
using RENNOTIA.BizConst.Constants;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// Filter InvalidCharFilter
    /// </summary>
    public class InvalidCharFilter : IValidatorFilter
    {
        private string[] charSet;

        public virtual string[] CharSet 
        { 
            get { return charSet; } 
            set { charSet = value; }
        }

        public void match(string str, List<string> errorList)
        {
            if (str == null)
            {
                errorList.Add(CpcConstants.NULL_STRING_ERROR);
                return;
            }
            if (str == "")
            {
                return;
            }

            // charSet must be supplied by the constructor or CharSet before a non-empty string is
            // checked; each entry is matched as a whole substring with ordinal comparison, so
            // multi-character entries work.
            for (int i = 0; i < charSet.Length; i++)
            {
                if (str.Contains(charSet[i]))
                {
                    errorList.Add(CpcConstants.INVALID_CHARACTER_ERROR);
                    return;
                }
            }
        }

        public InvalidCharFilter()
        {

        }

        public InvalidCharFilter(string[] charSet)
        {
            this.charSet = charSet;
        }
    }
}
