/*
 * Static business layer for plans, handing reads, inserts, updates and deletes to the data layer
 * held in Setting.iPlan. Grid state is shared across callers: GetBindingDataIndex fills
 * planIndexList from a search query narrowed by CurrentFilters, and GetTableALL later reads the
 * rows for those uuids. The negative-word methods rewrite both word lists through SetNegatives,
 * which also sets the column tags the upload depends on; some save at once, others return the
 * plans for the caller to save. Imports first turn a sheet into ModelImpPlanDTO rows with
 * GetPlanImportDTO, then add or modify plans and record per-row failures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using RENNOTIA.Interface;
using RENNOTIA.Model;
using ParameterType = RENNOTIA.Bll.BCommon.ParameterType;

namespace RENNOTIA.Bll
{
    /// <summary>
    /// Business layer for plans (推广计划): the plan-level counterpart of BGroup, passing plan
    /// reads, inserts, updates and deletes to the data layer that Setting selects.
    /// </summary>
    public class BPlan
    {
        /// <summary>
        /// keyIndex : dataRow
        /// </summary>
        public static Dictionary<string, DataRow> bindingDataKey = new Dictionary<string, DataRow>();

        /// <summary>
        /// Planuuids in the order of the plan grid's rows.
        /// </summary>
        public static List<string> planIndexList = new List<string>();

        /// <summary>
        /// 是否启用了复合筛选功能
        /// </summary>
        public static bool FilterEnabled { get; set; }

        /// <summary>
        /// The dictionary is returned by reference, so callers change the filters by editing it;
        /// any entry makes GetBindingDataIndex intersect its result with GetuuidsbyFilter.
        /// </summary>
        private static Dictionary<string, ParameterType> currentFilters = new Dictionary<string, ParameterType>();
        public static Dictionary<string, ParameterType> CurrentFilters
        {
            get { return currentFilters; }
        }

        public static MPlan CurrentPlan { set; get; }

        /// <summary>
        /// Fills planIndexList with the planuuids the search sql selects, kept to those matching every current filter.
        /// </summary>
        public static void GetBindingDataIndex(DBKey key, string sql)
        {
            // The key-to-row map is emptied on each rebuild; this method does not refill it.
            bindingDataKey.Clear();
            // A null query result is treated as no plans.
            List<string> uuids = Setting.iPlan.GetCustomQuery(key, sql) ?? new List<string>();
            if (CurrentFilters.Count > 0)
            {
                // FindAll keeps the order of the sql result: sql [p3,p1,p2] with filter set
                // {p1,p3} gives [p3,p1].
                HashSet<string> filtered = GetuuidsbyFilter(key);
                uuids = uuids.FindAll(filtered.Contains);
            }
            // The field gets a new list, so code still holding the old reference keeps the old
            // contents.
            planIndexList = uuids;
        }

        // The planuuids matching every current filter, as BGroup does for groups; empty once one matches none.
        private static HashSet<string> GetuuidsbyFilter(DBKey key)
        {
            // Null means no filter seen yet, which is distinct from an intersection that became
            // empty.
            HashSet<string> result = null;
            foreach (ParameterType filter in CurrentFilters.Values)
            {
                string name = filter.Name.ToLower();
                // Names are compared lower-cased, so the case of filter.Name does not matter; the
                // last argument is true only for the cpcplanname filter.
                NonJoinParameterType parameter = new NonJoinParameterType(filter.Name, EPlan.Planuuid.ToString(), "[Plan]", filter.Condition, filter.listValue, name == "cpcplanname");
                // A filter value of "0.05" becomes 50000 before the search.
                if ((name == "rctr" || name == "rcpc") && filter.listValue != null)
                {
                    // Rates are stored a million times larger.
                    parameter.ListValue = filter.listValue.Select(v => (object)(MyTools.MyToDouble(v) * 1000000)).ToList();
                }
                // String parameters use ColumnSearchForString; every other type uses
                // ColumnSearchForOther.
                IColumnSearch search = parameter.IsStringType ? (IColumnSearch)new ColumnSearchForString(parameter) : new ColumnSearchForOther(parameter);
                HashSet<string> ids = new ColumnSearchRst(key, search).GetValues();
                if (result == null)
                {
                    result = ids;
                }
                else
                {
                    // IntersectWith changes the first filter's set in place: {a,b,c} with {b,c,d}
                    // leaves {b,c}, and once it is empty it stays empty.
                    result.IntersectWith(ids);
                }
            }
            // An empty set is returned when there are no filters, though GetBindingDataIndex only
            // calls this when at least one exists.
            return result ?? new HashSet<string>();
        }

        public static string NewUUID(DBKey key)
        {
            return DalSqlite.Common.UUIDGenerator.NewUUID(key, MelrorixEnum.UUIDGeneratorType.Plan);
        }

        public static void Insert(DBKey key, MPlan model)
        {
            Setting.iPlan.Insert(key, new List<MPlan>() { model }, null);
        }

        public static void Insert(DBKey key, List<MPlan> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            Setting.iPlan.Insert(key, list, InsertAsyncCallbackEvent);
        }

        public static void Update(DBKey key, List<MPlan> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            Setting.iPlan.Update(key, list, UpdateAsyncCallbackEvnet);
        }

        public static void Update(DBKey key, MPlan model, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            Setting.iPlan.Update(key, new List<MPlan>() { model }, UpdateAsyncCallbackEvnet);
        }

        /// <summary>
        /// The plans of the account tree, in the order the tree shows them.
        /// </summary>
        public static List<MPlan> GetListTree(DBKey key, MyTools.SortMode sortMode, MyTools.SortAscending sortAscending)
        {
            // The chosen order applies to every sort except the CreateTime tie-break.
            Order order = sortAscending == MyTools.SortAscending.Positive ? Order.Asc : Order.Desc;
            List<SqlSort> sorts = new List<SqlSort>();
            // In Default mode the sort is CpcPlanId, then name, then CreateTime reversed;
            // ascending gives CpcPlanId asc, name asc, CreateTime desc. Other modes sort by name
            // only.
            if (sortMode == MyTools.SortMode.Default)
            {
                sorts.Add(new SqlSort() { ColumnName = EPlan.CpcPlanId.ToString(), Order = order });
            }
            sorts.Add(new SqlSort() { ColumnName = EPlan.CpcPlanName.ToString(), Order = order });
            if (sortMode == MyTools.SortMode.Default)
            {
                // As for groups: with the same id and name, the newest is listed first.
                sorts.Add(new SqlSort() { ColumnName = EPlan.CreateTime.ToString(), Order = order == Order.Asc ? Order.Desc : Order.Asc });
            }
            // Only the listed columns are read, so the other fields of the returned plans are not
            // loaded from the database.
            return Setting.iPlan.GetList(key, null, sorts, null, null,
                EPlan.Planuuid, EPlan.AccountID, EPlan.Tag, EPlan.Status, EPlan.CpcPlanName, EPlan.LocalState, EPlan.Pause);
        }

        /// <summary>
        /// The tree's plan node: the plan with the given uuid, or null.
        /// </summary>
        public static MPlan GetModelTree(DBKey key, string planuuid)
        {
            SqlWhere where1 = new SqlWhere() { ColumnName = EPlan.Planuuid.ToString(), Search = SearchSign.Equal, Value = planuuid };
            // The limit reads at most one row; unlike GetListTree, CpcPlanId is loaded too.
            List<MPlan> list = Setting.iPlan.GetList(key, new List<SqlWhere>() { where1 }, null, null, new SqlLimit() { StartLine = 0, EndLine = 1 },
                EPlan.Planuuid, EPlan.AccountID, EPlan.CpcPlanId, EPlan.Tag, EPlan.Status, EPlan.CpcPlanName, EPlan.LocalState, EPlan.Pause);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// The rows bound to the plan grid for the given planuuids.
        /// </summary>
        public static DataTable GetTableALL(DBKey key, List<SqlSort> sorts, string[] indexs)
        {
            // Contain matches any uuid in the array; the sorts pass straight through and there is
            // no limit.
            SqlWhere where1 = new SqlWhere() { ColumnName = EPlan.Planuuid.ToString(), Search = SearchSign.Contain, Value = indexs };
            return Setting.iPlan.GetTable(key, new List<SqlWhere>() { where1 }, sorts, null, null);
        }

        public static List<MPlan> GetPlanByUuids(DBKey key, List<string> planuuids)
        {
            // Null, as the report dialog hands it for the whole account, means every plan.
            if (planuuids == null)
            {
                // No where clause and no column list, so every plan comes back with all columns.
                return Setting.iPlan.GetList(key, null, null, null, null);
            }
            return GetPlans(key, EPlan.Planuuid, SearchSign.Contain, planuuids.ToArray());
        }

        public static List<MPlan> GetPlanByAccountuuid(DBKey key, string accountuuid)
        {
            return GetPlans(key, EPlan.Accountuuid, SearchSign.Equal, accountuuid);
        }

        public static List<MPlan> GetPlanByAccountID(DBKey key, long accountID)
        {
            return GetPlans(key, EPlan.AccountID, SearchSign.Equal, accountID);
        }

        /// <summary>
        /// The plan with the given platform id (CpcPlanId), or null.
        /// </summary>
        public static MPlan GetPlanByPlanId(DBKey key, long cpcPlanId)
        {
            return GetPlans(key, EPlan.CpcPlanId, SearchSign.Equal, cpcPlanId).FirstOrDefault();
        }

        /// <summary>
        /// Plans by name; where two plans share a name the first one stands.
        /// </summary>
        public static Dictionary<string, MPlan> GetPlansByNames(DBKey key, string[] planNames)
        {
            Dictionary<string, MPlan> dic = new Dictionary<string, MPlan>();
            // An empty array returns at once without querying; planNames must not be null, since
            // its Length is read first.
            if (planNames.Length == 0)
            {
                return dic;
            }
            foreach (MPlan plan in GetPlansByName(key, planNames))
            {
                // Which duplicate stands depends on the order the query returns.
                if (!dic.ContainsKey(plan.CpcPlanName))
                {
                    dic.Add(plan.CpcPlanName, plan);
                }
            }
            return dic;
        }

        public static List<string> GetPlanUuidsByRepeatTags(DBKey key, string[] repeatTags)
        {
            SqlWhere where1 = new SqlWhere() { ColumnName = EPlan.RepeatTag.ToString(), Search = SearchSign.Contain, Value = repeatTags };
            return Setting.iPlan.GetList(key, new List<SqlWhere>() { where1 }, null, null, null, EPlan.Planuuid).Select(p => p.Planuuid).ToList();
        }

        /// <summary>
        /// The platform ids of the plans that are on the platform.
        /// </summary>
        public static List<long> GetPlanIDsServer(DBKey key)
        {
            // Plans created locally keep CpcPlanId 0 (see ImportPlanFromExcel), so Greater than 0
            // keeps only plans that have a platform id.
            SqlWhere where1 = new SqlWhere() { ColumnName = EPlan.CpcPlanId.ToString(), Search = SearchSign.Greater, Value = 0 };
            return Setting.iPlan.GetList(key, new List<SqlWhere>() { where1 }, null, null, null, EPlan.CpcPlanId).Select(p => p.CpcPlanId).ToList();
        }

        /// <summary>
        /// How many plans of the account are on the platform already (not newly added here).
        /// </summary>
        public static int GetUploadedCount(DBKey key, long accountID)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            wheres.Add(new SqlWhere() { ColumnName = EPlan.AccountID.ToString(), Search = SearchSign.Equal, Value = accountID });
            // Plans tagged Add are excluded; only Planuuid is loaded, since only the row count is
            // used.
            wheres.Add(new SqlWhere() { Connection = ConnectionSign.And, ColumnName = EPlan.Tag.ToString(), Search = SearchSign.UnEqual, Value = (int)MelrorixEnum.OnlineType.Add });
            return Setting.iPlan.GetList(key, wheres, null, null, null, EPlan.Planuuid).Count;
        }

        /// <summary>
        /// 修改服务器返回的推广计划状态
        /// </summary>
        public static void updateStatus(DBKey aDbkey, List<long> cpcPlanIdList, List<int> statusList, List<int> pauseList)
        {
            // Null or empty input returns without touching the database.
            if (cpcPlanIdList == null || cpcPlanIdList.Count == 0)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            // The lists are matched by position, so statusList and pauseList must be at least as
            // long as cpcPlanIdList. For ids [11,12], statuses [1,2] and pauses [0,1] this gives
            // "update [Plan] set status=1, pause=0 where CpcPlanId=11;" followed by the same for
            // 12, sent as one batch.
            for (int i = 0; i < cpcPlanIdList.Count; i++)
            {
                sb.Append("update [Plan] set status=" + statusList[i] + ", pause=" + pauseList[i] + " where CpcPlanId=" + cpcPlanIdList[i] + ";");
            }
            Setting.iPlan.ExecuteNonQuery(aDbkey, sb.ToString());
        }

        /// <summary>
        /// 将报表的数据更新到计划
        /// </summary>
        public static void UpdateReport(DBKey key, List<MReportDay> report)
        {
            List<MPlan> plans = new List<MPlan>();
            foreach (var item in report)
            {
                // One query per report row; rows whose PlanID matches no local plan are skipped.
                MPlan plan = GetPlanByPlanId(key, item.PlanID);
                if (plan == null)
                {
                    continue;
                }
                plan.RClick = item.RClick;
                plan.RCost = item.RCost;
                plan.RCpc = item.RCpc;
                plan.RCtr = (double)item.RCtr;
                plan.RImpression = item.RImpression;
                plans.Add(plan);
            }
            // All matched plans are saved in one Update call.
            Update(key, plans, null);
        }

        #region 否定关键词
        // The type column of the negative word tables: a word of NegativeWords or of ExactNegativeWords.
        private const string NegativeType = "否定关键词";
        /// <summary>
        /// These texts fill the 类型 column and tell the two word lists apart in the table.
        /// </summary>
        private const string ExactNegativeType = "精确否定关键词";

        /// <summary>
        /// One row (Planuuid, CpcPlanName, NegativeWords, 类型) for each negative word of the given plans, of all plans when planuuids is null.
        /// </summary>
        public static DataTable GetNegativeDataTablebyUuids(DBKey key, List<string> planuuids)
        {
            return GetNegativebyUuids(key, null, false, planuuids);
        }

        public static DataTable GetAllNegativeDatable(DBKey key, string search, bool precise)
        {
            return GetNegativebyUuids(key, search, precise, null);
        }

        /// <summary>
        /// The rows of GetNegativeDataTablebyUuids whose word equals the search text (precise) or contains it.
        /// </summary>
        public static DataTable GetNegativebyUuids(DBKey key, string search, bool precise, List<string> planuuids)
        {
            DataTable table = new DataTable();
            table.Columns.Add(EPlan.Planuuid.ToString());
            table.Columns.Add(EPlan.CpcPlanName.ToString());
            table.Columns.Add(EPlan.NegativeWords.ToString());
            table.Columns.Add("类型");
            // An empty list gives the empty table without querying, while null means every plan.
            if (planuuids != null && planuuids.Count == 0)
            {
                return table;
            }
            List<SqlWhere> wheres = planuuids == null ? null : new List<SqlWhere>() { new SqlWhere() { ColumnName = EPlan.Planuuid.ToString(), Search = SearchSign.Contain, Value = planuuids.ToArray() } };
            foreach (MPlan plan in Setting.iPlan.GetList(key, wheres, null, null, null, EPlan.Planuuid, EPlan.CpcPlanName, EPlan.NegativeWords, EPlan.ExactNegativeWords))
            {
                // Each plan's normal words are visited before its exact ones, and each row is
                // stamped with its own type.
                foreach (var words in new[] { new { Words = plan.NegativeWords, Type = NegativeType }, new { Words = plan.ExactNegativeWords, Type = ExactNegativeType } })
                {
                    foreach (string word in words.Words ?? new string[0])
                    {
                        // Null and empty words are always skipped, and an empty search keeps every
                        // word. Precise mode needs equality; otherwise a substring is enough, so
                        // search "鞋" keeps "运动鞋" only when not precise.
                        if (!string.IsNullOrEmpty(word) && (string.IsNullOrEmpty(search) || (precise ? word == search : word.Contains(search))))
                        {
                            table.Rows.Add(plan.Planuuid, plan.CpcPlanName, word, words.Type);
                        }
                    }
                }
            }
            return table;
        }

        /// <summary>
        /// Deletes the words from their plans: planuuid -> (word -> true for a negative word, false for an exact one).
        /// </summary>
        public static void DeleteNegatives(DBKey key, Dictionary<string, Dictionary<string, bool>> negatives)
        {
            List<MPlan> plans = GetPlanByUuids(key, negatives.Keys.ToList());
            foreach (MPlan plan in plans)
            {
                // The indexer holds because the plans were queried by these same keys.
                Dictionary<string, bool> words = negatives[plan.Planuuid];
                // With selection {a:true, b:false}, negs [a,c] and exacts [b,d] become negs [c]
                // and exacts [d]; a word in both lists marked true leaves the normal list only.
                SetNegatives(plan, (plan.NegativeWords ?? new string[0]).Where(w => !(words.ContainsKey(w) && words[w])),
                    (plan.ExactNegativeWords ?? new string[0]).Where(w => !(words.ContainsKey(w) && !words[w])));
            }
            // Every queried plan is saved, including those left unchanged.
            Update(key, plans, null);
        }

        /// <summary>
        /// Moves the selected words to the negative words (toNegative) or to the exact ones; returns the plans changed, not yet saved.
        /// </summary>
        public static List<MPlan> UpdateNegsType(DBKey key, Dictionary<string, Dictionary<string, bool>> negatives, bool toNegative)
        {
            List<MPlan> changed = new List<MPlan>();
            foreach (MPlan plan in GetPlanByUuids(key, negatives.Keys.ToList()))
            {
                // Only words now of the other type move.
                List<string> moving = negatives[plan.Planuuid].Where(w => w.Value != toNegative).Select(w => w.Key).ToList();
                // Plans with nothing to move are neither changed nor returned.
                if (moving.Count == 0)
                {
                    continue;
                }
                List<string> negs = (plan.NegativeWords ?? new string[0]).ToList();
                List<string> exacts = (plan.ExactNegativeWords ?? new string[0]).ToList();
                (toNegative ? exacts : negs).RemoveAll(moving.Contains);
                (toNegative ? negs : exacts).AddRange(moving);
                SetNegatives(plan, negs, exacts);
                changed.Add(plan);
            }
            return changed;
        }

        /// <summary>
        /// Replaces the selected words of each plan by newWord, as a negative word (toNegative) or an exact one; returns the plans, not yet saved.
        /// </summary>
        public static List<MPlan> GetUpdateNegativesPlans(DBKey key, Dictionary<string, Dictionary<string, bool>> negatives, string newWord, bool toNegative)
        {
            List<MPlan> plans = GetPlanByUuids(key, negatives.Keys.ToList());
            foreach (MPlan plan in plans)
            {
                Dictionary<string, bool> words = negatives[plan.Planuuid];
                List<string> negs = (plan.NegativeWords ?? new string[0]).Where(w => !(words.ContainsKey(w) && words[w])).ToList();
                List<string> exacts = (plan.ExactNegativeWords ?? new string[0]).Where(w => !(words.ContainsKey(w) && !words[w])).ToList();
                List<string> target = toNegative ? negs : exacts;
                // The selected words are removed as in DeleteNegatives, and newWord is then added
                // once, to the target list only. For example, replacing exact word "b" with "x" as
                // a normal word gives negs [..., x] and drops b from exacts.
                if (!target.Contains(newWord))
                {
                    target.Add(newWord);
                }
                SetNegatives(plan, negs, exacts);
            }
            // Every queried plan is returned, whether or not its words changed.
            return plans;
        }

        // Sets both word lists, their column states against the backups, and marks a plan on the platform for update.
        private static void SetNegatives(MPlan plan, IEnumerable<string> negativeWords, IEnumerable<string> exactNegativeWords)
        {
            plan.NegativeWords = negativeWords.ToArray();
            plan.ExactNegativeWords = exactNegativeWords.ToArray();
            // A true result from NegsArrayCompare against the backup counts as unchanged, so
            // restoring the original words resets the tag to UnChanged.
            plan.NegativeWordsTag = MyTools.NegsArrayCompare(plan.NegativeWords, plan.NegativeWordsBackup) ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;
            plan.ExactNegativeWordsTag = MyTools.NegsArrayCompare(plan.ExactNegativeWords, plan.ExactNegativeWordsBackup) ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;
            // Only a Default plan becomes Update. Plans tagged Add stay Add, and an Update tag is
            // not cleared here when the words return to their backups.
            if (plan.Tag == MelrorixEnum.OnlineType.Default && (plan.NegativeWordsTag == MelrorixEnum.ColumnState.Changed || plan.ExactNegativeWordsTag == MelrorixEnum.ColumnState.Changed))
            {
                plan.Tag = MelrorixEnum.OnlineType.Update;
            }
        }
        #endregion

        #region 导入
        /// <summary>
        /// The rows of a plan sheet, read by position: name, daily budget, regions, content union (是/否), mobile price rate.
        /// </summary>
        public static List<ModelImpPlanDTO> GetPlanImportDTO(DataTable dtPlan)
        {
            List<ModelImpPlanDTO> list = new List<ModelImpPlanDTO>();
            foreach (DataRow row in dtPlan.Rows)
            {
                // Column 4 is the rate: "" becomes 1, "1.5" becomes 1.5, and "abc" becomes 0 after
                // ConvertFullToHalf.
                string rate = MyConvert.ConvertFullToHalf(row[4].ToString()).Trim();
                double mobilePriceRate;
                // An empty rate means the platform's default of 1; text that is no number fails validation.
                if (!double.TryParse(rate.Length == 0 ? "1" : rate, out mobilePriceRate))
                {
                    mobilePriceRate = 0;
                }
                // The program's own export writes this text for a plan that follows the account's regions.
                bool accountRegions = row[2].ToString().Trim() == Melrorix.Language.AppSetting.UseAccountRegions;
                // When the row follows the account's regions, PlanRegions is left empty so no
                // region text is parsed.
                list.Add(new ModelImpPlanDTO()
                {
                    PlanName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(row[0].ToString().Trim())),
                    PlanBudget = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(row[1].ToString())),
                    PlanRegions = accountRegions ? string.Empty : row[2].ToString().Trim(),
                    IsAccountRegions = accountRegions,
                    JoinUnion = row[3].ToString().Trim(),
                    MobilePriceRate = mobilePriceRate,
                    FailedReason = string.Empty,
                    ImportResult = true
                });
            }
            return list;
        }

        /// <summary>
        /// Adds the plans of an import sheet; rows naming an existing plan, repeating a name of the sheet or failing validation are refused.
        /// </summary>
        public static List<ModelImpPlanDTO> ImportPlanFromExcel(DBKey key, List<ModelImpPlanDTO> liPlans, ref ImportResultDTO imp, AsyncCallback Import_Callback)
        {
            List<MPlan> newPlans = new List<MPlan>();
            // The plans belong to the account of this database.
            MAccount account = Setting.iAccount.GetList(key, null, null, null, null, EAccount.Accountuuid, EAccount.AccountID).FirstOrDefault() ?? new MAccount();
            // Existing names are read in one query for the whole sheet.
            Dictionary<string, MPlan> existing = GetPlansByNames(key, liPlans.Where(p => !string.IsNullOrEmpty(p.PlanName)).Select(p => p.PlanName).ToArray());
            foreach (ModelImpPlanDTO planImp in liPlans)
            {
                List<string> reasons = new List<string>();
                if (!string.IsNullOrEmpty(planImp.PlanName) && existing.ContainsKey(planImp.PlanName))
                {
                    reasons.Add("推广计划已存在");
                }
                else if (newPlans.Exists(p => p.CpcPlanName == planImp.PlanName))
                {
                    reasons.Add("推广计划名称与本次上传名称重复");
                }
                // InsertValidate runs only when no name conflict was found, so a conflict is never
                // combined with validation messages.
                if (reasons.Count > 0 || !planImp.InsertValidate(ref reasons))
                {
                    SetImportFailed(planImp, reasons, ref imp);
                    continue;
                }
                // New plans carry CpcPlanId 0 and Tag Add until uploaded.
                MPlan plan = new MPlan()
                {
                    Planuuid = NewUUID(key),
                    AccountID = account.AccountID,
                    Accountuuid = account.Accountuuid,
                    CpcPlanId = 0,
                    CpcPlanName = planImp.PlanName,
                    NegativeWords = planImp.NegativeWords ?? new string[0],
                    ExactNegativeWords = planImp.ExactNegativeWords ?? new string[0],
                    Schedule = planImp.Schedule ?? new List<MPlan.MSchedule>(),
                    Pause = planImp.Pause,
                    Status = MelrorixEnum.StatusAll.PlanNormal,
                    Tag = MelrorixEnum.OnlineType.Add,
                    LocalState = MelrorixEnum.ErrorCode.Succeed,
                    CreateTime = DateTime.Now,
                    UpdateTime = DateTime.Now,
                    RepeatTag = PlanValue.GetPlanRepeatTag(planImp.PlanName)
                };
                SetImportValues(plan, planImp);
                newPlans.Add(plan);
            }
            // Insert is called even when no row was accepted.
            Insert(key, newPlans, null);
            // Five rows with three accepted give "部分失败"; all accepted give "导入成功", none give
            // "导入失败".
            imp.OpResult = newPlans.Count == liPlans.Count ? "导入成功" : (newPlans.Count == 0 ? "导入失败" : "部分失败");
            return liPlans;
        }

        /// <summary>
        /// Changes budget, regions, content union and mobile price rate of the existing plans named in an import sheet.
        /// </summary>
        public static List<ModelImpPlanDTO> ModifyPlanFromExcel(DBKey key, List<ModelImpPlanDTO> liPlans, ref ImportResultDTO imp, AsyncCallback Import_Callback)
        {
            bool totalResult = true;
            List<MPlan> changed = new List<MPlan>();
            Dictionary<string, MPlan> existing = GetPlansByNames(key, liPlans.Where(p => !string.IsNullOrEmpty(p.PlanName)).Select(p => p.PlanName).ToArray());
            foreach (ModelImpPlanDTO planImp in liPlans)
            {
                List<string> reasons = new List<string>();
                // A city-level account's regions are written by province with their cities, e.g. 广东(广州).
                planImp.IsSmallAccount = MelrorixEnum.MySmallAccount.isSmallAccount(MyTools.MyToInt64(key.Key), "region_city");
                if (!string.IsNullOrEmpty(planImp.PlanName) && !existing.ContainsKey(planImp.PlanName))
                {
                    reasons.Add("推广计划[" + planImp.PlanName + "]不存在");
                }
                if (reasons.Count > 0 || !planImp.InsertValidate(ref reasons))
                {
                    SetImportFailed(planImp, reasons, ref imp);
                    totalResult = false;
                    continue;
                }
                // The plan is the one GetPlansByNames kept for that name.
                MPlan plan = existing[planImp.PlanName];
                SetImportValues(plan, planImp);
                // Each tag compares the new value with its backup, so a value set back to the
                // original reads UnChanged.
                plan.BudgetTag = plan.Budget != plan.BudgetBackup ? MelrorixEnum.ColumnState.Changed : MelrorixEnum.ColumnState.UnChanged;
                plan.JoinUnionTag = plan.JoinUnion != plan.JoinUnionBackup ? MelrorixEnum.ColumnState.Changed : MelrorixEnum.ColumnState.UnChanged;
                plan.RegionsTag = MyTools.ArrayCompare(plan.Regions, plan.RegionsBackup) ? MelrorixEnum.ColumnState.UnChanged : MelrorixEnum.ColumnState.Changed;
                plan.MobilePriceRateTag = plan.MobilePriceRate != plan.MobilePriceRateBackUp ? MelrorixEnum.ColumnState.Changed : MelrorixEnum.ColumnState.UnChanged;
                plan.UpdateTime = DateTime.Now;
                // A plan not yet uploaded stays Add.
                if (plan.Tag != MelrorixEnum.OnlineType.Add)
                {
                    plan.Tag = PlanValue.ValidateTag(plan);
                }
                changed.Add(plan);
            }
            // Any failed row makes the whole result "导入失败", even though the valid rows are still
            // saved here.
            Update(key, changed, null);
            imp.OpResult = totalResult ? "导入成功" : "导入失败";
            return liPlans;
        }

        private static void SetImportValues(MPlan plan, ModelImpPlanDTO planImp)
        {
            // InsertValidate has cut the decimals off the budget; "不限定" and empty mean no limit (0).
            int budget;
            // Any text that is not an integer gives 0: "300" gives 300 and "不限定" gives 0.
            plan.Budget = int.TryParse(planImp.PlanBudget, out budget) ? budget : 0;
            // A row that is not flagged but has no region ids is also stored as following the
            // account (1), yet its Regions become the empty id array rather than new int[0].
            plan.IsAccountRegions = (short)(planImp.IsAccountRegions || planImp.RegionID.Count == 0 ? 1 : 0);
            plan.Regions = planImp.IsAccountRegions ? new int[0] : planImp.RegionID.ToArray();
            // Only the exact text "是" turns the union on; anything else turns it off.
            plan.JoinUnion = planImp.JoinUnion == "是";
            plan.MobilePriceRate = planImp.MobilePriceRate;
        }

        private static void SetImportFailed(ModelImpPlanDTO planImp, List<string> reasons, ref ImportResultDTO imp)
        {
            planImp.ImportResult = false;
            // Reasons [x,y] give "x;y" on the row, and "x;y;" is appended to the overall reason.
            planImp.FailedReason = string.Join(";", reasons.ToArray());
            imp.FailedReason += planImp.FailedReason + ";";
        }

        /// <summary>
        /// 将导入实体转换成DataTable
        /// </summary>
        public static DataTable ConvertImpDTOToDataTable(List<ModelImpPlanDTO> liPlan)
        {
            // Null input gives null rather than an empty table.
            if (liPlan == null)
            {
                return null;
            }
            DataTable dtResult = new DataTable("Plans");
            // The first five columns are in the same positions GetPlanImportDTO reads.
            foreach (string column in new[] { "推广计划名称(必填)", "推广计划每日预算(选填)", "推广计划投放地区(选填)", "是否内容关联(选填)", "移动出价比例(选填)", "导入结果", "失败原因" })
            {
                dtResult.Columns.Add(column, typeof(string));
            }
            foreach (var planImp in liPlan)
            {
                // The failure reason stays blank on rows that succeeded.
                dtResult.Rows.Add(planImp.PlanName, planImp.PlanBudget, planImp.PlanRegions, planImp.JoinUnion, planImp.MobilePriceRate.ToString(),
                    planImp.ImportResult ? "导入成功" : "导入失败", planImp.ImportResult ? "" : planImp.FailedReason);
            }
            return dtResult;
        }
        #endregion

        public static List<MPlan> GetListIndex(DBKey key, SqlSort sort)
        {
            List<SqlSort> sortList = new List<SqlSort>();
            // A null sort gives an unsorted list that has only Planuuid loaded.
            if (sort != null)
            {
                sortList.Add(sort);
            }
            return Setting.iPlan.GetList(key, null, sortList, null, null, EPlan.Planuuid);
        }

        /// <summary>
        /// The plan with the given uuid, or null.
        /// </summary>
        public static MPlan GetPlanByID(DBKey key, string planuuid)
        {
            List<MPlan> list = GetPlans(key, EPlan.Planuuid, SearchSign.Equal, planuuid);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// The plans whose CpcPlanId is among the given ids.
        /// </summary>
        public static List<MPlan> GetPlanByIDs(DBKey key, List<string> cpcPlanIds)
        {
            // The ids arrive as strings and go into the Contain condition unchanged.
            return GetPlans(key, EPlan.CpcPlanId, SearchSign.Contain, cpcPlanIds.ToArray());
        }

        public static List<MPlan> GetPlansByName(DBKey key, string[] planNames)
        {
            return GetPlans(key, EPlan.CpcPlanName, SearchSign.Contain, planNames);
        }

        /// <summary>
        /// Other plans of the database bearing the same name as the given plan.
        /// </summary>
        public static List<MPlan> GetSameNamePlans(DBKey key, MPlan originPlan)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            // Exact name equality on a different uuid, so the plan itself is excluded.
            wheres.Add(new SqlWhere() { ColumnName = EPlan.CpcPlanName.ToString(), Search = SearchSign.Equal, Value = originPlan.CpcPlanName });
            wheres.Add(new SqlWhere() { Connection = ConnectionSign.And, ColumnName = EPlan.Planuuid.ToString(), Search = SearchSign.UnEqual, Value = originPlan.Planuuid });
            return Setting.iPlan.GetList(key, wheres, null, null, null);
        }

        public static void UpdateStateByIDs(DBKey key, List<MPlan> plans, MelrorixEnum.OnlineType tag)
        {
            foreach (var plan in plans)
            {
                // Every plan gets the same tag and IsEnabled_Tag true before one Update saves them
                // all.
                plan.Tag = tag;
                plan.IsEnabled_Tag = true;
            }
            Update(key, plans, null);
        }

        public static void DeleteByCpcPlanId(DBKey key, string[] cpcPlanIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            Delete(key, EPlan.CpcPlanId, cpcPlanIds, DeleteAsyncCallbackEvnet);
        }

        public static void DeleteByPlanuuids(DBKey key, string[] planuuids)
        {
            Delete(key, EPlan.Planuuid, planuuids, null);
        }

        private static void Delete(DBKey key, EPlan column, string[] values, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = column.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = values;
            // Contain deletes every row whose column matches any of the values.
            Setting.iPlan.Delete(key, new List<SqlWhere>() { where1 }, DeleteAsyncCallbackEvnet);
        }

        private static List<MPlan> GetPlans(DBKey key, EPlan column, SearchSign search, object value)
        {
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = column.ToString();
            where1.Search = search;
            where1.Value = value;
            // No column list, so all columns are loaded.
            return Setting.iPlan.GetList(key, new List<SqlWhere>() { where1 }, null, null, null);
        }
    }
}
