/*
 * Imports a campaign export from another platform into the local store for one account.
 * GetOtherDTO reads the file line by line and turns the first non-blank line into a map from known
 * column titles to internal keys. GetPlans, GetGroups, GetKeywords and GetIdeas turn each later
 * line into import models, using the translate helpers for statuses, regions, pause flags and
 * schedules. Each model is checked against the ref lists for duplicates, validated, appended and,
 * when valid, written through BPlan, BGroup, BKeyWord and BIdea. Children find their parent plan
 * and group by name in the store. The set of distinct outcomes decides the summary text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// Inherits from ReadCSVBase, to which the constructor passes the account ID and name;
    /// AccountID and getReadLine, used below but not declared here, are inherited members. One
    /// instance is bound to one account through aDbkey.
    /// </summary>
    public class ReadOtherCSV : ReadCSVBase
    {
        /// <summary>
        /// Store key built from the account ID in the constructor; every plan, group, keyword and
        /// idea lookup and insert in this class goes through it.
        /// </summary>
        private DBKey aDbkey;
        /// <summary>
        ///   其他平台导出长表
        /// </summary>
        private string fieldLongTab = "推广计划名称\t推广计划状态\t推广计划启用/暂停信息\t推广计划每日预算\t推广计划推广地域\t推广计划暂停推广时段\t推广计划创意展示方式\t推广计划否定关键词\t推广计划精确否定关键词\t推广计划IP排除\t到达预算下线时间\t推广单元名称\t推广单元默认最高出价\t推广单元启用/暂停信息\t推广单元否定关键词\t推广单元精确否定关键词\t关键词\t关键词状态\t关键词启用/暂停信息\t关键词质量度\t优化难度\t关键词匹配模式\t关键词出价\t所属监控文件夹个数\t关键词访问URL\t创意标题\t创意描述1\t创意描述2\t创意启用/暂停信息\t显示URL\t访问URL\t";
        /// <summary>
        ///   其他平台导出长表
        /// </summary>
        private string fieldLongQuote = "推广计划名称,推广计划状态,推广计划启用/暂停信息,推广计划每日预算,推广计划推广地域,推广计划暂停推广时段,推广计划创意展示方式,推广计划否定关键词,推广计划精确否定关键词,推广计划IP排除,到达预算下线时间,推广单元名称,推广单元默认最高出价,推广单元启用/暂停信息,推广单元否定关键词,推广单元精确否定关键词,关键词,关键词状态,关键词启用/暂停信息,关键词质量度,优化难度,关键词匹配模式,关键词出价,所属监控文件夹个数,关键词访问URL,创意标题,创意描述1,创意描述2,创意启用/暂停信息,显示URL,访问URL";

        /// <summary>
        ///   其他平台导出非长表
        /// </summary>
        private string fieldStandardTab = "推广计划名称\t推广计划状态\t推广计划启用/暂停信息\t推广计划每日预算\t推广计划创意展示方式\t推广单元名称\t推广单元默认最高出价\t推广单元启用/暂停信息\t关键词\t关键词状态\t关键词启用/暂停信息\t关键词质量度\t优化难度\t关键词匹配模式\t关键词出价\t所属监控文件夹个数\t关键词访问URL\t创意标题\t创意描述1\t创意描述2 \t创意启用/暂停信息\t显示URL\t访问URL\t";
        /// <summary>
        ///   其他平台导出非长表
        /// </summary>
        private string fieldStandardQuote = "推广计划名称,推广计划状态,推广计划启用/暂停信息,推广计划每日预算,推广计划创意展示方式,推广单元名称,推广单元默认最高出价,推广单元启用/暂停信息,关键词,关键词状态,关键词启用/暂停信息,关键词质量度,优化难度,关键词匹配模式,关键词出价,所属监控文件夹个数,关键词访问URL,创意标题,创意描述1,创意描述2,创意启用/暂停信息,显示URL,访问URL";
        /// <summary>
        /// Maximum number of exact negative words kept per plan; GetPlans drops any beyond it. It
        /// starts at 100 and the constructor raises it to 200 for accounts that pass the
        /// deny_key_size_sample check.
        /// </summary>
        private int NEGATIVEWORDS_COUNT = 100;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReadOtherCSV(long accid, string accname)
            : base(accid, accname)
        {
            // The key type is fixed to Melrorix and the key is the decimal text of accid, so 12345
            // gives "12345".
            aDbkey = new DBKey { Type = DBType.Melrorix, Key = accid.ToString() };
            // This check reads BAccount.CurrentAccount.AccountID rather than accid, so the cap
            // depends on which account is current when the reader is built.
            if (MelrorixEnum.MySmallAccount.isSmallAccount(BAccount.CurrentAccount.AccountID, "deny_key_size_sample"))
            {
                NEGATIVEWORDS_COUNT = 200;
            }
        }

        #region 释义



        /// <summary>
        ///   计划状态转译
        /// </summary>
        private int PlanStatusTranslate(string input)
        {
            // Exactly 暂停推广 maps to 11; every other value, an empty cell included, maps to 12.
            return input == "暂停推广" ? 11 : 12;
        }

        /// <summary>
        ///   推广地域转译
        /// </summary>
        private string RegionTranslate(MAccount account, string input)
        {
            // The literal 使用账户推广地域 is replaced by the account's own regions rendered as text by
            // RegionService, so callers get a concrete region list instead of the marker; 全部地域
            // becomes 所有地区.
            if (input == "使用账户推广地域")
            {
                return
                    RegionService.GetAreaToString(account.Regions);
            }
            else if (input == "全部地域")
                return "所有地区";
            else
            {
                // Any other value is a '|'-separated region list. For accounts flagged with
                // region_city it is handed to BAccount.PreProcessSmallAccountOtherPlatRegions;
                // otherwise each '|' becomes ',', so 北京|上海 becomes 北京,上海.
                if (MelrorixEnum.MySmallAccount.isSmallAccount(Convert.ToInt64(account.AccountID), "region_city"))
                    return BAccount.PreProcessSmallAccountOtherPlatRegions(input);
                else
                    return input.Replace('|', ',');
            }
        }

        /// <summary>
        ///   暂停推广时间转译
        ///   jalbevan：星期1
        ///   Google：星期一
        /// </summary>
        private int WeekdayTranslate(string strWeekday)
        {
            int result = 0;
            // Matches the full weekday name: 星期一 through 星期六 give 1 to 6, and any other string,
            // 星期日 included, gives 7.
            switch (strWeekday)
            {
                case "星期一":
                    result = 1;
                    break;
                case "星期二":
                    result = 2;
                    break;
                case "星期三":
                    result = 3;
                    break;
                case "星期四":
                    result = 4;
                    break;
                case "星期五":
                    result = 5;
                    break;
                case "星期六":
                    result = 6;
                    break;
                default:
                    result = 7;
                    break;
            }

            return result;
        }

        /// <summary>
        ///   暂停推广时间转译
        /// </summary>
        private List<MPlan.MSchedule> ScheduleTranslate(string input)
        {

            List<MPlan.MSchedule> result = new List<MPlan.MSchedule>();

            // An empty cell means no paused periods and yields an empty list. GetPlans passes null
            // instead when the column is missing altogether.
            if (input == string.Empty)
            {
                return result;
            }

            // Entries for different days are separated by '|'.
            string[] nowData = input.Split('|');
            foreach (string s in nowData)
            {
                // Each entry starts with a three-character weekday name and ends with one closing
                // character; cutting both off leaves the hour ranges. An entry shorter than four
                // characters makes Substring throw ArgumentOutOfRangeException.
                string timePart = s.Substring(3, s.Length - 4);
                string[] nowTime = timePart.Split(';');
                // Each ';'-separated range is start-end in whole hours. For an entry with weekday
                // 星期二 and ranges 9-12;14-18, two schedules result: day 2 from 9 to 12 and day 2
                // from 14 to 18. A non-numeric part makes Convert.ToInt64 throw FormatException.
                foreach (string t in nowTime)
                {
                    result.Add(new MPlan.MSchedule()
                    {
                        EndHour = Convert.ToInt64(t.Split('-')[1]),
                        StartHour = Convert.ToInt64(t.Split('-')[0]),
                        WeekDay = WeekdayTranslate(s.Substring(0, 3))
                    });
                }
            }
            return result;
        }

        private bool PlanPauseTranslate(string input)
        {
            // Only the exact text 暂停 counts as paused; any other text, an empty cell included,
            // leaves the plan enabled.
            return input == "暂停";
        }

        private int KeywordStatusTranslate(string input)
        {
            // The four known status texts map to 32 through 35; 审核中 and every unknown text share
            // 33.
            int result = 33;
            switch (input)
            {
                case "审核中":
                    result = 33;
                    break;
                case "暂停推广":
                    result = 32;
                    break;
                case "搜索无效":
                    result = 34;
                    break;
                case "有效":
                    result = 35;
                    break;
                default:
                    result = 33;
                    break;
            }
            return result;
        }
        #endregion


        #region 读取业务数据模型
        /// <summary>
        ///   从一行数据中读入计划数据
        /// </summary>
        private ModelImpPlanDTO GetPlans(Dictionary<string, int> dicIndex, string[] input)
        {
            ModelImpPlanDTO result = new ModelImpPlanDTO();
            // Each plan starts as a successful import. GetOtherDTO later clears ImportResult and
            // fills FailedReason when its checks fail.
            result.FailedReason = string.Empty;

            result.ImportResult = true;
            // JoinUnion is always 否 here, so the inserted plan always gets JoinUnion false.
            result.JoinUnion = "否";
            // A missing budget column defaults to the text 50. The value stays a string until
            // insert, where MyToDouble converts it.
            result.PlanBudget = dicIndex.ContainsKey("PlanBudget") ? input[dicIndex["PlanBudget"]] : "50";
            // The _导入 suffix is added after Trim and ReplaceSpace, so 品牌词 becomes 品牌词_导入.
            // GetGroups, GetKeywords and GetIdeas build the plan name the same way, which lets
            // duplicate checks and store lookups match it.
            result.PlanName = dicIndex.ContainsKey("PlanName") ? input[dicIndex["PlanName"]].Trim().ReplaceSpace() + "_导入" : "导入计划";
            // RegionTranslate needs the account record to expand 使用账户推广地域, so the account is
            // fetched for every row that has a region column.
            string prePlanRegion = dicIndex.ContainsKey("PlanRegions") ? RegionTranslate(BAccount.GetAccountByAccountId(aDbkey, AccountID), input[dicIndex["PlanRegions"]]) : "";
            // IsAccountRegions depends only on whether the translated region text is empty, which
            // includes the case where the column is absent.
            if (string.IsNullOrEmpty(prePlanRegion))
            {
                result.IsAccountRegions = true;
            }
            else
            {
                result.IsAccountRegions = false;
            }
            result.PlanRegions = prePlanRegion.Trim();
            result.BudgetOfflineTime = new List<MPlan.MOfflineTime>();
            // Exact negative words are ';'-separated. An empty cell still yields a one-element
            // array holding an empty string, while a missing column gives null.
            result.ExactNegativeWords = dicIndex.ContainsKey("PlanExactNegWords") ? input[dicIndex["PlanExactNegWords"]].Split(';') : null;
            // Truncates by copying the leading entries: with 150 words and a cap of 100, words 1
            // to 100 are kept and the rest dropped. The plain negative words on the next line are
            // not capped.
            if (result.ExactNegativeWords != null && result.ExactNegativeWords.Length > NEGATIVEWORDS_COUNT)
            {
                string[] newWords = new string[NEGATIVEWORDS_COUNT];
                System.Array.Copy(result.ExactNegativeWords, newWords, NEGATIVEWORDS_COUNT);
                result.ExactNegativeWords = newWords;
            }
            result.NegativeWords = dicIndex.ContainsKey("PlanNegWords") ? input[dicIndex["PlanNegWords"]].Split(';') : null;
            // Without a pause column the plan is imported paused; with one, only 暂停 pauses it.
            result.Pause = dicIndex.ContainsKey("PlanPause") ? PlanPauseTranslate(input[dicIndex["PlanPause"]]) : true;
            // A missing schedule column gives null, unlike an empty cell, which gives an empty
            // list.
            result.Schedule = dicIndex.ContainsKey("PlanSchedule") ? ScheduleTranslate(input[dicIndex["PlanSchedule"]]) : null;
            result.MobilePriceRate = dicIndex.ContainsKey("PlanMobilePriceRate") ? MyConvert.ToDouble(input[dicIndex["PlanMobilePriceRate"]]) : 1.0;
            return result;
        }

        /// <summary>
        ///   从一行数据中读入推广单元数据
        /// </summary>
        private ModelImpGroupDTO GetGroups(Dictionary<string, int> dicIndexes, string[] input)
        {
            ModelImpGroupDTO result = new ModelImpGroupDTO
                {
                    FailedReason = string.Empty,
                    GroupName = dicIndexes.ContainsKey("GroupName") ? input[dicIndexes["GroupName"]].Trim().ReplaceSpace() : "导入组",
                    GroupPrice = dicIndexes.ContainsKey("GroupMaxPrice") ? (input[dicIndexes["GroupMaxPrice"]] == string.Empty ? "0" : input[dicIndexes["GroupMaxPrice"]]) : "0",
                    ImportResult = true,
                    PlanName = dicIndexes.ContainsKey("PlanName") ? input[dicIndexes["PlanName"]].Trim().ReplaceSpace() + "_导入" : "导入计划",
                    Pause = dicIndexes.ContainsKey("GroupPause") ? (input[dicIndexes["GroupPause"]] == "暂停") : false
                };
            return result;
        }

        /// <summary>
        ///   从一行数据中读入关键词数据
        /// </summary>
        private ModelImpKeywordDTO GetKeywords(Dictionary<string, int> dicIndexes, string[] input)
        {
            return new ModelImpKeywordDTO
            {
                FailedReason = string.Empty,
                GroupName = dicIndexes.ContainsKey("GroupName") ? input[dicIndexes["GroupName"]].Trim().ReplaceSpace() : "导入组",
                ImportResult = true,
                IsUseGroupPrice = false,
                Keyword = dicIndexes.ContainsKey("KeywordName") ? input[dicIndexes["KeywordName"]].Trim().ReplaceSpace() : "导入关键词",
                KeywordPrice = dicIndexes.ContainsKey("KeywordPrice") ? input[dicIndexes["KeywordPrice"]].Trim('>').Trim('<') : "0",
                MatchType = dicIndexes.ContainsKey("KeywordMathcType") ? input[dicIndexes["KeywordMathcType"]] : "广泛",
                NavigateUrl = dicIndexes.ContainsKey("KeywordVisitUrl") ? input[dicIndexes["KeywordVisitUrl"]].Trim().ReplaceSpace().Replace('。', '.') : "",
                MobileNavigateUrl = dicIndexes.ContainsKey("KeywordMobileVisitUrl") ? input[dicIndexes["KeywordMobileVisitUrl"]].Trim().ReplaceSpace().Replace('。', '.') : "",
                PlanName = dicIndexes.ContainsKey("PlanName") ? input[dicIndexes["PlanName"]].Trim().ReplaceSpace() + "_导入" : "导入计划",
                Pause = dicIndexes.ContainsKey("KeywordPause") ? input[dicIndexes["KeywordPause"]] == "暂停" : false
            };
        }

        /// <summary>
        ///   从一行数据中读入创意数据
        /// </summary>
        private ModelImpIdeaDTO GetIdeas(Dictionary<string, int> dicIndex, string[] input)
        {
            // Pause works the other way round from the other readers. The idea is paused for any
            // value other than 启用, empty cells included, and enabled only when the column is
            // missing or holds 启用. Desktop and mobile display and visit URLs get the same 。 to '.'
            // replacement as keyword URLs.
            ModelImpIdeaDTO result = new ModelImpIdeaDTO
            {
                DisplayUrl = dicIndex.ContainsKey("IdeaShowUrl") ? input[dicIndex["IdeaShowUrl"]].Trim().ReplaceSpace().Replace('。', '.') : "",
                MobileDisplayUrl = dicIndex.ContainsKey("IdeaMobileShowUrl") ? input[dicIndex["IdeaMobileShowUrl"]].Trim().ReplaceSpace().Replace('。', '.') : "",
                FailedReason = string.Empty,
                GroupName = dicIndex.ContainsKey("GroupName") ? input[dicIndex["GroupName"]].Trim().ReplaceSpace() : "导入组",
                IdeaDescp1 = dicIndex.ContainsKey("IdeaDescription1") ? input[dicIndex["IdeaDescription1"]].Trim().ReplaceSpace() : "",
                IdeaDescp2 = dicIndex.ContainsKey("IdeaDescription2") ? input[dicIndex["IdeaDescription2"]].Trim().ReplaceSpace() : "",
                IdeaTitle = dicIndex.ContainsKey("IdeaTitle") ? input[dicIndex["IdeaTitle"]].Trim().ReplaceSpace() : "",
                ImportResult = true,
                NavigateUrl = dicIndex.ContainsKey("IdeaVisitUrl") ? input[dicIndex["IdeaVisitUrl"]].Trim().ReplaceSpace().Replace('。', '.') : "",
                MobileNavigateUrl = dicIndex.ContainsKey("IdeaMobileVisitUrl") ? input[dicIndex["IdeaMobileVisitUrl"]].Trim().ReplaceSpace().Replace('。', '.') : "",
                PlanName = dicIndex.ContainsKey("PlanName") ? input[dicIndex["PlanName"]].Trim().ReplaceSpace() + "_导入" : "导入计划",
                Pause = (dicIndex.ContainsKey("IdeaPause") ? input[dicIndex["IdeaPause"]] != "启用" : false)
            };
            return result;
        }

        /// <summary>
        /// 从文件中读入数据
        /// </summary>
        public bool GetOtherDTO(string filePath, System.Text.Encoding encoding, ref List<ModelImpPlanDTO> plans,
                                  ref List<ModelImpGroupDTO> groups, ref List<ModelImpKeywordDTO> keywords,
                                  ref List<ModelImpIdeaDTO> ideas, ref string strResult)
        {
            // Turns false as soon as any plan, group, keyword or idea fails a check. strResult, by
            // contrast, reports the mix of outcomes.
            bool ret = true;

            // The using block disposes the reader on every exit, including when the
            // unsupported-format exception is thrown.
            using (StreamReader sr = new StreamReader(filePath, encoding))
            {
                bool firstLine = true;
                // Maps internal keys such as PlanName to column positions. It is filled once from
                // the header and shared by every Get* reader for all later rows.
                Dictionary<string, int> dicIndex = new Dictionary<string, int>();
                // Holds the distinct ImportResult values seen, so it has at most two entries. The
                // summary after the loop reads only which of them are present.
                List<bool> lstResult = new List<bool>();
                // Peek returns -1 at the end of the stream, which ends the loop.
                while (sr.Peek() > 0)
                {
                    string readLine = sr.ReadLine();
                    // Lines that are empty or contain only tabs are skipped before the header
                    // check, so the first non-blank line is taken as the header.
                    if (string.IsNullOrEmpty(readLine.Replace("\t", "")))
                        continue;
                    if (readLine == null)
                        break;
                    if (firstLine)
                    {
                        // Titles not listed below are ignored. Alias pairs such as 关键词名称 and 关键词
                        // map to the same key; if a header holds both of a pair, or repeats a
                        // title, Dictionary.Add throws ArgumentException.
                        string[] strTitles = getReadLine(readLine);
                        foreach (string strTitle in strTitles)
                        {
                            // IndexOf returns the first position of the title, which matches the
                            // loop position only while titles are distinct.
                            int intIndex = System.Array.IndexOf(strTitles, strTitle);
                            switch (strTitle)
                            {
                                case "推广计划名称":
                                    dicIndex.Add("PlanName", intIndex);
                                    break;
                                case "推广计划状态":
                                    dicIndex.Add("PlanStatus", intIndex);
                                    break;
                                case "推广计划启用/暂停信息":
                                    dicIndex.Add("PlanPause", intIndex);
                                    break;
                                case "推广计划每日预算":
                                    dicIndex.Add("PlanBudget", intIndex);
                                    break;
                                case "推广计划推广地域":
                                    dicIndex.Add("PlanRegions", intIndex);
                                    break;
                                case "推广计划暂停推广时段":
                                    dicIndex.Add("PlanSchedule", intIndex);
                                    break;
                                case "推广计划创意展示方式":
                                    dicIndex.Add("PlanShowProb", intIndex);
                                    break;
                                case "推广计划否定关键词":
                                    dicIndex.Add("PlanNegWords", intIndex);
                                    break;
                                case "推广计划精确否定关键词":
                                    dicIndex.Add("PlanExactNegWords", intIndex);
                                    break;
                                case "推广计划IP排除":
                                    dicIndex.Add("PlanExcludeIps", intIndex);
                                    break;
                                case "推广计划到达预算下线时间":
                                    dicIndex.Add("PlanOfflineTime", intIndex);
                                    break;
                                case "推广计划移动出价比例":
                                    dicIndex.Add("PlanMobilePriceRate", intIndex);
                                    break;
                                case "推广单元名称":
                                    dicIndex.Add("GroupName", intIndex);
                                    break;
                                case "推广单元出价":
                                case "推广单元默认最高出价":
                                    dicIndex.Add("GroupMaxPrice", intIndex);
                                    break;
                                case "推广单元启用/暂停信息":
                                    dicIndex.Add("GroupPause", intIndex);
                                    break;
                                case "推广单元否定关键词":
                                    dicIndex.Add("GroupNegWords", intIndex);
                                    break;
                                case "推广单元精确否定关键词":
                                    dicIndex.Add("GroupExactNegWords", intIndex);
                                    break;
                                case "关键词名称":
                                case "关键词":
                                    dicIndex.Add("KeywordName", intIndex);
                                    break;
                                case "关键词状态":
                                    dicIndex.Add("KeywordStatus", intIndex);
                                    break;
                                case "关键词启用/暂停信息":
                                    dicIndex.Add("KeywordPause", intIndex);
                                    break;
                                case "关键词质量度":
                                    dicIndex.Add("KeywordQuality", intIndex);
                                    break;
                                case "优化难度":
                                    dicIndex.Add("KeywordOptimizeLevel", intIndex);
                                    break;
                                case "关键词匹配模式":
                                    dicIndex.Add("KeywordMathcType", intIndex);
                                    break;
                                case "关键词出价":
                                    dicIndex.Add("KeywordPrice", intIndex);
                                    break;
                                case "所属监控文件夹个数":
                                    dicIndex.Add("KeywordFolders", intIndex);
                                    break;
                                case "关键词访问URL":
                                    dicIndex.Add("KeywordVisitUrl", intIndex);
                                    break;
                                case "关键词移动访问URL":
                                    dicIndex.Add("KeywordMobileVisitUrl", intIndex);
                                    break;
                                case "创意标题":
                                    dicIndex.Add("IdeaTitle", intIndex);
                                    break;
                                case "创意描述1":
                                    dicIndex.Add("IdeaDescription1", intIndex);
                                    break;
                                case "创意描述2":
                                    dicIndex.Add("IdeaDescription2", intIndex);
                                    break;
                                case "创意启用/暂停信息":
                                    dicIndex.Add("IdeaPause", intIndex);
                                    break;
                                case "创意默认显示URL":
                                case "显示URL":
                                    dicIndex.Add("IdeaShowUrl", intIndex);
                                    break;
                                case "创意默认访问URL":
                                case "访问URL":
                                    dicIndex.Add("IdeaVisitUrl", intIndex);
                                    break;
                                case "创意移动访问URL":
                                    dicIndex.Add("IdeaMobileVisitUrl", intIndex);
                                    break;
                                case "创意移动显示URL":
                                    dicIndex.Add("IdeaMobileShowUrl", intIndex);
                                    break;
                            }
                        }

                        firstLine = false;
                    }
                    else
                    {
                        // Group, keyword and idea title columns are required; without any of them
                        // the first data row throws, before anything is written. A file with only
                        // a header yields an empty lstResult and 导入失败.
                        if (dicIndex.ContainsKey("GroupName") && dicIndex.ContainsKey("KeywordName") && dicIndex.ContainsKey("IdeaTitle"))
                        {
                            string[] strData = getReadLine(readLine);
                            // The account is looked up again for every row. Its region_city flag
                            // is copied onto the plan model, and its Accountuuid goes into the
                            // inserted plan.
                            MAccount account = BAccount.GetAccountByAccountId(aDbkey, AccountID);
                            //插入计划
                            ModelImpPlanDTO modelPlan = GetPlans(dicIndex, strData);
                            modelPlan.IsSmallAccount = MelrorixEnum.MySmallAccount.isSmallAccount(account.AccountID, "region_city");
                            // Rows normally repeat their plan's columns. Only the first row for a
                            // plan name is validated and inserted, and names already in the
                            // caller's list count too, so the plan columns of later rows are
                            // ignored.
                            if (
                                !plans.Exists(o => o.PlanName == modelPlan.PlanName))
                            {
                                List<string> FailedReasons = new List<string>();
                                // A plan name already present in the store fails the import. This
                                // message comes first and InsertValidate reasons are appended,
                                // giving for example 账户中已存在同名推广计划;a;b.
                                if (BPlan.GetPlansByName(aDbkey, new string[] { modelPlan.PlanName }).Count > 0)
                                {
                                    modelPlan.FailedReason = "账户中已存在同名推广计划;";
                                    modelPlan.ImportResult = false;
                                    ret = false;
                                }
                                if (!modelPlan.InsertValidate(ref FailedReasons))
                                {
                                    modelPlan.ImportResult = false;
                                    modelPlan.FailedReason += string.Join(";", FailedReasons.ToArray());
                                    ret = false;
                                }
                                // Failed plans are still added to plans, so the caller can report
                                // them and the duplicate check skips their later rows.
                                plans.Add(modelPlan);
                                if (modelPlan.ImportResult)
                                {
                                    // Only valid plans reach the store, each with a fresh Planuuid
                                    // and Add as the online tag. Budget is the budget text
                                    // converted by MyToDouble, and regions come from the model's
                                    // RegionID.
                                    BPlan.Insert(aDbkey, new MPlan
                                    {
                                        AccountID = this.AccountID,
                                        Accountuuid = account.Accountuuid,
                                        Planuuid = BPlan.NewUUID(aDbkey),
                                        Budget = modelPlan.PlanBudget.MyToDouble(),
                                        CpcPlanName = modelPlan.PlanName,
                                        CreateTime = DateTime.Now,
                                        JoinUnion = modelPlan.JoinUnion == "否" ? false : true,
                                        LocalState = MelrorixEnum.ErrorCode.Succeed,
                                        OfflineTime = modelPlan.BudgetOfflineTime,
                                        Pause = modelPlan.Pause,
                                        Schedule = modelPlan.Schedule,
                                        IsAccountRegions = Convert.ToInt16(modelPlan.IsAccountRegions),
                                        ShowProb = 0,
                                        Status = (MelrorixEnum.StatusAll)modelPlan.Status,
                                        Tag = MelrorixEnum.OnlineType.Add,
                                        UpdateTime = DateTime.Now,
                                        CpcPlanId = 0,
                                        UntionPrice = 0d,
                                        Regions = modelPlan.RegionID.ToArray(),
                                        MobilePriceRate = modelPlan.MobilePriceRate,
                                        ExactNegativeWords = modelPlan.ExactNegativeWords,
                                        NegativeWords = modelPlan.NegativeWords
                                    });
                                }
                                // Records this outcome only if it has not been seen before.
                                if (!lstResult.Contains(modelPlan.ImportResult))
                                {
                                    lstResult.Add(modelPlan.ImportResult);
                                }
                            }

                            //插入推广单元
                            if (strData.Length > dicIndex["GroupName"] &&
                                strData[dicIndex["GroupName"]] != string.Empty)
                            {
                                // This block runs only when the row reaches the group column and
                                // the cell is non-empty. Rows without a group can still add
                                // keywords and ideas.
                                ModelImpGroupDTO modelGroup = GetGroups(dicIndex, strData);
                                // Groups are unique by plan name plus group name, so one group
                                // name under two plans yields two groups.
                                if (
                                    !groups.Exists(model =>
                                    {
                                        if (model.PlanName == modelGroup.PlanName &&
                                            model.GroupName == modelGroup.GroupName)
                                            return true;

                                        return false;
                                    }))
                                {
                                    var plan = new MPlan();
                                    // The parent plan is found by its suffixed name in the store,
                                    // not in the plans list, so it must have been inserted on this
                                    // or an earlier row or have existed before.
                                    List<MPlan> planMap = BPlan.GetPlansByName(aDbkey,
                                                                                new string[]
                                                                                    {
                                                                                        modelGroup.PlanName
                                                                                    });
                                    if (planMap != null && planMap.Count > 0)
                                        plan = planMap[0];
                                    else
                                    {
                                        // continue moves on to the next line of the file. The
                                        // keyword and idea on this row are skipped too, and the
                                        // group is neither added to groups nor counted.
                                        continue;
                                    }

                                    List<string> FailedReasons = new List<string>();
                                    // Unlike plans, a failed group's FailedReason is replaced by
                                    // the validation reasons rather than appended to.
                                    if (!modelGroup.InsertValidate(ref FailedReasons))
                                    {
                                        modelGroup.ImportResult = false;
                                        modelGroup.FailedReason = string.Join(";", FailedReasons.ToArray());
                                        ret = false;
                                    }
                                    groups.Add(modelGroup);
                                    if (modelGroup.ImportResult)
                                    {
                                        // The group takes Planuuid and CpcPlanId from the stored
                                        // plan. MaxPrice is converted from GroupPrice, which
                                        // GetGroups never leaves empty.
                                        BGroup.Insert(aDbkey, new MGroup
                                        {
                                            CreateTime = DateTime.Now,
                                            GroupName = modelGroup.GroupName,
                                            GroupID = 0,
                                            Groupuuid = BGroup.NewUUID(aDbkey),
                                            Planuuid = plan.Planuuid,
                                            LocalState = MelrorixEnum.ErrorCode.Succeed,
                                            MaxPrice = Convert.ToDouble(modelGroup.GroupPrice),
                                            Pause = modelGroup.Pause,
                                            CpcPlanId = plan.CpcPlanId,
                                            Status = MelrorixEnum.StatusAll.None,
                                            Tag = MelrorixEnum.OnlineType.Add,
                                            UpdateTime = DateTime.Now
                                        }, null);
                                    }
                                    if (!lstResult.Contains(modelGroup.ImportResult))
                                    {
                                        lstResult.Add(modelGroup.ImportResult);
                                    }
                                }
                            }

                            //插入关键词
                            if (strData.Length > dicIndex["KeywordName"] &&
                                strData[dicIndex["KeywordName"]] != string.Empty)
                            {
                                ModelImpKeywordDTO modelKeyword = GetKeywords(dicIndex, strData);
                                // Keyword validation receives the current account's domains
                                // through DomainUrls; ideas get the same below.
                                modelKeyword.DomainUrls = BAccount.CurrentAccount.domains;
                                // Keywords are unique by plan, group and keyword text together.
                                if (
                                    !keywords.Exists(model =>
                                    {
                                        if (modelKeyword.PlanName == model.PlanName &&
                                            modelKeyword.GroupName == model.GroupName &&
                                            modelKeyword.Keyword == model.Keyword)
                                            return true;

                                        return false;
                                    }))
                                {
                                    List<string> FailedReasons = new List<string>();
                                    if (!modelKeyword.InsertValidate(ref FailedReasons))
                                    {
                                        modelKeyword.ImportResult = false;
                                        modelKeyword.FailedReason = string.Join(";", FailedReasons.ToArray());
                                        ret = false;
                                    }
                                    // The keyword joins keywords right after validation and before
                                    // the parent lookups. A continue below therefore leaves it
                                    // listed, but skips its insert and its outcome record.
                                    keywords.Add(modelKeyword);
                                    var plan = new MPlan();
                                    List<MPlan> planMap = BPlan.GetPlansByName(aDbkey,
                                                                               new string[]
                                                                                   {
                                                                                       modelKeyword.PlanName
                                                                                   });
                                    if (planMap != null && planMap.Count > 0)
                                        plan = planMap[0];
                                    else
                                    {
                                        continue;
                                    }

                                    var group = new MGroup();
                                    // The group is searched by name within the found plan's
                                    // Planuuid, so equal group names in different plans do not
                                    // clash.
                                    List<MGroup> grEntities = BGroup.GetGroupsByName(aDbkey,
                                                                                     new string[]
                                                                                         {
                                                                                             modelKeyword.GroupName
                                                                                         }, plan.Planuuid);
                                    if (grEntities != null && grEntities.Count > 0)
                                        group = grEntities[0];

                                    else
                                    {
                                        // As with the plan lookup, a missing group ends work on
                                        // this row, so the idea on it is skipped as well.
                                        continue;
                                    }

                                    if (modelKeyword.ImportResult)
                                    {
                                        // Price uses the parsed keyword price and falls back to
                                        // the group's MaxPrice only when KeywordPrice is null.
                                        // MatchType is Widely for 广泛 or 广泛匹配 and MatchType.Exacet
                                        // for any other text.
                                        BKeyWord.Insert(aDbkey, new MKeyWord
                                        {
                                            Cpc = modelKeyword.Keyword,
                                            CpcId = 0,
                                            Planuuid = plan.Planuuid,
                                            Groupuuid = group.Groupuuid,
                                            KeyWorduuid = BKeyWord.NewUUID(aDbkey),
                                            CpcQuality = 0,
                                            CpcMobileQuality = 0,
                                            CreateTime = DateTime.Now,
                                            GroupID = group.GroupID,
                                            IsShow = 1,
                                            LocalState = MelrorixEnum.ErrorCode.Succeed,
                                            MatchType = modelKeyword.MatchType.Equals("广泛") || modelKeyword.MatchType.Equals("广泛匹配") ? MelrorixEnum.MatchType.Widely : MelrorixEnum.MatchType.Exacet,
                                            Pause = modelKeyword.Pause,
                                            CpcPlanId = plan.CpcPlanId,
                                            Price =
                                                Convert.ToDouble(
                                                    modelKeyword.KeywordPrice == null
                                                        ? group.MaxPrice
                                                        : Convert.ToDouble(modelKeyword.KeywordPrice)),
                                            Tag = MelrorixEnum.OnlineType.Add,
                                            UpdateTime = DateTime.Now,
                                            VisitUrl = modelKeyword.NavigateUrl,
                                            MobileVisitUrl = modelKeyword.MobileNavigateUrl
                                        }, null);
                                    }
                                    if (!lstResult.Contains(modelKeyword.ImportResult))
                                    {
                                        lstResult.Add(modelKeyword.ImportResult);
                                    }
                                }
                            }

                            //插入创意
                            if (strData.Length > dicIndex["IdeaTitle"] &&
                                strData[dicIndex["IdeaTitle"]] != string.Empty)
                            {
                                ModelImpIdeaDTO modelIdea = GetIdeas(dicIndex, strData);
                                modelIdea.DomainUrls = BAccount.CurrentAccount.domains;
                                // Ideas are unique by plan, group and title together, so a second
                                // idea with the same title in the same group is dropped.
                                if (!ideas.Exists(model =>
                                {
                                    if (modelIdea.PlanName == model.PlanName && modelIdea.GroupName == model.GroupName && modelIdea.IdeaTitle == model.IdeaTitle)
                                        return true;
                                    return false;
                                }))
                                {
                                    List<string> FailedReasons = new List<string>();
                                    if (!modelIdea.InsertValidate(ref FailedReasons))
                                    {
                                        modelIdea.ImportResult = false;
                                        modelIdea.FailedReason = string.Join(";", FailedReasons.ToArray());
                                        ret = false;
                                    }
                                    // As with keywords, the idea is listed before the parent
                                    // lookups and stays listed if either lookup fails.
                                    ideas.Add(modelIdea);
                                    var plan = new MPlan();
                                    List<MPlan> planMap = BPlan.GetPlansByName(aDbkey,
                                                                               new string[]
                                                                                   {
                                                                                       modelIdea.PlanName
                                                                                   });
                                    if (planMap != null && planMap.Count > 0)
                                        plan = planMap[0];

                                    else
                                    {
                                        continue;
                                    }

                                    var group = new MGroup();
                                    List<MGroup> grEntities = BGroup.GetGroupsByName(aDbkey,
                                                                                     new string[]
                                                                                         {
                                                                                             modelIdea.GroupName
                                                                                         }, plan.Planuuid);
                                    if (grEntities != null && grEntities.Count > 0)
                                        group = grEntities[0];

                                    else
                                    {
                                        continue;
                                    }

                                    if (modelIdea.ImportResult)
                                    {
                                        // The idea takes GroupID and Groupuuid from the stored
                                        // group, and Planuuid and CpcPlanId from the stored plan.
                                        BIdea.Insert(aDbkey, new MIdea
                                        {
                                            CreateTime = DateTime.Now,
                                            Description1 = modelIdea.IdeaDescp1,
                                            Description2 = modelIdea.IdeaDescp2,
                                            GroupID = group.GroupID,
                                            Planuuid = plan.Planuuid,
                                            Groupuuid = group.Groupuuid,
                                            Ideauuid = BIdea.NewUUID(aDbkey),
                                            IdeaID = 0,
                                            LocalState = MelrorixEnum.ErrorCode.Succeed,
                                            Pause = modelIdea.Pause,
                                            CpcPlanId = plan.CpcPlanId,
                                            ShowUrl = modelIdea.DisplayUrl,
                                            MobileShowUrl = modelIdea.MobileDisplayUrl,
                                            Tag = MelrorixEnum.OnlineType.Add,
                                            Title = modelIdea.IdeaTitle,
                                            UpdateTime = DateTime.Now,
                                            VisitUrl = modelIdea.NavigateUrl,
                                            MobileVisitUrl = modelIdea.MobileNavigateUrl,
                                            // 赋值基准属性, as a single add sets them
                                            TitleBackup = modelIdea.IdeaTitle, Description1Backup = modelIdea.IdeaDescp1, Description2Backup = modelIdea.IdeaDescp2,
                                            VisitUrlBackup = modelIdea.NavigateUrl, ShowUrlBackup = modelIdea.DisplayUrl,
                                            MobileVisitUrlBackup = modelIdea.MobileNavigateUrl, MobileShowUrlBackup = modelIdea.MobileDisplayUrl, PauseBackup = modelIdea.Pause
                                        }, null);
                                    }
                                    if (!lstResult.Contains(modelIdea.ImportResult))
                                    {
                                        lstResult.Add(modelIdea.ImportResult);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Raised on the first data row when a required column is missing,
                            // which ends the whole import; the exception propagates to the caller.
                            throw new Exception("文件格式不支持");
                        }
                    }
                }

                // Maps the outcome set to a summary: empty or only false gives 导入失败, only true
                // gives 导入成功, and both give 部分失败. For example, one valid plan plus one invalid
                // keyword gives 部分失败.
                if (lstResult.Count == 0 || (lstResult.Count == 1 && lstResult.Contains(false)))
                {
                    strResult = "导入失败";
                }
                else if (lstResult.Count == 1 && lstResult.Contains(true))
                {
                    strResult = "导入成功";
                }
                else
                {
                    strResult = "部分失败";
                }
            }
            // ret is false whenever any checked item failed, even when strResult is 部分失败.
            return ret;

        }
        #endregion
    }

}
