/*
 * Checks and normalises CPC keywords and their bid, match type and visit URLs, and finds
 * duplicates among keyword lists. The validate methods share one pattern. The caller's
 * errorCodeSet must be non-null and empty, a BusinessValidator check fills a local list of error
 * strings, and ChangeError turns that list into codes tagged with a per-field number. Each method
 * then returns whether the set is still empty. Duplicate detection compares keywords only after
 * passing each through changeCpcKey and lowercasing, so entries that become equal after that
 * normalisation count as the same.
 */
using System;
using System.Collections.Generic;

using RENNOTIA.BizConst.Constants;

namespace RENNOTIA.BizConst.Validator.Businessvalidator
{
    /**
     * CPC关键词校验器。
     */
    public class CpcValidator
    {
        /**
         * CPC关键词是否存在重复
         * @param contents 要check的list
         * @return 返回重复的位置列表，不存在重复则列表为空；输入为空时返回null
         */
        public static List<Int32> isDuplicate(String[] contents) {

            // A null or zero-length array yields null rather than an empty list, so callers must
            // check for null to tell "no input" from "no duplicates".
            if (contents == null || contents.Length == 0) {
                return null;
            }
            List<Int32> duplicateInputId = new List<Int32>();

            // The outer loop reads a shallow copy and the inner loop the original; neither is
            // written, so both see the same strings.
            String[] clone = (String[])contents.Clone();
            // Scanning i from the end and j only over positions before i reports each index at
            // most once, and only if an earlier entry matches it; the first occurrence is never
            // listed. For ["A","b","a"]: i=2 matches j=0 ("a"=="a") and adds 2; i=1 compares "a"
            // with "b" and stops at j=1; i=0 stops at once. The result is [2], with indices in
            // descending order.
            for (int i = clone.Length-1; i >= 0; i--) {
                String iInputString = clone[i] == null ? clone[i] : CpcValidator.changeCpcKey(clone[i]).ToLower();
                for (int j = 0; j < (contents.Length); j++) {
                    // Each inner step normalises contents[j] again, so n entries cost up to about
                    // n²/2 calls to changeCpcKey.
                    String jInputString = contents[j] == null ? contents[j] : CpcValidator.changeCpcKey(contents[j]).ToLower();
                    // Reaching j == i ends the search with no match, which limits the comparison
                    // to earlier positions.
                    if (i == j) {
                        break;
                    }
                    if ((iInputString != null) && (jInputString != null)) {
                        if (!iInputString.Equals(jInputString)) {
                            continue;
                        } else {
                            duplicateInputId.Add(i);
                            break;
                        }
                    } else {
                        // Two null entries count as duplicates of each other; a null and a
                        // non-null never match.
                        if ((iInputString == null) && (jInputString == null)) {
                            duplicateInputId.Add(i);
                            break;
                        }
                    }
                }
            }
		
            return duplicateInputId;
        }
	
        /**
         * CPC关键词是否存在重复
         * @param contents 要check的list
         * @return 返回重复的位置列表，不存在重复则列表为空；输入为空时返回null
         */
        public static List<Int32> isDuplicate(List<String> contents) {
            // Converts the list to an array and defers to the array overload, so an empty list
            // also yields null.
            return isDuplicate(contents.ToArray());
        }

        /// <summary>
        /// Validates and converts in one pass: if any code was added, the input is returned
        /// unchanged, otherwise the converted text from BusinessValidator.validatorAndChangeCpc is
        /// returned.
        /// </summary>
        private static String validateAndChangeCpcKey(String cpcKey, HashSet<Int32> errorCodeSet) {
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
			
            List<string> errorList = new List<string>();
            String toReturn = BusinessValidator.validatorAndChangeCpc(cpcKey, errorList);
            ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 30);
            if (errorCodeSet.Count != 0) {
                return cpcKey;
            }
			
            return toReturn;
        }
	
        /**
         * CPC关键词校验器
         * @param key 要校验的CPC关键词
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcKey(String key, HashSet<Int32> errorCodeSet) {
		
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();

            BusinessValidator.validateCpc(key, errorList);
            // ChangeError is called without first checking errorList; keyword errors are reported
            // under 30.
            ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 30);
            return errorCodeSet.Count == 0;
        }
	
        /**
         * CPC关键词转换器
         * @param key 要转换的CPC关键词 
         * @return 成功转换后的CPC关键词
         */
        public static String changeCpcKey(String key) {
            if (key == null || key.Equals("")) {
                return key;
            }
            return BusinessValidator.changeCpcKey(key);
        }
	
        /**
         * CPC匹配类型校验器
         * @param matchType 匹配类型
         * @param matchTypes 物料等级对应的可用匹配类型
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcMatchType(Int32 matchType, HashSet<Int32> matchTypes, HashSet<Int32> errorCodeSet) {
            if (errorCodeSet == null || (errorCodeSet != null && errorCodeSet.Count != 0)) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<String> errorList = new List<string>();
		
            // This overload checks matchType against the caller's matchTypes set; the overload
            // below calls BusinessValidator without one. Both report under 33.
            BusinessValidator.validatorCpcMatchMethod(matchType, matchTypes, errorList);
            ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 33);
		
		
            return errorCodeSet.Count == 0;
        }
	
        /**
         * CPC匹配类型校验器
         * @param matchType 匹配类型
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcMatchType(Int32 matchType, HashSet<Int32> errorCodeSet) {
		
            if (errorCodeSet == null || (errorCodeSet != null && errorCodeSet.Count != 0)) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<String> errorList = new List<string>();
		
            BusinessValidator.validatorCpcMatchMethod(matchType, errorList);
            ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 33);
		
            return errorCodeSet.Count == 0;
        }
	
        /**
         * CPC出价校验器
         * @param price 要校验的出价
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcPrice(Double price, HashSet<Int32> errorCodeSet) {
		
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();
            // Keyword bids use the same validatorCpcGrpPrice rule as the unit max-price check in
            // CpcGrpValidator, but are reported under 31 instead of 11.
            BusinessValidator.validatorCpcGrpPrice(price, errorList);
            ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 31);
		
            return errorCodeSet.Count == 0;
        }
	
        /**
         * CPC出价校验器
         * 接受字符串形式的出价
         * @param price 要校验的出价
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcPrice(String price, HashSet<Int32> errorCodeSet) {
		
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();

            // The text goes unparsed to the string overload of validatorCpcGrpPrice.
            BusinessValidator.validatorCpcGrpPrice(price, errorList);
            ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 31);
		
            return errorCodeSet.Count == 0;
        }
	
        /**
         * CPC关键词物料访问链接校验器
         * @param url 要校验的物料访问链接
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcVisitUrl(String url, HashSet<Int32> errorCodeSet) {
		
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();
		
            // Desktop and mobile visit URLs share validatorCpcVisitUrl; only the number differs,
            // 32 here and 35 in validateCpcMobileVisitUrl.
            BusinessValidator.validatorCpcVisitUrl(url, errorList);
            ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 32);
		
            return errorCodeSet.Count == 0;
        }
	
        /**
         * CPC关键词物料手机访问链接校验器
         * @param url 要校验的物料手机访问链接
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcMobileVisitUrl(String url, HashSet<Int32> errorCodeSet) {
		
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();

            BusinessValidator.validatorCpcVisitUrl(url, errorList);
            ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 35);
		
            return errorCodeSet.Count == 0;
        }
	
        /**
         * CPC关键词物料访问链接转换器
         * @param url 要转换的物料访问链接
         * @return </code>String<code>类型，转换成功的物料访问链接。
         */
        public static String changeCpcVisitUrl(String url) {
            if (url == null || url.Equals("")) {
                return url;
            }
            // Null or empty URLs are returned as given; the mobile converter below calls the same
            // changeCpcUrl, so both kinds of URL are normalised the same way.
            return BusinessValidator.changeCpcUrl(url);

	
        }
	
        /**
         * CPC关键词物料手机访问链接转换器
         * @param url 要转换的物料手机访问链接
         * @return </code>String<code>类型，转换成功的物料手机访问链接。
         */
        public static String changeCpcMobileVisitUrl(String url) {
            if (url == null || url.Equals("")) {
                return url;
            }
            return BusinessValidator.changeCpcUrl(url);

        }
	
	
        /**
         * 
         * @description 否定词不分匹配方式，任一一个匹配方式有，该key就不能提交
         * 
         * @param values
         * @param errorIndex
         */

        public static void isDuplicate(Dictionary<Int32, String> values, List<Int32> errorIndex)
        {
            // Both arguments are required; errorIndex is only appended to and never cleared, so
            // indices from earlier calls stay in it.
            if (errorIndex == null || values == null) {
                throw new System.ArgumentException("errorIndex is null or values is null" );
            }		
            HashSet<String> tempKeyWordSet = new HashSet<String>();
            // The keys are copied into a set, so the ContainsKey test below always holds for them;
            // positions are visited in the set's enumeration order, which is not necessarily
            // ascending.
            HashSet<Int32> valueKeySet = new HashSet<Int32>(values.Keys);

            foreach (int position in valueKeySet)
            {
                if (values.ContainsKey(position))
                {
                    String value = values[position];
                    // The first value seen in that order is kept in tempKeyWordSet, and each later
                    // value whose normalised, lowercased form is already there has its position
                    // added. For {1:"Abc", 2:"abc"} visited as 1 then 2, only 2 is reported.
                    value = changeCpcKey(value);
                    value = value.ToLower();
                    if (tempKeyWordSet.Contains(value))
                    {
                        errorIndex.Add(position);
                    }
                    else
                    {
                        tempKeyWordSet.Add(value);
                    }
                }
            }
        }
    }
}
