/*
 * Static helpers for plan records (MPlan). They turn plan fields into display text taken from
 * AppSetting, and they validate a plan before it is saved. They detect edits by comparing current
 * fields with their backup copies. They also clone plans and set their OnlineType tag for cut,
 * copy, paste and delete. The tag these methods write is read again by StatusStr, where an Add tag
 * overrides the server status.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Model;
using Melrorix.Language;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.Common;
using System.Reflection;
namespace RENNOTIA.Bll.ModelService
{
    public class PlanValue
    {
        /// <summary>
        /// Wraps the plan name in a one-element array and returns whatever int MyTools.GetRepeatTag
        /// gives for it.
        /// </summary>
        public static int GetPlanRepeatTag(string cpcplanname)
        {
            return MyTools.GetRepeatTag(new string[] { cpcplanname });
        }
        /// <summary>
        /// Zero means no budget limit and maps to AppSetting.DonotLimitAmount. Any other value is
        /// formatted with one decimal, so 1500 gives "1500.0".
        /// </summary>
        public static string BudgetValue(long budget)
        {
            if (budget == 0)
            {
                return AppSetting.DonotLimitAmount;
            }
            else
            {
                return budget.ToString("0.0");
            }
        }

        /// <summary>
        /// Account-level regions take precedence over regCodes, and a null or empty array reads as
        /// not set. A single code of 1 or 35000 maps to its own AppSetting text, and any other
        /// single code gives SetTrue plus "(1)". Longer arrays give SetTrue with the count, so {5,
        /// 6, 7} gives SetTrue + "(3)".
        /// </summary>
        public static string RegionsState(bool isAccountRegions, int[] regCodes)
        {
            if (isAccountRegions)
            {
                return AppSetting.UseAccountRegions;
            }
            else if (regCodes == null)
            {
                return AppSetting.SetFalse;
            }
            else
            {
                switch (regCodes.Length)
                {
                    case 0:
                        return AppSetting.SetFalse;
                    case 1:
                        switch (regCodes[0])
                        {
                            case 1:
                                return AppSetting.RegionsAll;
                            case 35000:
                                return AppSetting.RegionsNot;
                            default:
                                return AppSetting.SetTrue + "(1)";
                        }
                    default:
                        return AppSetting.SetTrue + "(" + regCodes.Length + ")";
                }
            }
        }
        /// <summary>
        /// Null and empty arrays both read as not set; any entry, even an empty string, reads as
        /// set.
        /// </summary>
        public static string ExcludeIpsStates(string[] excludeIps)
        {
            if (excludeIps == null || excludeIps.Length <= 0)
            {
                return AppSetting.SetFalse;
            }
            else
            {

                return AppSetting.SetTrue;
            }
        }

        public static string NegativeWordsStates(string[] negativeWords, string[] exactNegativeWords)
        {
            // When each array holds exactly one null or empty entry, the words count as not set.
            // Otherwise a non-empty array on either side counts as set, so {""} with a null exact
            // list still gives SetTrue.
            if (negativeWords != null && negativeWords.Length == 1 && exactNegativeWords != null && exactNegativeWords.Length == 1 && string.IsNullOrEmpty(negativeWords[0]) && string.IsNullOrEmpty(exactNegativeWords[0]))
            {
                return AppSetting.SetFalse;
            }
            else if (negativeWords == null || negativeWords.Length == 0)
            {
                if (exactNegativeWords == null || exactNegativeWords.Length == 0)
                {
                    return AppSetting.SetFalse;
                }
                else
                {
                    return AppSetting.SetTrue;
                }
            }
            else
            {
                return AppSetting.SetTrue;
            }
        }
        public static string ExactNegativeWordsStates(string[] exactNegativeWords)
        {
            if (exactNegativeWords == null || exactNegativeWords.Length <= 0)
            {
                return AppSetting.SetFalse;
            }
            else
            {
                return AppSetting.SetTrue;
            }
        }
        /// <summary>
        /// No schedule means all hours, so it is shown as AppSetting.SetAllTime rather than
        /// SetFalse.
        /// </summary>
        public static string ScheduleStates(MPlan.MSchedule[] schedule)
        {
            if (schedule == null || schedule.Length <= 0)
            {
                return AppSetting.SetAllTime;
            }
            else
            {
                return AppSetting.SetTrue;
            }
        }
        /// <summary>
        /// A local Add tag wins over the server status. Otherwise the status is converted with
        /// MyTools.MyToInt32, only 11 and 12 get text, and every other value yields an empty
        /// string.
        /// </summary>
        public static string StatusStr(StatusAll status, OnlineType tag)
        {
            if (OnlineType.Add == tag)
            {
                return AppSetting.LocalNew;
            }
            if ((11).Equals((MyTools.MyToInt32(status))))
            {
                return AppSetting.Status11String;
            }
            if ((12).Equals(MyTools.MyToInt32(status)))
            {
                return AppSetting.Status12String;
            }
            return string.Empty;
        }
        /// <summary>
        /// Checks run in order and the first failure is returned: name present, name length 1 to 36
        /// by MyValidata.StrLength, budget, then mobile price rate format and range. Succeed is
        /// returned only when all of them pass.
        /// </summary>
        public static ErrorCode Validate(MPlan plan)
        {
            if (string.IsNullOrEmpty(plan.CpcPlanName))
            {
                return ErrorCode.PlanNameIsNull;
            }
            if (MyValidata.StrLength(plan.CpcPlanName) < 1 || MyValidata.StrLength(plan.CpcPlanName) > 36)
            {
                return ErrorCode.PlanNameLengthError;
            }
            //0 是不设置的
            if (plan.Budget != 0)
            {
                // A budget of 0 skips the range check; otherwise 50 to 1000000 inclusive is
                // accepted, so 30 fails and 50 passes.
                if (plan.Budget < 50 || plan.Budget > 1000000)
                {
                    return ErrorCode.PlanBudgetRangeError;
                }
            }
            // The rate's ToString text must match this pattern before the range check runs.
            var check = new System.Text.RegularExpressions.Regex(@"^[0-9]+(.[0-9]{1,2})?$");
            if (!check.IsMatch(plan.MobilePriceRate.ToString()))
            {
               return  ErrorCode.PlanMobilePriceDigitalError;
            }
            // The accepted range is 0.099 to 100 inclusive, so a rate of 0.05 returns the range
            // error.
            if (plan.MobilePriceRate > 100 || plan.MobilePriceRate < (float)0.099)
            {
               return ErrorCode.PlanMobilePriceRateRangeError; 
            }
            return ErrorCode.Succeed;
        }

        /// <summary>
        /// Compares each tracked field with its backup copy and returns Update on the first
        /// difference. Only budget, union joining, regions (through MyTools.ArrayCompare) and
        /// mobile price rate are checked, so edits to other fields still give Default.
        /// </summary>
        public static OnlineType ValidateTag(MPlan plan)
        {
            if (plan.Budget != plan.BudgetBackup)
            {
                return OnlineType.Update;
            }
            if (plan.JoinUnion != plan.JoinUnionBackup)
            {
                return OnlineType.Update;
            }
            
            if (!MyTools.ArrayCompare(plan.Regions, plan.RegionsBackup))
            {
                return OnlineType.Update;
            }           
            if (plan.MobilePriceRate != plan.MobilePriceRateBackUp)
            {
                return OnlineType.Update;
            }
            return OnlineType.Default;
        }
        public static string JoinUnionStr(bool joinUnion)
        {
            if (!joinUnion)
            {
                return AppSetting.No;//不加入
            }
            else
            {
                return AppSetting.Yes;
            }
        }

        public static string PauseStr(bool pause)
        {
            if (!pause)
            {
                return AppSetting.PlanPauseFalseString;
            }
            else
            {
                return AppSetting.PlanPauseTrueString;
            }
        }
        /// <summary>
        /// A null schedule gives a fixed Chinese text, while an empty array gives an empty string.
        /// Each entry becomes the MyTools.GetWeekString text followed by start and end hour, and
        /// entries are joined by ";|", so two entries give "&lt;week&gt;9-18;|&lt;week&gt;20-23".
        /// </summary>
        public static string ScheduleToString(MPlan.MSchedule[] schedule)
        {
            if (schedule == null)
            {
                return "全部投放";
            }
            var scheduleArray = new List<String>();
            foreach (var item in schedule)
            {
                scheduleArray.Add(MyTools.GetWeekString((long)item.WeekDay) + item.StartHour + "-" + item.EndHour);
            }
            return string.Join(";|", scheduleArray.ToArray());
        }
        public static string RegionsToString(int [] regions)
        {
            return MyTools.IntsToString(regions);
        }
        
        /// <summary>
        /// Copies every MPlan property that has a public setter onto a new instance through
        /// reflection; properties without a setter keep their defaults. Reference-typed values such
        /// as arrays are assigned, not duplicated, so the clone and the original share them.
        /// </summary>
        public static MPlan Clone(MPlan originPlan)
        {
            MPlan plan = new MPlan();
            PropertyInfo[] infoArr = typeof(MPlan).GetProperties();
            foreach (PropertyInfo info in infoArr)
            {
                if (info.GetSetMethod(false) == null)
                {
                    continue;
                }
                info.SetValue(plan, info.GetValue(originPlan, null), null);
            }

            return plan;
        }
        /// <summary>
        /// Returns a clone through newModel and marks the source plan for deletion; the clone keeps
        /// the source's id and its earlier tag.
        /// </summary>
        public static void Cut(MPlan originPlan, ref MPlan newModel)
        {
            newModel = Clone(originPlan);
            originPlan.Tag = OnlineType.Delete;
        }
        /// <summary>
        /// Gives the clone id 0 and a fresh uuid from BPlan.NewUUID for the current database key,
        /// so it no longer refers to the source plan's identity.
        /// </summary>
        public static void Copy(MPlan originPlan, ref MPlan newModel)
        {
            newModel = Clone(originPlan);
            newModel.CpcPlanId = 0;
            newModel.Planuuid = BPlan.NewUUID(BUser.CurrentDBKey);
        }
        /// <summary>
        /// Only sets the tag to Add; no other field of the plan changes.
        /// </summary>
        public static void Paste(ref MPlan newPlan)
        {
            newPlan.Tag = OnlineType.Add;
        }
        public static void Delete(ref MPlan newPlan)
        {
            newPlan.Tag = OnlineType.Delete;
        }
    }
}
