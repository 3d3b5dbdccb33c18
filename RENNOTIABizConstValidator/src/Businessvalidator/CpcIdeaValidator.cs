using System;
using System.Collections.Generic;

using RENNOTIA.BizConst.Constants;

namespace RENNOTIA.BizConst.Validator.Businessvalidator
{
    /**
     * CPC创意校验器。
     */
    public class CpcIdeaValidator
    {
        /**
         * @description CPC创意标题校验器
         * @param title 要校验的标题
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcIdeaTitle(String title, HashSet<Int32>errorCodeSet) {
		
            // Every idea check shares this rule: the set must be empty and non-null, because
            // success is judged by its count after the call.
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 ) ){
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
		
            List<string> errorList = new List<string>();
            // Special characters found in the title are gathered apart from plain errors and both
            // lists go into the error codes, so either alone fails the check.
            List<string> specialCharactorView = new List<string>();
            BusinessValidator.validatorTitle(title, errorList, specialCharactorView);
            if ( (errorList.Count != 0) || (specialCharactorView.Count != 0) ) {
                // Field codes 2 to 8 separate title, the two descriptions, show URL, visit URL and
                // their mobile forms even where the same check is run.
                ChangeError.changeErrorList2ErrorCode(errorList, specialCharactorView, errorCodeSet, 2);
            }
            return errorCodeSet.Count == 0;
        }

        /**
         * @description CPC创意标题或描述转换器
         * @param titleOrDesc 要转换的标题或描述
         * @return 转换后的标题或描述
         */
        public static String changeCpcIdeaTitleOrDesc(String titleOrDesc) {
            if (titleOrDesc == null || titleOrDesc.Equals("")) {
                return titleOrDesc;
            }
            // Title and both descriptions share one conversion, so a change here affects all three
            // fields.
            return BusinessValidator.changeTitleOrDesc(titleOrDesc);
        }
	
	
        /**
         * @description CPC创意描述一校验器
         * @param descOne 要校验的描述一
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.	
         */
        public static Boolean validateCpcIdeaDescOne(String descOne,HashSet<Int32>errorCodeSet) {
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )){
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
		
            List<string> errorList = new List<string>();

            List<string> specialCharactorView = new List<string>();
            BusinessValidator.validatorDescOne(descOne, errorList, specialCharactorView);
            if ( (errorList.Count != 0) || (specialCharactorView.Count != 0) ) {
                ChangeError.changeErrorList2ErrorCode(errorList, specialCharactorView, errorCodeSet, 3);
            }
		
            return errorCodeSet.Count == 0;
        }
	
	
        /**
         * @description CPC创意描述二校验器
         * @param descTwo 要校验的描述二
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.	
         */
        public static Boolean validateCpcIdeaDescTwo(String descTwo, HashSet<Int32>errorCodeSet) {
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 ) ){
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();
            List<string >specialCharactorView = new List<string>() ;
            BusinessValidator.validatorDescSecond(descTwo, errorList, specialCharactorView);
            if ( (errorList.Count != 0) || (specialCharactorView.Count != 0) ){
                ChangeError.changeErrorList2ErrorCode(errorList, specialCharactorView, errorCodeSet, 4);
            }
		
            return errorCodeSet.Count == 0;	
        }
	
        /**
         * @description CPC创意显示URL校验器
         * @param showUrl 要校验的显示URL
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcIdeaShowUrl(String showUrl, HashSet<Int32>errorCodeSet) {
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )){
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();
            BusinessValidator.validatorShowUrl(showUrl, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 5);
            }
		
            return errorCodeSet.Count == 0;
        }
	
        /**
         * @description CPC创意访问URL校验器
         * @param visitUrl 要校验的访问Url
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcIdeaVisitUrl(String visitUrl, HashSet<Int32>errorCodeSet) {
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 ) ){
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();
            BusinessValidator.validatorVisitUrl(visitUrl, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 6);
            }
            return errorCodeSet.Count == 0;
        }
	
        /**
         * @description CPC创意手机显示URL校验器
         * @param mobileShowUrl 要校验的手机显示URL
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcIdeaMobileShowUrl(String mobileShowUrl, HashSet<Int32>errorCodeSet) {
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 ) ){
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();
            // The mobile show URL reuses the desktop show URL check; only code 7 tells the two
            // apart.
            BusinessValidator.validatorShowUrl(mobileShowUrl, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 7);
            }
            return errorCodeSet.Count == 0;
        }

        /**
         * @description CPC创意手机访问Url校验器
         * @param mobileVisitUrl 要校验的手机访问Url
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcIdeaMobileVisitUrl(String mobileVisitUrl, HashSet<Int32> errorCodeSet) {
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();
            // The mobile visit URL reuses the desktop visit URL check and reports under code 8.
            BusinessValidator.validatorVisitUrl(mobileVisitUrl, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 8);
            }
            return errorCodeSet.Count == 0;
        }

	
        /**
         * @description CPC创意显示Url和访问Url转换器
         * @param url 要转换的显示Url或者访问Url
         * @return 转换后的Url
         */
        public static String changeShowUrlOrVisitUrl(String url) {
            // Null and empty are returned unchanged before the conversion is called.
            if ( (url == null) || url.Equals("")) {
                return url;
            }
            return BusinessValidator.changeIdeaUrl(url);
        }
    }
}
