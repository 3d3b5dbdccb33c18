/*
 * Turns account settings into display text taken from Melrorix.Language.AppSetting and checks an
 * account's budget rules. All of it is done through static methods with no shared state.
 */
using static RENNOTIA.Model.MelrorixEnum;

namespace RENNOTIA.Model.ModelService
{
    ///<summary>
    /// 账户service服务层实现类
    ///</summary>
    public class AccountValue
    {
        public static string BudgetValue(double budget)
        {
            // A zero budget shows the no-limit text. Any other value is formatted with no
            // decimals, so 123.6 shows as 124.
            if (0 == budget)
            {
                return Melrorix.Language.AppSetting.DonotLimitAmount;
            }
            return budget.ToString("f0");
        }

        public static string RegionsStates(int[] regions)
        {
            if (regions == null)
            {
                return Melrorix.Language.AppSetting.SetFalse;
            }
            int count = regions.Length;
            // Null or empty arrays count as not set, and a single code 1 or 35000 gets its own
            // label. Any other single code, or any longer array, shows the set label with the
            // count, so [1, 5] shows (2).
            switch (count)
            {
                case 0:
                    return Melrorix.Language.AppSetting.SetFalse;//未设置
                case 1:
                    switch (regions[0])
                    {
                        case 1:
                            return Melrorix.Language.AppSetting.RegionsAll;//全国
                        case 35000:
                            return Melrorix.Language.AppSetting.RegionsNot;//不限
                        default:
                            return Melrorix.Language.AppSetting.SetTrue + "(1)";//已设置
                    }
                default:
                    return Melrorix.Language.AppSetting.SetTrue + "(" + regions.Length + ")";//已设置
            }
        }

        public static string ExcludeIpsStates(string[] excludeips)
        {
            if ((excludeips == null) || (excludeips.Length < 1))
            {
                return Melrorix.Language.AppSetting.SetFalse;
            }
            else
            {
                // An array holding just one empty string serializes to [""] and counts as not set.
                // Two empty strings do not match that text and show a count of 2.
                if (RENNOTIA.Common.MyJson.SerializeObject(excludeips) == "[\"\"]")
                {
                    return Melrorix.Language.AppSetting.SetFalse;//未设置
                }
                return Melrorix.Language.AppSetting.SetTrue + "(" + excludeips.Length + ")";
            }
        }

        public static ErrorCode Validate(MAccount acc)
        {
            // A zero budget means unlimited, and a budget from 1 up to but not including 50 fails.
            // The budget is checked before the change count, so an account failing both reports
            // only the budget error.
            if (acc.Budget != 0 && acc.Budget < 50)
            {
                return ErrorCode.AccountBudgetRangeError;
            }

            if (acc.DailyPriceModTimes > 10)
            {
                return ErrorCode.AccountBudgetChangeTimesError;
            }

            return ErrorCode.Succeed;
        }
    }
}
