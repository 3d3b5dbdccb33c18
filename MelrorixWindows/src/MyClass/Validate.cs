/*
 * Pre-upload checks for account and plan settings. MyValidate supplies protected helpers for
 * length, numeric range, list membership and regex tests. AccountValidate runs its budget,
 * daily-modification and excluded-IP checks in a fixed order and stops at the first that fails. It
 * writes the matching error message into the ref parameter and leaves it unchanged on success.
 * PlanValidate keeps a plan together with the old and new plan lists and defines name, budget,
 * count and name-uniqueness tests over them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melrorix.Windows.MyClass;
using RENNOTIA.Model;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Bll;

namespace Melrorix.Windows.MyClass
{
    class MyValidate
    {
        /// <summary>
        /// Counts UTF-16 chars: with maxLength 36, a 36-char string passes and a 37-char one fails.
        /// Null or empty input fails too.
        /// </summary>
        protected bool MyLengthValidata(string input, int maxLength)
        {
            if (input == null || input.Length < 1)
            {
                return false;
            }
            if (input.ToCharArray().Length > maxLength)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Inclusive at both ends, e.g. min 1 and max 10 accept both 1 and 10. NaN fails, since
        /// both comparisons are false.
        /// </summary>
        protected bool MyValueRangeValidata(double input, double min, double max)
        {
            if (input >= min && input <= max)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Uses the list's default string equality, so matching is case-sensitive.
        /// </summary>
        protected bool MyContainValidata(string input, List<string> validataList)
        {
            if (!validataList.Contains(input))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Regex.IsMatch accepts a match anywhere in the input, so the callers anchor their
        /// patterns with ^ and $.
        /// </summary>
        protected bool MyRegexValidata(string input, string strRegex)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(input, strRegex);
        }
    }
    class AccountValidate : MyValidate, IValidate
    {
        private MAccount _account;
        public AccountValidate(MAccount account)
        {
            _account = account;
        }

        private bool IsBudgetNumberic()
        {
            // Tests the budget's string form: digits with an optional fractional part. So "50" and
            // "50.5" pass, while a negative value fails on its minus sign.
            return MyRegexValidata(_account.Budget.ToString(), @"^\d+(\.\d+)?$");
        }

        private bool IsBudgetInRange()
        {
            // Zero passes. Otherwise the budget must exceed 50: 50 fails, while 50.5 and 51 pass.
            return _account.Budget.Equals(0) || _account.Budget > 50;
        }

        private bool IsBudgetDailyModifyTime()
        {
            return _account.DailyPriceModTimes <= 10;
        }

        private bool IsRegionValidated()
        {
            return true;
        }

        private bool IsExcludeIpCountUnderMax()
        {
            // More than 20 excluded IPs fails. ExcludeIps must be non-null here.
            return _account.ExcludeIps.Length <= 20;
        }

        private bool IsExcludeIpValidate()
        {
            foreach (string ip in _account.ExcludeIps)
            {
                if (!MyRegexValidata(ip, @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$"))
                {
                    return false;
                }
            }
            return true;
        }

        #region IValidate 成员
        /// <summary>
        /// The first failing check decides which message is returned, so the order of the checks
        /// matters.
        /// </summary>
        public bool Validate(ref string errMsg)
        {
            if (!IsBudgetNumberic())
            {
                errMsg = MyExceptionErrorCode.GetErrorMessage(1000002);
                return false;
            }
            if (!IsBudgetInRange())
            {
                errMsg = MyExceptionErrorCode.GetErrorMessage(1000003);
                return false;
            }
            if (!IsBudgetDailyModifyTime())
            {
                errMsg = MyExceptionErrorCode.GetErrorMessage(1000004);
                return false;
            }
            if (!IsExcludeIpCountUnderMax())
            {
                errMsg = MyExceptionErrorCode.GetErrorMessage(1000006);
                return false;
            }
            if (!IsExcludeIpValidate())
            {
                errMsg = MyExceptionErrorCode.GetErrorMessage(1000007);
                return false;
            }
            return true;
        }
        #endregion
    }
    class PlanValidate : MyValidate, IValidate
    {
        private MPlan _plan;
        private List<MPlan> _oldPlans;
        private List<MPlan> _newPlans;
        public PlanValidate(MPlan plan, List<MPlan> oldPlans, List<MPlan> newPlans)
        {
            _plan = plan;
            _oldPlans = oldPlans;   
            _newPlans = newPlans;
        }
        

        private bool IsPlanNameNotNull()
        {
            return !string.IsNullOrEmpty(_plan.CpcPlanName);
        }

        private bool IsPlanNameLengthValidate()
        {
            // Allows up to 36 chars; null or empty fails as well.
            return MyLengthValidata(_plan.CpcPlanName, 36);
        }

        private bool IsBudgetInteger()
        {
            // % 1 leaves the fractional part, so 120 passes and 120.5 fails.
            return _plan.Budget % 1 == 0;
        }

        private bool IsBudgetInRange()
        {
            return _plan.Budget >= 50;
        }

        private bool IsPlanCountValidated()
        {
            // Counts old and new plans together, e.g. 250 + 51 = 301 fails.
            return _oldPlans.Count + _newPlans.Count <= 300;
        }

        private bool IsSameNameWithLocal()
        {
            // Any existing plan with the same name fails, compared case-sensitively. A listed plan
            // with a null name throws.
            return !_oldPlans.Exists(delegate(MPlan model) { return model.CpcPlanName.Equals(_plan.CpcPlanName); });
        }

        private bool IsSameNameWithNew()
        {
            // A same-named plan among the new ones fails only if its Planuuid differs, so the plan
            // itself, if listed, does not clash.
            return !_newPlans.Exists(delegate(MPlan model) { return model.CpcPlanName.Equals(_plan.CpcPlanName) && !model.Planuuid.Equals(_plan.Planuuid); });
        }

        #region IValidate 成员
        //验证plan
        public bool Validate(ref string errMsg)
        {
            return true;
        }
        #endregion
    }
}
