using System;
using System.Collections.Generic;

using RENNOTIA.BizConst.Constants;

namespace RENNOTIA.BizConst.Validator.Businessvalidator
{
    /**
     * CPC额外创意校验器。
     */
    public class CpcExtraIdeaValidator
    {
        /**
         * CPC额外创意链名称校验器。 
         * @param chainName 要校验的链名称。
         * @param errorCodeSet 用来添加错误代码。不能为null或者不是empty。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcExtraIdeaName(string chainName,HashSet<Int32> errorCodeSet) {
		
            // The set must arrive empty because the result is read from its final count; any code
            // already in it would make a valid name fail.
            if (errorCodeSet == null || (errorCodeSet.Count!=0)) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
		
            List<String> _Whole = new List<String>();
            List<String> _Part = new List<String>();	
            // Whole-name and partial errors are collected separately and both are passed on, so
            // either kind alone marks the name invalid.
            BusinessValidator.validatorExtraIdeaChainName(chainName, _Whole, _Part);
            if ( (_Whole.Count != 0 ) || (_Part.Count != 0) ){
                // 60 is the field code passed with the errors; 61 and 62 below tag the two link
                // kinds, so the same URL check reports under different fields.
                ChangeError.changeErrorList2ErrorCode(_Whole, _Part, errorCodeSet, 60);
            }
		
            return errorCodeSet.Count == 0;
        }
	
        /**
         * CPC额外创意链名称转换器
         * @param chainName 要转换的链名称
         * @return 转换过的链名称。
         */
        public static String changeExtraIdeaChainName(String chainName) {
            // Null and empty are returned unchanged so absence is kept apart from an empty name
            // and no conversion runs on them.
            if ( (chainName == null ) || ( chainName.Equals(""))) {
                return chainName;
            }
            return BusinessValidator.changeExtraIdeaSubChainName(chainName);
	
	
        }
	
	
        /**
         * CPC额外创意链链接转换器
         * @param chainUrl 要转换的链链接。
         * @return 转换过的链链接。
         */
        public static String changeExtraIdeaChainUrl(String chainUrl) {
            if ( (chainUrl == null ) || ( chainUrl.Equals(""))) {
                return chainUrl;
            }
            return BusinessValidator.changeExtraIdeaSubChainUrl(chainUrl);
	
        }
	
        /**
         * CPC额外创意图片访问链接校验器
         * @param visitUrl 要校验的图片访问链接
         * @param errorCodeSet 校验用的参数，用来添加错误代码。
         * @return 如果校验通过，返回true，否则返回false。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcExIdeaPicVisitUrl(String visitUrl, HashSet<Int32>errorCodeSet) {
            if (errorCodeSet == null || errorCodeSet.Count != 0) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            // The image link and the sub-chain link share one URL check and differ only in the
            // field code handed on.
            List<String> errorList = new List<string>();
		
            BusinessValidator.validatorVisitUrl(visitUrl, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 62);
            }
		
            return errorCodeSet.Count == 0;
        }

        /**
         * CPC额外创意子链访问URL校验器
         * @param visitUrl 要校验的子链访问URL
         * @param errorCodeSet 校验用的参数，用来添加错误代码。
         * @return 如果校验通过，返回true，否则返回false。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcExIdeaSubChainVisitUrl(String visitUrl, HashSet<Int32>errorCodeSet) {
            if (errorCodeSet == null || errorCodeSet.Count != 0) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<String> errorList = new List<string>();
		
            BusinessValidator.validatorVisitUrl(visitUrl, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 61);
            }
		
            return errorCodeSet.Count == 0;
        }
	
	
	
	
	
	
    }
}
