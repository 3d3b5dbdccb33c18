/*
 * Flags strings that contain any of five region markers, searched in the text after
 * CharCodeUtils.w2h; a hit adds EXIST_INVALID_REGION_WILDCARD_ERROR once, and null adds
 * BLANK_STRING_ERROR rather than NULL_STRING_ERROR.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.BizConst.Validator.Domain.Util;
using RENNOTIA.BizConst.Validator.Filter.Iface;

namespace RENNOTIA.BizConst.Validator.Filter.Impl
{
    /// <summary>
    /// RegionWildcardFilter
    /// </summary>
    public class RegionWildcardFilter : IValidatorFilter
    {

        static readonly string LEFT_ERROR_REGION = "{DIYU#}";
        static readonly string RIGHT_ERROR_REGION = "{#DIYU}";
        static readonly string LOWCASE_ERROR_REGION = "{#diyu#}";
        static readonly string LOWCASE_LEFT_ERROR_REGION = "{diyu#}";
        static readonly string LOWCASE_RIGHT_ERROR_REGION = "{#diyu}";

        public void match(string  str, List<string> errorList)
        {
            if (str == null)
            {
                errorList.Add(Constants.CpcConstants.BLANK_STRING_ERROR);
                return;
            }

            String halfString = CharCodeUtils.w2h(str);

            // Each Contains test is ordinal and case-sensitive, so only these exact spellings are
            // caught; str itself is never changed, only the converted copy is searched.
            if (halfString.Contains(LEFT_ERROR_REGION)
                    || halfString.Contains(RIGHT_ERROR_REGION)
                    || halfString.Contains(LOWCASE_ERROR_REGION)
                    || halfString.Contains(LOWCASE_LEFT_ERROR_REGION)
                    || halfString.Contains(LOWCASE_RIGHT_ERROR_REGION)) {
                errorList.Add(Constants.CpcConstants.EXIST_INVALID_REGION_WILDCARD_ERROR);
            }
        }
    }
}
