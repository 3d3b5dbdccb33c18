using System;
using System.Collections.Generic;

using RENNOTIA.BizConst.Constants;

namespace RENNOTIA.BizConst.Validator.Businessvalidator
{
    /**
     * CPC单元校验器
     */
    public class CpcGrpValidator
    {
        /**
         * @description CPC单元名称校验器
         * @param cpcGrpName 要校验的单元名称
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcGrpName(string cpcGrpName, HashSet<Int32> errorCodeSet)
        {
		
            // Required empty on entry: the return value is simply whether anything was added
            // during this call.
            if (errorCodeSet == null || (errorCodeSet.Count != 0) ) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();
            BusinessValidator.validatorCpcGrpName(cpcGrpName, errorList);
            if(errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 10);
            }
		
            return errorCodeSet.Count == 0;
        }
	
        /**
         * @description CPC单元最高价校验器
         * @param price 要校验的最高价
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcGrpMaxPrice(Double price,HashSet<Int32> errorCodeSet) {
            if (errorCodeSet == null || (errorCodeSet.Count != 0) ) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();
            // The number and text overloads both report under field code 11, so callers see one
            // error space for the maximum price.
            BusinessValidator.validatorCpcGrpPrice(price, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 11);
            }
		
            return errorCodeSet.Count == 0;
        }
	
        /**
         * @description CPC单元最高价校验器
         * @description 接受字符串形式的最高价。
         * @param price 要校验的最高价
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcGrpMaxPrice(String price, HashSet<Int32> errorCodeSet)
        {
            if(errorCodeSet == null || (errorCodeSet.Count != 0) ) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();

            BusinessValidator.validatorCpcGrpPrice(price, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 11);
            }
		
            return errorCodeSet.Count == 0;
        }
	
        /**
         * @description CPC单元名称转换器
         * @param cpcGrpName 要转换的CPC单元名称
         * @return 转换后的CPC单元名称
         */
        public static String changeCpcGrpName(String cpcGrpName)
        {
            // Null and empty pass through unchanged; only real text reaches the conversion.
            if (String.IsNullOrEmpty(cpcGrpName)) {
                return cpcGrpName;
            }
            return BusinessValidator.changeCpcGrpName(cpcGrpName);
        }

    }
}
