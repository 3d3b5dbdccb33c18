/*
 * Checks CPC plan fields and normalises plan names. Each validate method needs a non-null, empty
 * errorCodeSet from the caller. It runs the matching BusinessValidator check into a local list of
 * error strings. ChangeError then turns that list into codes in errorCodeSet, tagged with a
 * per-field number. The method returns true exactly when errorCodeSet is still empty afterwards,
 * so the caller reads both the flag and the codes from the same set.
 */
using System;
using System.Collections.Generic;

using RENNOTIA.BizConst.Constants;

namespace RENNOTIA.BizConst.Validator.Businessvalidator
{
    /**
     * CPC计划业务校验器。
     */
    public class CpcPlanValidator
    {
        /**
         * @description CPC计划名称校验器
         * @param cpcPlanName 要校验的计划名称
         * @param errorCodeSet 用来添加错误代码。
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validateCpcPlanName(string cpcPlanName, HashSet<Int32> errorCodeSet) {
            List<String> errorList = new List<string>();
            // The set must arrive empty because the return value is computed from its size; a
            // reused set that still held earlier codes would make this check report failure.
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )){
                throw new System.ArgumentException("errorDTOList argument is null or is not empty." );
            }
            BusinessValidator.validatorCpcPlanName(cpcPlanName, errorList);
            if (errorList.Count != 0) {
                // Name errors are reported under 20; each method below passes its own number,
                // which keeps the resulting codes distinguishable by field.
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 20);
            }
            return errorCodeSet.Count == 0;
        }

        /**
         * CPC计划预算校验
         */
        public static Boolean validateCpcPlanBudget(Double budget, HashSet<Int32> errorCodeSet) {
            List<String> errorList = new List<string>();
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )){
                throw new System.ArgumentException("errorDTOList argument is null or is not empty." );
            }
            BusinessValidator.validatorCpcPlanBudget(budget, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 21);
            }
            return errorCodeSet.Count == 0;
        }

        /**
         * CPC计划预算校验
         * 接受字符串形式的预算
         */
        public static Boolean validateCpcPlanBudget(String budget, HashSet<Int32> errorCodeSet) {
            List<String> errorList = new List<string>();
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )){
                throw new System.ArgumentException("errorDTOList argument is null or is not empty." );
            }
            // The string overload hands the raw text to the string overload of
            // validatorCpcPlanBudget, so any parsing of the amount happens there; both overloads
            // report under 21.
            BusinessValidator.validatorCpcPlanBudget(budget, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 21);
            }
            return errorCodeSet.Count == 0;
        }

        /**
         * CPC计划移动溢价比例校验
         */
        public static Boolean validateCpcPlanMobilePriceRate(Double mobilePriceRate, HashSet<Int32> errorCodeSet) {
            List<String> errorList = new List<string>();
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )){
                throw new System.ArgumentException("errorDTOList argument is null or is not empty." );
            }
            BusinessValidator.validatorCpcPlanMobilePriceRate(mobilePriceRate, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 27);
            }
            return errorCodeSet.Count == 0;
        }

        /**
         * CPC计划设备类型校验
         */
        public static Boolean validateCpcPlanDeviceType(long deviceType, HashSet<Int32> matchTypes, HashSet<Int32> errorCodeSet) {
            List<String> errorList = new List<string>();
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )){
                throw new System.ArgumentException("errorDTOList argument is null or is not empty." );
            }
            // matchTypes is passed through unchanged; this class does nothing else with it, and
            // device type errors are reported under 28.
            BusinessValidator.validatorCpcPlanDeviceType(deviceType, matchTypes, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 28);
            }
            return errorCodeSet.Count == 0;
        }

        /**
         * CPC计划地域校验
         */
        public static Boolean validateCpcPlanRegion(string region, HashSet<Int32> errorCodeSet) {
            List<String> errorList = new List<string>();
            if (errorCodeSet == null || ( errorCodeSet.Count != 0 )){
                throw new System.ArgumentException("errorDTOList argument is null or is not empty." );
            }
            BusinessValidator.validatorCpcPlanRegion(region, errorList);
            if (errorList.Count != 0) {
                ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, 22);
            }
            return errorCodeSet.Count == 0;
        }

        /**
         * @description CPC计划名称转换器
         * @param cpcPlanName 要转换的名称
         * @return 转换后的名称
         */
        public static String changeCpcPlanName(String cpcPlanName) {
            // Null and empty names are returned as they are, without calling
            // BusinessValidator.changeCpcPlanName.
            if (cpcPlanName == null || cpcPlanName.Equals("")) {
                return cpcPlanName;
            }
            return BusinessValidator.changeCpcPlanName(cpcPlanName);
        }

        /**
         * @description 否词校验器，input里有一个校验错就认为校验失败
         * @param key 要校验的否词
         * @param errorCodeSet 用来添加错误代码。
         * @param denyKeyType 否词类型，用作错误代码
         * @return 校验通过返回<code>true</code>,否则返回<code>false</code>。
         * @throws ArgumentException: when errorCodeSet is null or errorCodeSet is not empty.
         */
        public static Boolean validatePlanDenyKey(String key,HashSet<Int32> errorCodeSet, Int32 denyKeyType) {
            if (errorCodeSet == null || errorCodeSet.Count != 0) {
                throw new System.ArgumentException("errorCodeSet argument is null or is not empty.");
            }
            List<string> errorList = new List<string>();

            // Deny keys are checked with the same BusinessValidator.validateCpc rule that
            // CpcValidator.validateCpcKey applies to keywords; only the reported number differs.
            BusinessValidator.validateCpc(key, errorList);
            // Unlike the other methods here, ChangeError is called even when errorList is empty,
            // and the caller's denyKeyType is the number the codes are tagged with; the result
            // still depends only on whether errorCodeSet is empty after this call.
            ChangeError.changeErrorList2ErrorCode(errorList, null, errorCodeSet, denyKeyType);
            return errorCodeSet.Count == 0;
        }

    }
}
