/*
 * Turns a status value into its display text from AppSetting. The object overload converts its
 * input to an int, casts it to StatusAll and passes it to the enum overload, whose switch picks
 * the string for each listed status.
 */
using Melrorix.Language;
using static RENNOTIA.Model.MelrorixEnum;

namespace RENNOTIA.Model.ModelService
{
    public class GetValue
    {
        /// <summary>
        /// Callers holding a boxed or numeric status use this overload; it ends in the same switch
        /// as the enum overload.
        /// </summary>
        public static string StatusValue(object status)
        {
            // Converts arbitrary input to an int first, so values outside the enum fall to the
            // default branch.
            int myStatusInt = RENNOTIA.Common.MyConvert.ToInt(status);
            // An int cast to an enum in C# never throws, so an unknown number such as 99 arrives
            // in the switch unchanged.
            return StatusValue((StatusAll)myStatusInt);
        }
        /// <summary>
        /// 初始化修改列表状态值
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string StatusValue(StatusAll status)
        {
            //.获取状态
            switch (status)
            {
                // The AppSetting names follow one pattern: the first digit tracks the group of
                // statuses (plan 1, group 2, keyword 3, idea 4, subchain 5, picture 6) and the
                // second digit tracks the case within it.
                case StatusAll.PlanNormal:
                    return AppSetting.Status11String;
                case StatusAll.PlanPause:
                    return AppSetting.Status12String;

                case StatusAll.GroupNormal:
                    return AppSetting.Status21String;
                case StatusAll.GroupPause:
                    return AppSetting.Status22String;
                // This status has its own text, Status23String, separate from the plain group
                // pause.
                case StatusAll.GroupPlanPause:
                    return AppSetting.Status23String;

                case StatusAll.KeywordAuditFailed:
                    return AppSetting.Status31String;
                case StatusAll.KeywordPause:
                    return AppSetting.Status32String;
                case StatusAll.KeywordAuditting:
                    return AppSetting.Status33String;
                case StatusAll.KeywordSearchFailed:
                    return AppSetting.Status34String;
                case StatusAll.KeywordNormal:
                    return AppSetting.Status35String;
                // The PC and mobile search failures each map to their own string, 36 and 37, not
                // the general search-failed text 34.
                case StatusAll.KeywordPCSearchFailed:
                    return AppSetting.Status36String;
                case StatusAll.KeywordMobileSearchFailed:
                    return AppSetting.Status37String;

                case StatusAll.IdeaAuditFailed:
                    return AppSetting.Status41String;
                case StatusAll.IdeaPause:
                    return AppSetting.Status42String;
                case StatusAll.IdeaAuditting:
                    return AppSetting.Status43String;
                case StatusAll.IdeaNormal:
                    return AppSetting.Status44String;
                case StatusAll.IdeaMobileError:
                    return AppSetting.Status45String;

                case StatusAll.ExtraideaSubchainAuditFailed:
                    return AppSetting.Status51String;
                case StatusAll.ExtraideaSubchainAuditting:
                    return AppSetting.Status52String;
                case StatusAll.ExtraideaSubchainNormal:
                    return AppSetting.Status53String;

                // Picture statuses mirror the subchain ones, with the same three outcomes at 61 to
                // 63.
                case StatusAll.ExtraideaPicAuditFailed:
                    return AppSetting.Status61String;
                case StatusAll.ExtraideaPicAuditting:
                    return AppSetting.Status62String;
                case StatusAll.ExtraideaPicNormal:
                    return AppSetting.Status63String;

                // Any unlisted status, including values from bad input, shows as locally new.
                default:
                    return AppSetting.LocalNew;
            }
        }


    }
}
