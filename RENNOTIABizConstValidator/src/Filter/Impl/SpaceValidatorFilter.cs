/*
 * Requires a non-blank value: null, empty or whitespace-only input adds BLANK_STRING_ERROR, input
 * that LengthFilter would let pass without error.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.Filter.Iface;


	namespace RENNOTIA.BizConst.Validator.Filter.Impl
	{
		/// <summary>
		/// Filter SpaceValidatorFilter
		/// </summary>
		public class SpaceValidatorFilter : IValidatorFilter
		{
			public void match(String str, List<string> errorList)
			{
				if (isBlank(str))
				{
                    errorList.Add(Constants.CpcConstants.BLANK_STRING_ERROR);
				}
            }

            private Boolean isBlank(String str)
            {
                if (str == null)
                {
                    return true;
                }

                // Trim removes all Unicode white space, so a string of tabs or U+3000 characters
                // also counts as blank.
                if (str.Trim() == "")
                {
                    return true;
                }

                return false;
            }
		}
	}
