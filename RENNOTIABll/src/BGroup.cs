/*
 * Reads and writes ad group rows of the local database for one DBKey at a time. Most methods build
 * SqlWhere, SqlSort and SqlLimit objects and hand them to Setting.iGroup, and a few build raw SQL
 * for bulk updates. GetBindingDataIndex builds the main view's list of group uuids: it stores the
 * key in the static aDBKey and runs the caller's SQL. When CurrentFilters holds entries, it
 * narrows that result to the uuids that GetuuidsbyFilter and Getuuids return, one column search
 * per filter, intersected. Restore and the two spreadsheet import paths change MGroup models in
 * memory, mark changed columns with IsEnabled_ flags and column tags, then write them in one
 * Insert or Update batch. The filter dictionary, the uuid list and the key are static, so every
 * caller shares them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using ParameterType = RENNOTIA.Bll.BCommon.ParameterType;
using RENNOTIA.API.Melrorix;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using RENNOTIA.Interface;
using RENNOTIA.Log;
using RENNOTIA.Model;

namespace RENNOTIA.Bll
{
    /// <summary>
    /// Only GetCustomQuery is an instance member; everything else is static, so the class is mostly
    /// used without creating an object.
    /// </summary>
    public class BGroup
    {
        #region Find to bind data source

        /// <summary>
        /// 假设数据库中已有如下索引字段
        /// </summary>
        public static List<string> groupIndexList = new List<string>();
        public static List<string> keywordIndexList = new List<string>();

        /// <summary>
        /// keyIndex : dataRow
        /// </summary>
        public static Dictionary<string, DataRow> bindingDataKey = new Dictionary<string, DataRow>();

        /// <summary>
        /// Database key read by Getuuids for every column search. It is null until
        /// GetBindingDataIndex runs and afterwards holds the key of the most recent run, so a later
        /// direct call to Getuuids or GetuuidsbyFilter queries with that key.
        /// </summary>
        static DBKey aDBKey = null;
        /// <summary>
        /// 是否启用了复合筛选功能
        /// </summary>
       public static bool FilterEnabled
        {
            get { return filterEnabled; }
            set { filterEnabled = value; }
        }
        /// <summary>
        /// Backing field of FilterEnabled. GetBindingDataIndex decides whether to filter from
        /// CurrentFilters.Count alone, so this flag does not switch filtering on or off there.
        /// </summary>
        private static bool filterEnabled = false;
        
        //字符类型可能列名集合
        private static HashSet<string> strElemSet = new HashSet<string> { "groupname", "cpcplanname" };
        //数值类型可能列名集合
        private static HashSet<string> numberTypeSet = new HashSet<string> { "maxprice", "rcost", "rcpc", "rctr", "rclick", "rimpression" };
        //当前筛选条件集合
        private static Dictionary<string, ParameterType> currentFilters = new Dictionary<string, ParameterType>();
        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers can add or remove entries
        /// directly and bypass the empty-value rules of AddFilters.
        /// </summary>
        public static Dictionary<string, ParameterType> CurrentFilters
        {
            get { return BGroup.currentFilters; }
        }
        //增加多个筛选条件
        public static void AddFilters(Dictionary<string, ParameterType> filters)
        {
            // Merges by column name. A non-empty value list adds or replaces the entry. A null or
            // empty one removes an existing entry and is dropped for a new key. For example, with
            // {GroupName, RCost} stored, the input {GroupName: empty, RClick: [3]} leaves {RCost,
            // RClick}. An input whose value object is null behaves like an empty list.
            foreach (KeyValuePair<string, ParameterType> item in filters)
            {
                if (!currentFilters.ContainsKey(item.Key))
                {
                    //当条件作用列名不在筛选条件集中，并且作用值不为空时，加入该筛选条件
                    if (item.Value != null && item.Value.listValue != null && item.Value.listValue.Count > 0)
                    {
                        // The ParameterType object itself is stored, so changes the caller makes
                        // to it later are seen by the next filter run; Getuuids clones it before
                        // use.
                        currentFilters.Add(item.Key, item.Value);
                    }
                }
                else
                {
                    //当条件作用列名在筛选条件集中，并且作用值不为空时，更新该筛选条件
                    if (item.Value != null && item.Value.listValue != null && item.Value.listValue.Count > 0)
                    {
                        currentFilters[item.Key] = item.Value;
                    }
                    else//当条件作用列名在筛选条件集中，并且作用值为空时，删除该筛选条件
                    {
                        currentFilters.Remove(item.Key);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 返回本地数据库的推广组的数量
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int GroupCount(DBKey key)
        {
           return Convert.ToInt32( Setting.iGroup.ExecuteScalar(key, "count(1)", null, null, null, null));
        }

        /// <summary>
        /// Uses a single UnEqual condition comparing LocalState with the integer of
        /// ErrorCode.Succeed, so every group whose stored state holds any other code is counted.
        /// </summary>
        public static int EnabledGroupCount(DBKey key)
        {
            // Counts groups whose LocalState differs from Non.
            SqlWhere where = new SqlWhere();
            where.ColumnName =EGroup.LocalState.ToString();
            where.Value = (int)MelrorixEnum.ErrorCode.Succeed;
            where.Search = SearchSign.UnEqual;
            return Convert.ToInt32(Setting.iGroup.ExecuteScalar(key, "count(1)", new List<SqlWhere>() { where }, null, null, null));
        }

        /// <summary>
        /// 获取绑定的数据到主界面
        /// </summary>
        public static void GetBindingDataIndex(DBKey key, string sql)
        {
            MyLog.Bll.Print.Debug("Begin GetBindingDataIndex Group");
            // Getuuids reads this static key, so it must be set before the filter queries run.
            aDBKey = key;
            SqlLimit limit = new SqlLimit();
            limit.EndLine = 1000;
            // Both collections are cleared rather than recreated, so the same list and dictionary
            // objects stay in use unless a branch below replaces the list.
            if (bindingDataKey != null && bindingDataKey.Count > 0)
            {
                bindingDataKey.Clear();
            }

            if (groupIndexList != null && groupIndexList.Count > 0)
            {
                groupIndexList.Clear();
            }
            // With filters set, the SQL result is narrowed to the filtered uuid set. If either
            // side is empty, the list ends up empty.
            if (CurrentFilters.Count > 0)
            {
                // The filter set is computed first, using aDBKey, which was set to key above, so
                // both queries read the same database.
                HashSet<string> uuids = GetuuidsbyFilter();
                List<string> groupUuidList = Setting.iGroup.GetCustomQuery(key, sql);
                if (groupUuidList != null && groupUuidList.Count > 0 && uuids.Count > 0)
                {
                    // Keeps the order of the SQL result and drops uuids outside the filter set.
                    // For example, SQL [g1, g2, g3] with filter {g3, g1} gives [g1, g3]. A uuid
                    // that appears twice in the SQL result is added twice.
                    foreach (var item in groupUuidList)
                    {
                        if (uuids.Contains(item))
                        {
                            groupIndexList.Add(item);
                        }
                    }
                }
                else
                {
                    // Assigns a new empty list instead of clearing, so groupIndexList is a
                    // different object after this branch.
                    groupIndexList = new List<string>();
                }
            }
            else
            {
                // The list returned by GetCustomQuery becomes groupIndexList as is, with no copy
                // and no null check.
                groupIndexList = Setting.iGroup.GetCustomQuery(key, sql);
            }
            MyLog.Bll.Print.Debug("End GetBindingDataIndex Group");
        }

        /// <summary>
        /// 获取绑定的数据
        /// </summary>
        /// <param name="indexs"></param>
        /// <returns></returns>
        public static DataTable GetTableALL(DBKey key, List<SqlSort> sorts, String[] indexs)
        {
            // Returns a DataTable of the rows whose Groupuuid is in indexs, ordered by the
            // caller's sorts; no column list is passed.
            SqlWhere where = new SqlWhere();
            where.ColumnName = EGroup.Groupuuid.ToString();
            where.Search = SearchSign.Contain;
            where.Value = indexs;

            return Setting.iGroup.GetTableALL(key, new List<SqlWhere>() { where }, sorts, null, null);
        }

        /// <summary>
        /// 通过groupID获取组的集合
        /// </summary>
        /// <param name="indexs"></param>
        /// <returns></returns>
        public static List<MGroup> GetListGroupByIndex(DBKey key, String[] indexs)
        {
            // Same Contain condition on Groupuuid as GetTableALL, but returns models and applies
            // no sort.
            SqlWhere where = new SqlWhere();
            where.ColumnName = EGroup.Groupuuid.ToString();
            where.Search = SearchSign.Contain;
            where.Value = indexs;

            return Setting.iGroup.GetList(key, new List<SqlWhere>() { where }, null, null, null);
        }


        #region BindingData
    

        /// <summary>
        /// 当前分组
        /// </summary>
        public static RENNOTIA.Model.MGroup CurrentGroup { set; get; }
        /// <summary>
        /// 获取所有分组树
        /// </summary>
        /// <param name="key">数据库约束</param>
        /// <returns></returns>
        public static List<MGroup> GetListTree(DBKey key, string planuuid, MyTools.SortMode sortMode, MyTools.SortAscending sortAscending)
        {
            // Loads the groups of one plan and asks only for the six columns listed at the end of
            // the call.
            SqlWhere where = new SqlWhere();
            where.ColumnName = EGroup.Planuuid.ToString();
            where.Search = SearchSign.Equal;
            where.Value = planuuid;

            List<SqlSort> sorts = new List<SqlSort>();
            // A sort mode other than Default or ByName adds no sort keys, so rows come back in
            // whatever order the database returns them.
            switch (sortMode)
            {
                case MyTools.SortMode.Default:

                    // Default sorts by CpcGrpId first and GroupName second. Both follow
                    // sortAscending, where Positive means ascending.
                    sorts.Add(new SqlSort()
                    {
                        ColumnName = EGroup.CpcGrpId.ToString(),
                        Order = sortAscending == MyTools.SortAscending.Positive ? Order.Asc : Order.Desc
                    });

                    sorts.Add(new SqlSort()
                    {
                        ColumnName = EGroup.GroupName.ToString(),
                        Order = sortAscending == MyTools.SortAscending.Positive ? Order.Asc : Order.Desc
                    });

                    // Creation time sorts opposite to the other keys. With ascending order, same
                    // id and name are listed newest first.
                    sorts.Add(new SqlSort()
                    {
                        ColumnName = EGroup.CreateTime.ToString(),
                        Order = sortAscending == MyTools.SortAscending.Positive ? Order.Desc : Order.Asc
                    });

                    break;
                case MyTools.SortMode.ByName:

                    // ByName sorts by GroupName alone, in the direction given by sortAscending.
                    sorts.Add(new SqlSort()
                    {
                        ColumnName = EGroup.GroupName.ToString(),
                        Order = sortAscending == MyTools.SortAscending.Positive ? Order.Asc : Order.Desc
                    });

                    break;
            }
            return Setting.iGroup.GetList(key, new List<SqlWhere>() { where }, sorts, null, null,
                                          EGroup.Planuuid,
                                          EGroup.Groupuuid,
                                          EGroup.Tag,
                                          EGroup.Status,
                                          EGroup.GroupName,
                                          EGroup.LocalState
                                          );
        }

        /// <summary>
        /// Returns the row matching the uuid with eight columns requested, or null when nothing
        /// matches.
        /// </summary>
        public static RENNOTIA.Model.MGroup GetModelTree(DBKey key, string gropuuid)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            wheres.Add(new SqlWhere()
            {
                ColumnName = EGroup.Groupuuid.ToString(),
                Search = SearchSign.Equal,
                Value = gropuuid
            });
            List<SqlSort> sorts = new List<SqlSort>();
            // The sort decides which row is taken when the limit of one cuts the result: the
            // highest CpcGrpId, then the newest, then the highest GroupId.
            sorts.Add(new SqlSort()
            {
                ColumnName = EGroup.CpcGrpId.ToString(),
                Order = Order.Desc
            });
            sorts.Add(new SqlSort()
            {
                ColumnName = EGroup.CreateTime.ToString(),
                Order = Order.Desc
            });
            sorts.Add(new SqlSort()
            {
                ColumnName = EGroup.GroupID.ToString(),
                Order = Order.Desc
            });
            // StartLine 0 and EndLine 1 limit the result to one row, so at most list[0] exists
            // below.
            SqlLimit limit = new SqlLimit() { StartLine = 0, EndLine = 1 };
            List<MGroup> list = Setting.iGroup.GetList(key,
                wheres,
                sorts,
                null,
                limit,
                EGroup.Planuuid,
                EGroup.Groupuuid,
                EGroup.GroupID,
                EGroup.Tag,
                EGroup.Status,
                EGroup.GroupName,
                EGroup.LocalState,
                EGroup.Memo);
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// Groups every row of the table by Planuuid with no condition, giving one count per plan
        /// uuid.
        /// </summary>
        public static Dictionary<string, int> GetCountGroupByColumnPlanuuid(DBKey key)
        {
            return Setting.iGroup.GetCountGroupByColumn(key, EGroup.Planuuid, null); ;
        }

        /// <summary>
        /// Same per-plan count as GetCountGroupByColumnPlanuuid, restricted by a Contain condition
        /// to the plan uuids given.
        /// </summary>
        public static Dictionary<string, int> GroupCountByPlanuuid(DBKey key, string[] planuuids)
        {
            SqlWhere where = new SqlWhere();
            where.ColumnName = EGroup.Planuuid.ToString();
            where.Search = SearchSign.Contain;
            where.Value = planuuids;

            return Setting.iGroup.GetCountGroupByColumn(key, EGroup.Planuuid, new List<SqlWhere>() { where });
        }

        /// <summary>
        /// 返回还原数据（主表）
        /// </summary>
        /// <param name="key"></param>
        /// <param name="indexs">索引</param>
        /// <returns></returns>
        public static List<MGroup> GetListRestoreByIndex(DBKey key, string[] indexs)
        {
            // Requests both uuids, Tag and TagBackup, MaxPrice and MaxPriceBackup, Pause and
            // PauseBackup, GroupNameBackup and RepeatTag for the listed groups.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.Groupuuid.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = indexs;
            wheres.Add(where1);

            // Only groups not tagged Synced are returned, since only they hold local edits to
            // undo.
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = EGroup.Tag.ToString();
            where2.Search = SearchSign.UnEqual;
            where2.Value = (int)MelrorixEnum.OnlineType.Default;
            wheres.Add(where2);

            return Setting.iGroup.GetList(key, wheres, null, null, null,
                                          EGroup.Planuuid,
                                          EGroup.Groupuuid,
                                          EGroup.MaxPriceBackup,
                                          EGroup.Tag,
                                          EGroup.GroupNameBackup,
                                          EGroup.Pause,
                                          EGroup.MaxPrice,
                                          EGroup.TagBackup,
                                          EGroup.PauseBackup,
                                          EGroup.RepeatTag
                                          );
        }
        /// <summary>
        /// 根据索引获取某张表的集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="indexs">索引</param>
        /// <returns></returns>
        public static List<MGroup> GetListIndex(DBKey key, SqlSort sort)
        {
            // Reads every group with only Groupuuid requested. A null sort gives an empty sort
            // list rather than null, so Setting.iGroup always receives a list.
            List<SqlSort> sortList = new List<SqlSort>();
            if (sort != null)
            {
                sortList.Add(sort);
            }

            return Setting.iGroup.GetList(key, null, sortList, null, null,
                                          EGroup.Groupuuid);
        }

        /// <summary>
        /// 根据索引获取某张表的集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="indexs">索引</param>
        /// <returns></returns>
        public static List<MGroup> GetListByIndex(DBKey key, string[] indexs)
        {
            // Returns the groups whose uuid is in indexs, with no sort and no column list.
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.Groupuuid.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = indexs;

            return Setting.iGroup.GetList(key, new List<SqlWhere>() { where1 }, null, null, null);
        }

        /// <summary>
        /// 根据索引获取某张表的集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="indexs">索引</param>
        /// <returns></returns>
        public static DataTable GetTableIndex(DBKey key, SqlSort sort)
        {
            // Loads only Groupuuid for all groups and makes it the primary key. Empty columns for
            // the other group fields are then appended, giving a table whose rows can be found by
            // uuid and filled in later.
            List<SqlSort> sortList = new List<SqlSort>();
            if (sort != null)
            {
                sortList.Add(sort);
            }

            DataTable dt = Setting.iGroup.GetTable(key, null, sortList, null, null,
                                          EGroup.Groupuuid);

            if (dt == null)
            {
                return null;
            }

            // A DataTable primary key needs unique, non-null values, so a repeated or null
            // Groupuuid among the loaded rows makes this assignment throw.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[EGroup.Groupuuid.ToString()] };

            // Columns added by name alone get type string and hold DBNull in every row already
            // loaded, including the numeric and date fields below.
            dt.Columns.Add(EGroup.Planuuid.ToString());
            dt.Columns.Add(EGroup.CpcPlanId.ToString());
            dt.Columns.Add(EGroup.GroupID.ToString());
            dt.Columns.Add(EGroup.CpcGrpId.ToString());
            dt.Columns.Add(EGroup.Status.ToString());
            dt.Columns.Add(EGroup.Tag.ToString());
            dt.Columns.Add(EGroup.RepeatTag.ToString());
            dt.Columns.Add(EGroup.GroupType.ToString());
            dt.Columns.Add(EGroup.UpdateTime.ToString());
            dt.Columns.Add(EGroup.RClick.ToString());
            dt.Columns.Add(EGroup.RCost.ToString());
            dt.Columns.Add(EGroup.RCpc.ToString());
            dt.Columns.Add(EGroup.GroupName.ToString());
            dt.Columns.Add(EGroup.Memo.ToString());
            dt.Columns.Add(EGroup.RCtr.ToString());
            dt.Columns.Add(EGroup.RImpression.ToString());
            dt.Columns.Add(EGroup.NegativeWords.ToString());
            dt.Columns.Add(EGroup.LocalState.ToString());
            dt.Columns.Add(EGroup.CreateTime.ToString());
            dt.Columns.Add(EGroup.ExactNegativeWords.ToString());
            dt.Columns.Add(EGroup.PauseTag.ToString());
            dt.Columns.Add(EGroup.GroupNameTag.ToString());

            dt.Columns.Add(EGroup.MaxPriceTag.ToString());
            dt.Columns.Add(EGroup.NegativeWordsTag.ToString());
            dt.Columns.Add(EGroup.ExactNegativeWordsTag.ToString());
            dt.Columns.Add(EGroup.MaxPriceBackup.ToString());
            dt.Columns.Add(EGroup.GroupNameBackup.ToString());
            dt.Columns.Add(EGroup.TagBackup.ToString());
            dt.Columns.Add(EGroup.PauseBackup.ToString());
            dt.Columns.Add(EGroup.MaxPrice.ToString());
            dt.Columns.Add(EGroup.Pause.ToString());

            return dt;
        }

        /// <summary>
        /// 根据索引获取某张表的集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="indexs">索引</param>
        /// <returns></returns>
        public static DataTable GetTableByIndex(DBKey key, string[] indexs)
        {
            // Returns a DataTable of the groups whose uuid is in indexs, with no sort and no
            // column list.
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.Groupuuid.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = indexs;

            return Setting.iGroup.GetTable(key, new List<SqlWhere>() { where1 }, null, null, null);
        }

        /// <summary>
        /// 插入新一条数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="model">插入模型</param>
        /// <returns></returns>
        public static void Insert(DBKey key, MGroup model, AsyncCallback InsertAsyncCallbackEvent)
        {
            // Wraps the model in a one-element list and uses the batch insert; the callback is
            // passed through unchanged.
            Setting.iGroup.Insert(key, new List<MGroup>() { model }, InsertAsyncCallbackEvent);
        }


        /// <summary>
        /// 插入新一组数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static void Insert(DBKey key, List<MGroup> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            Setting.iGroup.Insert(key, list, InsertAsyncCallbackEvent);
        }

        /// <summary>
        /// 更新一组数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static void Update(DBKey key, MGroup model, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            // Wraps the model in a one-element list and uses the batch update; the callback is
            // passed through unchanged.
            Setting.iGroup.Update(key, new List<MGroup>() { model }, UpdateAsyncCallbackEvnet);
        }

        /// <summary>
        /// 更新一组数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static void Update(DBKey key, List<MGroup> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            Setting.iGroup.Update(key, list, UpdateAsyncCallbackEvnet);
        }

        /// <summary>
        /// Deletes every group whose CpcPlanId is in the array; the ids are given as strings.
        /// </summary>
        public static void DeleteByCpcPlanId(DBKey key, string[] cpcPlanIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.CpcPlanId.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = cpcPlanIds;

            Setting.iGroup.Delete(key, new List<SqlWhere>() { where1 }, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// Deletes every group whose Planuuid is in the array.
        /// </summary>
        public static void DeleteByCpcPlanuuid(DBKey key, string[] planuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.Planuuid.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = planuuids;

            Setting.iGroup.Delete(key, new List<SqlWhere>() { where1 }, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// 删除对应表全部数据
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static void DeleteALL(DBKey key, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Passes no condition list at all to Setting.iGroup.Delete.
            Setting.iGroup.Delete(key, null, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// 根据条件获取myKey队列
        /// </summary>
        /// <param name="key">数据库上下文</param>
        /// <returns></returns>
        public static object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            // Forwards every argument to Setting.iGroup.ExecuteScalar unchanged.
            return Setting.iGroup.ExecuteScalar(key, column, wheres, sorts, group, limit);
        }

        #region 组
        public static List<MGroup> GetGroupByIDs(DBKey key, List<string> uuids)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            // A null list removes the condition and returns all groups. An empty list still
            // filters, by an empty In set.
            if (uuids != null)
            {
                wheres.Add(new SqlWhere()
                {
                    ColumnName = EGroup.Groupuuid.ToString(),
                    Search = SearchSign.Contain,
                    Value = uuids.ToArray()
                });
            }
            else
            {
                wheres = null;
            }
            // Requests 32 columns. The same list is repeated in GetGroupByID, GetGroupByGroupId,
            // GetGroupsByNames, GetGroupByPlanuuid, GetSameNameGroups,
            // GetSameNameGroupsByRepeatTag, GetGroupsByName and GetUploadGroupsAll, so a new
            // column has to be added in each of them.
            return Setting.iGroup.GetList(key, wheres, null, null, null,
                                          EGroup.CpcPlanId, EGroup.CreateTime, EGroup.RImpression, EGroup.PauseBackup,
                                          EGroup.RCpc, EGroup.GroupID, EGroup.GroupName, EGroup.MaxPriceBackup,
                                          EGroup.GroupType, EGroup.Groupuuid, EGroup.CpcGrpId, EGroup.Status,
                                          EGroup.Memo, EGroup.MaxPrice, EGroup.UpdateTime, EGroup.RCtr,
                                          EGroup.TagBackup, EGroup.RCost, EGroup.LocalState, EGroup.Pause,
                                          EGroup.RClick, EGroup.Planuuid, EGroup.MaxPriceTag, EGroup.PauseTag,
                                          EGroup.GroupNameTag, EGroup.ExactNegativeWordsTag, EGroup.RepeatTag, EGroup.NegativeWordsTag,
                                          EGroup.NegativeWords, EGroup.Tag, EGroup.GroupNameBackup, EGroup.ExactNegativeWords);
        }

        /// <summary>
        /// 获取分组
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public static MGroup GetGroupByID(DBKey key, string uuid)
        {
            // No sort is given, so if the same uuid appears in more than one row, which one is
            // returned depends on the database order.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.Groupuuid.ToString();
            where1.Search = SearchSign.Equal;
            where1.Value = uuid;
            wheres.Add(where1);

            List<MGroup> list = Setting.iGroup.GetList(key, wheres, null, null, null,
                                          EGroup.CpcPlanId, EGroup.CreateTime, EGroup.RImpression, EGroup.PauseBackup,
                                          EGroup.RCpc, EGroup.GroupID, EGroup.GroupName, EGroup.MaxPriceBackup,
                                          EGroup.GroupType, EGroup.Groupuuid, EGroup.CpcGrpId, EGroup.Status,
                                          EGroup.Memo, EGroup.MaxPrice, EGroup.UpdateTime, EGroup.RCtr,
                                          EGroup.TagBackup, EGroup.RCost, EGroup.LocalState, EGroup.Pause,
                                          EGroup.RClick, EGroup.Planuuid, EGroup.MaxPriceTag, EGroup.PauseTag,
                                          EGroup.GroupNameTag, EGroup.ExactNegativeWordsTag, EGroup.RepeatTag, EGroup.NegativeWordsTag,
                                          EGroup.NegativeWords, EGroup.Tag, EGroup.GroupNameBackup, EGroup.ExactNegativeWords);
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 获取分组
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static MGroup GetGroupByGroupId(DBKey key, long groupId)
        {
            // ImportGroupFromExcel creates new groups with GroupID 0, so several local groups can
            // share that id and this returns only the first one found. UpdateReport calls this
            // once per report row.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.GroupID.ToString();
            where1.Search = SearchSign.Equal;
            where1.Value = groupId;
            wheres.Add(where1);

            List<MGroup> list = Setting.iGroup.GetList(key, wheres, null, null, null,
                                          EGroup.CpcPlanId, EGroup.CreateTime, EGroup.RImpression, EGroup.PauseBackup,
                                          EGroup.RCpc, EGroup.GroupID, EGroup.GroupName, EGroup.MaxPriceBackup,
                                          EGroup.GroupType, EGroup.Groupuuid, EGroup.CpcGrpId, EGroup.Status,
                                          EGroup.Memo, EGroup.MaxPrice, EGroup.UpdateTime, EGroup.RCtr,
                                          EGroup.TagBackup, EGroup.RCost, EGroup.LocalState, EGroup.Pause,
                                          EGroup.RClick, EGroup.Planuuid, EGroup.MaxPriceTag, EGroup.PauseTag,
                                          EGroup.GroupNameTag, EGroup.ExactNegativeWordsTag, EGroup.RepeatTag, EGroup.NegativeWordsTag,
                                          EGroup.NegativeWords, EGroup.Tag, EGroup.GroupNameBackup, EGroup.ExactNegativeWords);
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 按照名称查找groups
        /// </summary>
        /// <param name="key"></param>
        /// <param name="groupNames"></param>
        /// <returns></returns>
        public static Dictionary<string, List<RENNOTIA.Model.MGroup>> GetGroupsByNames(DBKey key, string[] groupNames, string[] planUuids)
        {
            // An empty name list returns an empty dictionary without querying. A null array is not
            // handled here.
            if (groupNames.Length == 0)
            {
                return new Dictionary<string, List<RENNOTIA.Model.MGroup>>();
            }

            // Both conditions use Contain, so a group matches when its name is in groupNames and
            // its plan uuid is in planUuids.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.GroupName.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = groupNames;
            wheres.Add(where1);
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = EGroup.Planuuid.ToString();
            where2.Search = SearchSign.Contain;
            where2.Value = planUuids;
            wheres.Add(where2);

            List<MGroup> modelsList = Setting.iGroup.GetList(key, wheres, null, null, null,
                                          EGroup.CpcPlanId, EGroup.CreateTime, EGroup.RImpression, EGroup.PauseBackup,
                                          EGroup.RCpc, EGroup.GroupID, EGroup.GroupName, EGroup.MaxPriceBackup,
                                          EGroup.GroupType, EGroup.Groupuuid, EGroup.CpcGrpId, EGroup.Status,
                                          EGroup.Memo, EGroup.MaxPrice, EGroup.UpdateTime, EGroup.RCtr,
                                          EGroup.TagBackup, EGroup.RCost, EGroup.LocalState, EGroup.Pause,
                                          EGroup.RClick, EGroup.Planuuid, EGroup.MaxPriceTag, EGroup.PauseTag,
                                          EGroup.GroupNameTag, EGroup.ExactNegativeWordsTag, EGroup.RepeatTag, EGroup.NegativeWordsTag,
                                          EGroup.NegativeWords, EGroup.Tag, EGroup.GroupNameBackup, EGroup.ExactNegativeWords);

            Dictionary<string, List<RENNOTIA.Model.MGroup>> dicModels = new Dictionary<string, List<MGroup>>();
            foreach (var item in modelsList)
            {
                // Groups are keyed by name only. Same-named groups from different plans in
                // planUuids share one list.
                if (dicModels.ContainsKey(item.GroupName))
                {
                    List<RENNOTIA.Model.MGroup> models;
                    // ContainsKey was checked just before, so TryGetValue always finds the list
                    // and models is never null here.
                    dicModels.TryGetValue(item.GroupName, out models);
                    models.Add(item);
                }
                else
                {
                    dicModels.Add(item.GroupName, new List<RENNOTIA.Model.MGroup>() { item });
                }
            }
            return dicModels;
        }

        /// <summary>
        /// Returns every group of one plan with the full column list and no sort.
        /// </summary>
        public static List<MGroup> GetGroupByPlanuuid(DBKey key, string planuuid)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.Planuuid.ToString();
            where1.Search = SearchSign.Equal;
            where1.Value = planuuid;
            wheres.Add(where1);

            return Setting.iGroup.GetList(key, wheres, null, null, null,
                                          EGroup.CpcPlanId, EGroup.CreateTime, EGroup.RImpression, EGroup.PauseBackup,
                                          EGroup.RCpc, EGroup.GroupID, EGroup.GroupName, EGroup.MaxPriceBackup,
                                          EGroup.GroupType, EGroup.Groupuuid, EGroup.CpcGrpId, EGroup.Status,
                                          EGroup.Memo, EGroup.MaxPrice, EGroup.UpdateTime, EGroup.RCtr,
                                          EGroup.TagBackup, EGroup.RCost, EGroup.LocalState, EGroup.Pause,
                                          EGroup.RClick, EGroup.Planuuid, EGroup.MaxPriceTag, EGroup.PauseTag,
                                          EGroup.GroupNameTag, EGroup.ExactNegativeWordsTag, EGroup.RepeatTag, EGroup.NegativeWordsTag,
                                          EGroup.NegativeWords, EGroup.Tag, EGroup.GroupNameBackup, EGroup.ExactNegativeWords);
        }
        #endregion

        public static void UpdateStateByIDs(DBKey key, List<MGroup> groups, MelrorixEnum.OnlineType tag, AsyncCallback UpdateStateCompleted)
        {
            // Sets the tag on the models passed in and marks only that column for the update.
            foreach (var cpcGrp in groups)
            {
                cpcGrp.Tag = tag;
                cpcGrp.IsEnabled_Tag = true;
            }

            // The models were changed in place above, so the caller's objects carry the new tag
            // and flag after this call.
            Update(key, groups, UpdateStateCompleted);
        }

        /// <summary>
        /// Deletes by the numeric GroupID column, with the ids given as strings.
        /// </summary>
        public static void DeleteByGroupId(DBKey key, string[] cpcGroupIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.GroupID.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = cpcGroupIds;

            Setting.iGroup.Delete(key, new List<SqlWhere>() { where1 }, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// Deletes every group whose Groupuuid is in the array.
        /// </summary>
        public static void DeleteByGroupuuid(DBKey key, string[] cpcGroupuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.Groupuuid.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = cpcGroupuuids;

            Setting.iGroup.Delete(key, new List<SqlWhere>() { where1 }, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// Returns the other groups of the same plan with exactly the same name; the UnEqual
        /// condition on Groupuuid leaves originGroup itself out.
        /// </summary>
        public static List<MGroup> GetSameNameGroups(DBKey key, MGroup originGroup)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.GroupName.ToString();
            where1.Search = SearchSign.Equal;
            where1.Value = originGroup.GroupName;
            wheres.Add(where1);
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = EGroup.Planuuid.ToString();
            where2.Search = SearchSign.Equal;
            where2.Value = originGroup.Planuuid;
            wheres.Add(where2);

            SqlWhere where3 = new SqlWhere();
            where3.Connection = ConnectionSign.And;
            where3.ColumnName = EGroup.Groupuuid.ToString();
            where3.Search = SearchSign.UnEqual;
            where3.Value = originGroup.Groupuuid;
            wheres.Add(where3);

            return Setting.iGroup.GetList(key, wheres, null, null, null,
                                          EGroup.CpcPlanId, EGroup.CreateTime, EGroup.RImpression, EGroup.PauseBackup,
                                          EGroup.RCpc, EGroup.GroupID, EGroup.GroupName, EGroup.MaxPriceBackup,
                                          EGroup.GroupType, EGroup.Groupuuid, EGroup.CpcGrpId, EGroup.Status,
                                          EGroup.Memo, EGroup.MaxPrice, EGroup.UpdateTime, EGroup.RCtr,
                                          EGroup.TagBackup, EGroup.RCost, EGroup.LocalState, EGroup.Pause,
                                          EGroup.RClick, EGroup.Planuuid, EGroup.MaxPriceTag, EGroup.PauseTag,
                                          EGroup.GroupNameTag, EGroup.ExactNegativeWordsTag, EGroup.RepeatTag, EGroup.NegativeWordsTag,
                                          EGroup.NegativeWords, EGroup.Tag, EGroup.GroupNameBackup, EGroup.ExactNegativeWords);
        }

        /// <summary>
        /// Matches on RepeatTag alone, without a plan condition. The plan enters only through the
        /// tag value, which Restore and ImportGroupFromExcel build from plan uuid and group name
        /// with GroupValue.GetGroupRepeatTag. originGroup itself is left out by uuid.
        /// </summary>
        public static List<MGroup> GetSameNameGroupsByRepeatTag(DBKey key, MGroup originGroup)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.RepeatTag.ToString();
            where1.Search = SearchSign.Equal;
            where1.Value = originGroup.RepeatTag;
            wheres.Add(where1);
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = EGroup.Groupuuid.ToString();
            where2.Search = SearchSign.UnEqual;
            where2.Value = originGroup.Groupuuid;
            wheres.Add(where2);

            return Setting.iGroup.GetList(key, wheres, null, null, null,
                                          EGroup.CpcPlanId, EGroup.CreateTime, EGroup.RImpression, EGroup.PauseBackup,
                                          EGroup.RCpc, EGroup.GroupID, EGroup.GroupName, EGroup.MaxPriceBackup,
                                          EGroup.GroupType, EGroup.Groupuuid, EGroup.CpcGrpId, EGroup.Status,
                                          EGroup.Memo, EGroup.MaxPrice, EGroup.UpdateTime, EGroup.RCtr,
                                          EGroup.TagBackup, EGroup.RCost, EGroup.LocalState, EGroup.Pause,
                                          EGroup.RClick, EGroup.Planuuid, EGroup.MaxPriceTag, EGroup.PauseTag,
                                          EGroup.GroupNameTag, EGroup.ExactNegativeWordsTag, EGroup.RepeatTag, EGroup.NegativeWordsTag,
                                          EGroup.NegativeWords, EGroup.Tag, EGroup.GroupNameBackup, EGroup.ExactNegativeWords);
        }

        public static string GetGroupUuidByName(DBKey key, string name, string planUuid)
        {
            // A null or empty name returns an empty string without querying. A missing group also
            // returns an empty string.
            if (string.IsNullOrEmpty(name))
            {
                return string.Empty;
            }

            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.GroupName.ToString();
            where1.Search = SearchSign.Equal;
            where1.Value = name;
            wheres.Add(where1);
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = EGroup.Planuuid.ToString();
            where2.Search = SearchSign.Equal;
            where2.Value = planUuid;
            wheres.Add(where2);

            // Requests one row and only Groupuuid. No sort is given, so when several groups in the
            // plan share the name, which uuid comes back is not fixed.
            List<MGroup> list = Setting.iGroup.GetList(key, wheres,null,null,new SqlLimit() { StartLine = 0, EndLine = 1 },EGroup.Groupuuid);
            if (list == null || list.Count == 0)
            {
                return "";
            }
            return list[0].Groupuuid;
        }


        /// <summary>
        /// Uses the literal column name RepeatTag instead of the EGroup value. Every matching row
        /// adds one uuid, so all groups sharing a tag appear.
        /// </summary>
        public static List<string> GetGroupUuidsByRepeatTags(DBKey key, string[] repeatTags)
        {
            SqlWhere where2 = new SqlWhere();
            where2.ColumnName = "RepeatTag";
            where2.Search = SearchSign.Contain;
            where2.Value = repeatTags;

            List<MGroup> list = Setting.iGroup.GetList(key, new List<SqlWhere>() { where2 }, null, null, null, EGroup.Groupuuid);
            List<string> uuidList = new List<string>();
            list.ForEach(i => uuidList.Add(i.Groupuuid.ToString()));
            return uuidList;
        }

        /// <summary>
        ///通过计划的uuid和组名称查询组（推广组名称）
        /// </summary>
        /// <param name="key"></param>
        /// <param name="names">组名集合</param>
        /// <param name="planUuid">计划ID</param>
        /// <returns>组集合</returns>
        public static List<MGroup> GetGroupsByName(DBKey key, string[] names, string planUuid)
        {
            // Without a plan uuid, an empty list is returned instead of matching groups of any
            // plan.
            if (string.IsNullOrEmpty(planUuid))
            {
                return new List<MGroup>();
            }


            // Any of the names may match through Contain, but planUuid must match exactly.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.GroupName.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = names;
            wheres.Add(where1);
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = EGroup.Planuuid.ToString();
            where2.Search = SearchSign.Equal;
            where2.Value = planUuid;
            wheres.Add(where2);

            return Setting.iGroup.GetList(key, wheres, null, null, null,
                                          EGroup.CpcPlanId, EGroup.CreateTime, EGroup.RImpression, EGroup.PauseBackup,
                                          EGroup.RCpc, EGroup.GroupID, EGroup.GroupName, EGroup.MaxPriceBackup,
                                          EGroup.GroupType, EGroup.Groupuuid, EGroup.CpcGrpId, EGroup.Status,
                                          EGroup.Memo, EGroup.MaxPrice, EGroup.UpdateTime, EGroup.RCtr,
                                          EGroup.TagBackup, EGroup.RCost, EGroup.LocalState, EGroup.Pause,
                                          EGroup.RClick, EGroup.Planuuid, EGroup.MaxPriceTag, EGroup.PauseTag,
                                          EGroup.GroupNameTag, EGroup.ExactNegativeWordsTag, EGroup.RepeatTag, EGroup.NegativeWordsTag,
                                          EGroup.NegativeWords, EGroup.Tag, EGroup.GroupNameBackup, EGroup.ExactNegativeWords);
        }

        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="key"></param>
        public static void Restore(DBKey key, List<MGroup> restoreGroups, AsyncCallback RestoreCompleted)
        {

            // Each group goes back to its backup values column by column: name, price, pause state
            // and tag. Every change also sets the matching IsEnabled_ flag so that Update writes
            // that column, and the whole list is written in one Update at the end.
            foreach (var cpcGrp in restoreGroups)
            {
                // Only deleted groups have their keywords and ideas restored. Other groups leave
                // their children as they are.
                if (cpcGrp.Tag == MelrorixEnum.OnlineType.Delete)
                {
                    // This branch reads Tag before it is reset from TagBackup further down, so it
                    // must stay above that step; moved below, it would test the restored tag
                    // instead. Keywords and ideas are restored with no callback.
                    List<MKeyWord> keywords = BKeyWord.GetKeywordsByGroupId(key, cpcGrp);
                    List<MIdea> ideas = BIdea.GetIdeaByGroupuuid(key, cpcGrp.Groupuuid);

                    //还原列表中的关键字
                    BKeyWord.Restore(key, keywords, null);

                    //还原列表中的创意
                    BIdea.Restore(key, ideas, null);
                }
                //还原推广组名称
                if (cpcGrp.GroupName != cpcGrp.GroupNameBackup)
                {
                    cpcGrp.GroupName = cpcGrp.GroupNameBackup;
                    cpcGrp.IsEnabled_GroupName = true;
                    cpcGrp.GroupNameTag = MelrorixEnum.ColumnState.UnChanged;
                    // The repeat tag is derived from plan and name, so it is recomputed only after
                    // the name has been restored.
                    cpcGrp.RepeatTag = ModelService.GroupValue.GetGroupRepeatTag(cpcGrp.Planuuid, cpcGrp.GroupName);
                }
                //还原推广组出价
                if (cpcGrp.MaxPrice != cpcGrp.MaxPriceBackup)
                {
                    // The prices are doubles compared with !=, so any difference, however small,
                    // counts as a change and is restored.
                    cpcGrp.MaxPrice = cpcGrp.MaxPriceBackup;
                    cpcGrp.IsEnabled_MaxPrice = true;
                    cpcGrp.MaxPriceTag = MelrorixEnum.ColumnState.UnChanged;
                }
                //还原推广组暂停状态
                if (cpcGrp.Pause != cpcGrp.PauseBackup)
                {
                    cpcGrp.Pause = cpcGrp.PauseBackup;
                    cpcGrp.IsEnabled_Pause = true;
                    cpcGrp.PauseTag = MelrorixEnum.ColumnState.UnChanged;
                }
                //还原推广组状态
                if (cpcGrp.Tag != cpcGrp.TagBackup)
                {
                    // Unlike name, price and pause, the tag has no column-state field to reset
                    // here.
                    cpcGrp.Tag = cpcGrp.TagBackup;
                    cpcGrp.IsEnabled_Tag = true;
                }

                // Clears the local error state on the model. This reaches the database only
                // through the Update call below.
                cpcGrp.LocalState = MelrorixEnum.ErrorCode.Succeed;
            }
            // A group where no value differed still has its LocalState changed in memory and is
            // still part of this batch.
            Update(key, restoreGroups, RestoreCompleted);
        }

        public static List<MGroup> GetUploadGroupsAll(DBKey key, List<MPlan> plans, List<string> failedPlans)
        {
            List<string> planuuids = new List<string>();
            // Groups of plans in failedPlans are left out, so their changes are not uploaded in
            // this pass.
            foreach (var item in plans)
            {
                // failedPlans is a list, so Contains scans it once for every plan. If every plan
                // is in failedPlans, planuuids ends up empty and the Contain condition below
                // receives an empty array.
                if (!failedPlans.Contains(item.Planuuid))
                {
                    planuuids.Add(item.Planuuid);
                }
            }

            List<SqlWhere> wheres = new List<SqlWhere>();
            //推广组的状态不为真实状态
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.Tag.ToString();
            where1.Search = SearchSign.Contain;
            // Only groups tagged Add, Update or Deleted are collected. The tag values are passed
            // as strings of their integer codes.
            where1.Value = new string[] {
                MyTools.MyToInt32(RENNOTIA.Model.MelrorixEnum.OnlineType.Add).ToString(),
                MyTools.MyToInt32(RENNOTIA.Model.MelrorixEnum.OnlineType.Update).ToString(),
                MyTools.MyToInt32(RENNOTIA.Model.MelrorixEnum.OnlineType.Delete).ToString()
            };
            wheres.Add(where1);
            //推广组的状态计划已经在服务器上存在
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = EGroup.Planuuid.ToString();
            where2.Search = SearchSign.Contain;
            where2.Value = planuuids.ToArray();
            wheres.Add(where2);

            return Setting.iGroup.GetList(key, wheres, null, null, null,
                                          EGroup.CpcPlanId, EGroup.CreateTime, EGroup.RImpression, EGroup.PauseBackup,
                                          EGroup.RCpc, EGroup.GroupID, EGroup.GroupName, EGroup.MaxPriceBackup,
                                          EGroup.GroupType, EGroup.Groupuuid, EGroup.CpcGrpId, EGroup.Status,
                                          EGroup.Memo, EGroup.MaxPrice, EGroup.UpdateTime, EGroup.RCtr,
                                          EGroup.TagBackup, EGroup.RCost, EGroup.LocalState, EGroup.Pause,
                                          EGroup.RClick, EGroup.Planuuid, EGroup.MaxPriceTag, EGroup.PauseTag,
                                          EGroup.GroupNameTag, EGroup.ExactNegativeWordsTag, EGroup.RepeatTag, EGroup.NegativeWordsTag,
                                          EGroup.NegativeWords, EGroup.Tag, EGroup.GroupNameBackup, EGroup.ExactNegativeWords);
        }

        /// <summary>
        /// 查询计划下需要上传的组个数（新增，修改，删除）
        /// </summary>
        /// <param name="key"></param>
        /// <param name="planuuId"></param>
        /// <returns></returns>
        public static int GetUploadGroupCount(DBKey key, string planuuId)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            //推广组的状态不为真实状态
            SqlWhere where1 = new SqlWhere();
            // Counts every group of the plan whose tag is not Synced. It loads the full rows to
            // count them.
            where1.ColumnName = EGroup.Tag.ToString();
            where1.Search = SearchSign.UnEqual;
            where1.Value = Convert.ToInt32(RENNOTIA.Model.MelrorixEnum.OnlineType.Default);
            wheres.Add(where1);
            //推广组的状态计划已经在服务器上存在
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = EGroup.Planuuid.ToString();
            where2.Search = SearchSign.Equal;
            where2.Value = planuuId;
            wheres.Add(where2);

            // Unlike GetUploadGroupsAll, which takes only the Add, Update and Delete tags, this
            // counts every tag other than Default.
            return Setting.iGroup.GetList(key, wheres, null, null, null).Count;
        }

        /// <summary>
        /// 将报表的数据新增或更新到主表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="report"></param>
        public static void UpdateReport(DBKey key, List<MReportDay> report)
        {
            List<MGroup> listgroup = new List<MGroup>();
            // Fetches each group by its GroupID, one query per report row, and copies the report
            // figures into it. RCtr is cast to double to fit the model.
            foreach (var item in report)
            {
                MGroup group = GetGroupByGroupId(key, item.GroupID);
                if (group == null)
                {
                    // Report rows whose GroupID has no local group are skipped without any
                    // message.
                    continue;
                }
                group.RClick = item.RClick;
                group.RCost = item.RCost;
                group.RCpc = item.RCpc;
                group.RCtr = (double)item.RCtr;
                group.RImpression = item.RImpression;
                listgroup.Add(group);
            }
            // All matched groups are written in one Update with no callback; an empty report still
            // makes the call with an empty list.
            Update(key, listgroup, null);
        }

        /// <summary>
        /// 从EXcel导入推广组数据，解析Excel文件，返回结果。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dtGroup"></param>
        /// <param name="imp"></param>
        /// <param name="Import_Callback"></param>
        /// <returns></returns>
        public static List<ModelImpGroupDTO> ImportGroupFromExcel(DBKey key, List<ModelImpGroupDTO> liGroups, ref ImportResultDTO imp, AsyncCallback Import_Callback)
        {
            //响应状态，当解析失败时记录并返回。
            Stopwatch sw = new Stopwatch();
            // liGrp receives the accepted rows as new models, in input order, and is also searched
            // for names repeated inside this import.
            List<MGroup> liGrp = new List<MGroup>();

            sw.Reset();
            sw.Start();

            //将有效推广组加入批次列表
            foreach (ModelImpGroupDTO groupImp in liGroups)
            {
                //解析推广组，获取计划ID
                MPlan plan = new MPlan();
                MGroup group = new MGroup();
                // The plan lookup and duplicate checks run only when both plan name and group name
                // are present. Otherwise the row goes straight to InsertValidate.
                if (!string.IsNullOrEmpty(groupImp.PlanName) && !string.IsNullOrEmpty(groupImp.GroupName))
                {
                    //获取计划
                    plan = new MPlan();
                    // The plan is looked up by exact name for every row, so a file of n rows makes
                    // up to n plan queries and n group-name queries.
                    List<MPlan> plans = BPlan.GetPlansByName(key, new string[] { groupImp.PlanName });
                    if (plans == null || plans.Count < 1)
                    {
                        // Each rejection appends its reason to the shared imp.FailedReason, ending
                        // in a semicolon, and stores the same reason on the row itself without it.
                        imp.FailedReason += "推广计划[" + groupImp.PlanName + "]不存在;";
                        groupImp.ImportResult = false;
                        groupImp.FailedReason = "推广计划[" + groupImp.PlanName + "]不存在";
                        // continue moves straight to the next row, so a rejected row never reaches
                        // InsertValidate or liGrp.
                        continue;
                    }
                    // When several plans share the name, the first one returned is used.
                    plan = plans[0];

                    //判断重名，只允许新建组
                    List<MGroup> groups = GetGroupsByName(key, new string[] { groupImp.GroupName }, plan.Planuuid);
                    // Only new groups may be created. A name that already exists in the plan
                    // rejects the row, because group is never null at this point.
                    if (group != null && groups.Count > 0)
                    {
                        imp.FailedReason += "推广组已存在;";
                        groupImp.ImportResult = false;
                        groupImp.FailedReason = "推广组已存在";
                        continue;
                    }

                    // Also rejects a name that repeats an earlier accepted row of this same import
                    // for the same plan, which the database check cannot see yet.
                    if (liGrp.Exists(model => model.Planuuid.Equals(plan.Planuuid) && model.GroupName.Equals(groupImp.GroupName)))
                    {
                        imp.FailedReason += "推广组名称与本次上传名称重复;";
                        groupImp.ImportResult = false;
                        groupImp.FailedReason = "推广组名称与本次上传名称重复";
                        continue;
                    }
                }
                //判断是否符合要求
                List<string> reasons = new List<string>();
                // Rows reach this check whether or not they had both names. When it returns false,
                // the collected reasons are joined with ";" and the row is rejected.
                if (!groupImp.InsertValidate(ref reasons))
                {
                    imp.FailedReason += string.Join(";", reasons.ToArray());

                    groupImp.ImportResult = false;
                    groupImp.FailedReason = string.Join(";", reasons.ToArray());
                    continue;
                }
                else
                {
                    liGrp.Add(new MGroup()
                    {
                        CreateTime = DateTime.Now,
                        GroupName = groupImp.GroupName,
                        GroupID = 0,
                        Groupuuid = BGroup.NewUUID(key),
                        Planuuid = plan.Planuuid,
                        MaxPrice = Convert.ToDouble(groupImp.GroupPrice),
                        Pause = groupImp.Pause,
                        CpcPlanId = plan.CpcPlanId,
                        Status = MelrorixEnum.StatusAll.GroupNormal,
                        Tag = MelrorixEnum.OnlineType.Add,
                        UpdateTime = DateTime.Now,
                        LocalState = MelrorixEnum.ErrorCode.Succeed,
                        RepeatTag = GroupValue.GetGroupRepeatTag(plan.Planuuid, groupImp.GroupName)
                    });
                }
            }

            sw.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("解析新增的推广组：{0}个，{1}毫秒", liGroups.Count, sw.ElapsedMilliseconds));

            sw.Reset();
            sw.Start();
            // Insert runs once with all accepted rows, even when there are none. Both timing lines
            // report the input row count, not the number inserted.
            Insert(key, liGrp, null);
            sw.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("入库新增的推广组：{0}个，{1}毫秒", liGroups.Count, sw.ElapsedMilliseconds));

            // For example, 10 rows with 7 accepted gives "部分失败", 10 accepted gives "导入成功" and 0
            // accepted gives "导入失败".
            if (liGrp.Count == liGroups.Count)
            {
                // An empty input list also lands here, because 0 accepted rows equals 0 input
                // rows.
                imp.OpResult = "导入成功";
            }
            else if (liGrp.Count == 0)
            {
                imp.OpResult = "导入失败";
            }
            else
            {
                imp.OpResult = "部分失败";
            }
            return liGroups;
        }

        /// <summary>
        /// Updates the price of existing groups from spreadsheet rows. Any rejected row makes the
        /// whole result read "导入失败". Only groups whose tag ends up as Add or Update are written.
        /// </summary>
        public static List<ModelImpGroupDTO> ModifyGroupFromExcel(DBKey key, List<ModelImpGroupDTO> liGroups, ref ImportResultDTO imp, AsyncCallback Import_Callback)
        {
            bool TotalResult = true;//总体结果

            // A null list is reported as a failure and returns null, not an empty list.
            if (liGroups == null)
            {
                TotalResult = false;
                imp.OpResult = TotalResult ? "导入成功" : "导入失败";
                return null;
            }

            //响应状态，当解析失败时记录并返回。
            Stopwatch sw = new Stopwatch();
            List<MGroup> liGrp = new List<MGroup>();

            sw.Reset();
            sw.Start();
            foreach (ModelImpGroupDTO groupImp in liGroups)
            {
                // group stays this blank MGroup unless both the plan and the group name resolve. A
                // row with a plan name but no group name therefore has its price set on the blank
                // model.
                MGroup group = new MGroup();

                //解析推广组，获取组ID
                MPlan plan = new MPlan();
                // Rows without a plan name skip both lookups and go straight to validation.
                if (!string.IsNullOrEmpty(groupImp.PlanName))
                {
                    List<MPlan> plans = BPlan.GetPlansByName(key, new string[] { groupImp.PlanName });
                    if (plans == null || plans.Count < 1)
                    {
                        TotalResult = false;
                        imp.FailedReason += "推广计划[" + groupImp.PlanName + "]不存在;";
                        groupImp.ImportResult = false;
                        groupImp.FailedReason = "推广计划[" + groupImp.PlanName + "]不存在";
                        continue;
                    }
                    plan = plans[0];

                    if (!string.IsNullOrEmpty(groupImp.GroupName))
                    {
                        List<MGroup> groups = GetGroupsByName(key, new string[] { groupImp.GroupName }, plan.Planuuid);
                        if (groups == null || groups.Count < 1)
                        {
                            TotalResult = false;
                            imp.FailedReason += "推广组不存在;";
                            groupImp.ImportResult = false;
                            groupImp.FailedReason = "推广组不存在";
                            continue;
                        }
                        // When several groups in the plan share the name, only the first one
                        // returned is changed.
                        group = groups[0];
                    }
                }

                //判断参数是否为符合要求
                List<string> reasons = new List<string>();
                if (!groupImp.InsertValidate(ref reasons))
                {
                    imp.FailedReason += string.Join(";", reasons.ToArray());
                    TotalResult = false;
                    groupImp.ImportResult = false;
                    groupImp.FailedReason = string.Join(";", reasons.ToArray());

                    continue;

                }
                //更新组价格
                group.MaxPrice = Convert.ToDouble(groupImp.GroupPrice);
                // Marks the price column changed only when it differs from the backup, so setting
                // it back to the backup value does not mark it.
                if (group.MaxPrice != group.MaxPriceBackup)
                {
                    group.MaxPriceTag = MelrorixEnum.ColumnState.Changed;
                }

                group.UpdateTime = DateTime.Now;
                // A group still tagged Add stays Add, because it has not been uploaded yet. Other
                // groups get their tag recomputed from their column states.
                if (MelrorixEnum.OnlineType.Add != group.Tag)
                {
                    group.Tag = GroupValue.ValidateTag(group);
                }

                // Groups tagged Add or Update are saved and marked ImportResult true; groups whose
                // tag did not become Update are not saved here.
                if (group.Tag == MelrorixEnum.OnlineType.Update || group.Tag == MelrorixEnum.OnlineType.Add)
                {
                    // Rows that pass validation but whose tag ends as neither Update nor Add keep
                    // the ImportResult they arrived with and leave TotalResult true.
                    liGrp.Add(group);
                    groupImp.ImportResult = true;
                }
            }

            sw.Stop();

            MyLog.TimeLog.Print.Debug(string.Format("解析修改的推广组：{0}个，{1}毫秒", liGroups.Count, sw.ElapsedMilliseconds));
            sw.Reset();
            sw.Start();
            // One batch update after the loop writes every collected group, with no callback.
            Update(key, liGrp, null);
            sw.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("解析修改的推广组：{0}个，{1}毫秒", liGroups.Count, sw.ElapsedMilliseconds));

            sw = null;
            imp.OpResult = TotalResult ? "导入成功" : "导入失败";
            return liGroups;
        }

        /// <summary>
        /// 将导入实体转换成DataTable
        /// </summary>
        /// <param name="liGroups"></param>
        /// <returns></returns>
        public static DataTable ConvertImpDTOToDataTable(List<ModelImpGroupDTO> liGroup)
        {
            // Builds a five-column table from the import rows: plan name, group name, price as a
            // double, result text and failure reason. A null list returns null, and an empty list
            // returns the table with no rows.
            DataTable dtResult = new DataTable("Groups");

            dtResult.Columns.Add("推广计划名称(必填)", typeof(string));
            dtResult.Columns.Add("推广组(必填)", typeof(string));
            dtResult.Columns.Add("推广组出价(必填)", typeof(double));
            dtResult.Columns.Add("导入结果", typeof(string));
            dtResult.Columns.Add("失败原因", typeof(string));

            if (liGroup != null)
            {
                foreach (var grpImp in liGroup)
                {
                    // A price that does not convert is written as 0 instead of failing the export.
                    double price = 0.0;
                    try
                    {
                        price = Convert.ToDouble(grpImp.GroupPrice);
                    }
                    catch { }

                    DataRow drImport = dtResult.NewRow();
                    drImport["推广计划名称(必填)"] = grpImp.PlanName;
                    drImport["推广组(必填)"] = grpImp.GroupName;
                    drImport["推广组出价(必填)"] = price;
                    drImport["导入结果"] = grpImp.ImportResult ? "导入成功" : "导入失败";
                    // A row marked successful gets an empty reason even if its FailedReason still
                    // holds text.
                    drImport["失败原因"] = grpImp.ImportResult ? "" : grpImp.FailedReason;
                    dtResult.Rows.Add(drImport);
                }
            }
            else
            {
                return null;
            }

            return dtResult;
        }

        /// <summary>
        /// 将DataTable表转化成集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<ModelImpGroupDTO> GetGroupImportDTO(DataTable dtGroup)
        {
            List<ModelImpGroupDTO> ImpGroupList = new List<ModelImpGroupDTO>();
            // Columns are read by position: 0 is the plan name, 1 the group name and 2 the price.
            // Header names are ignored. Every row starts as successful and not paused.
            foreach (DataRow row in dtGroup.Rows)
            {
                // Only the group name is trimmed before MyTools.ReplaceSpace and
                // MyConvert.ReplaceChar. The price text goes through MyConvert.ConvertFullToHalf
                // and ReplaceChar, and the plan name only through ReplaceChar. A table with fewer
                // than three columns throws on the index, and a null table throws at Rows.
                ImpGroupList.Add(new ModelImpGroupDTO()
                {
                    GroupName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(row[1].ToString().Trim())),
                    GroupPrice = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(row[2].ToString())),
                    PlanName = MyConvert.ReplaceChar(row[0].ToString()),
                    FailedReason = string.Empty,
                    ImportResult = true,
                    Pause = false
                });
            }
            return ImpGroupList;
        }

        /// <summary>
        /// 从服务器获取现存的推广组ID集合
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static List<long> GetGroupIDsServer(DBKey key)
        {
            List<long> grpIDList = new List<long>();
            // Reads every group row with no condition and collects its GroupID, keeping zeros and
            // repeats.
            List<MGroup> liGrp = Setting.iGroup.GetList(key, null, null, null, null);
            foreach (var item in liGrp)
            {
                grpIDList.Add(item.GroupID);
            }
            return grpIDList;
        }
        /// <summary>
        /// 从服务器获取暂停的推广组ID集合
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static List<string> GetPausedGroupuuids(DBKey key)
        {
            List<string> grpIDList = new List<string>();
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            // Uses the literal column name Pause compared with the boolean true; a null or empty
            // result gives an empty list.
            where1.ColumnName = "Pause";
            where1.Search = SearchSign.Equal;
            where1.Value = true;
            wheres.Add(where1);

            List<MGroup> grpList = Setting.iGroup.GetList(key, wheres, null, null, null);
            if (grpList != null && grpList.Count > 0)
            {
                foreach (var item in grpList)
                {
                    grpIDList.Add(item.Groupuuid);
                }
            }
            return grpIDList;
        }

        /// <summary>
        /// 从服务器获取删除的推广组ID集合
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static List<string> GetDeletedGroupuuids(DBKey key)
        {
            List<string> grpIDList = new List<string>();
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            // Uses the literal column name Tag compared with the integer code of
            // OnlineType.Delete; a null or empty result gives an empty list.
            where1.ColumnName = "Tag";
            where1.Search = SearchSign.Equal;
            where1.Value = MyTools.MyToInt32(MelrorixEnum.OnlineType.Delete);
            wheres.Add(where1);

            List<MGroup> grpList = Setting.iGroup.GetList(key, wheres, null, null, null);
            if (grpList != null && grpList.Count > 0)
            {
                foreach (var item in grpList)
                {
                    grpIDList.Add(item.Groupuuid);
                }
            }
            return grpIDList;
        }

        /// <summary>
        /// 更新新增计划后返回的计划ID到推广组
        /// </summary>
        /// <param name="key"></param>
        /// <param name="planuuid"></param>
        /// <param name="planid"></param>
        public static void UpdateGroupPlanId(DBKey key, string planuuid, long planid)
        {
            // The uuid's single quotes are doubled so the value stays inside the SQL string
            // literal. The plan id is a long and is inserted as is.
            StringBuilder sb = new StringBuilder("UPDATE [Group] SET CpcPlanId = " + planid.ToString());
            sb.Append(" WHERE Planuuid = '" + (planuuid ?? string.Empty).Replace("'", "''") + "'");

            // Every group of the plan gets the id in one statement, whatever its Tag.
            Setting.iGroup.ExecuteNonQuery(key, sb.ToString());
        }

        //修改服务器返回的推广组状态
        public static void updateStatus(DBKey aDbkey, List<long> cpcGrpIdList, List<int> statusList, List<int> pauseList)
        {
            // Builds one batch of UPDATE statements, one per id, and runs them in a single call.
            // statusList and pauseList must have at least as many entries as cpcGrpIdList, matched
            // by index.
            if (cpcGrpIdList == null || cpcGrpIdList.Count == 0)
            {
                return;
            }

            StringBuilder sb = new StringBuilder();
            // For example, ids [11, 12], statuses [1, 2] and pauses [0, 1] give "update [Group]
            // set status=1, pause=0 where groupid=11;update [Group] set status=2, pause=1 where
            // groupid=12;". A shorter status or pause list throws ArgumentOutOfRangeException
            // while the text is built, before any statement runs. Extra entries in a longer list
            // are ignored.
            for (int i = 0; i < cpcGrpIdList.Count; i++)
            {
                sb.Append("update [Group] set status=");
                sb.Append(statusList[i]);
                sb.Append(", pause=");
                sb.Append(pauseList[i]);
                sb.Append(" where groupid=");
                sb.Append(cpcGrpIdList[i]);
                sb.Append(";");
            }
            Setting.iGroup.ExecuteNonQuery(aDbkey, sb.ToString());
        }

        public static List<MGroup> GetModelTrees(DBKey aDbkey, string[] groupUuidList)
        {
            // A null or empty array returns an empty list without querying.
            if (groupUuidList == null || groupUuidList.Length == 0)
            {
                return new List<MGroup>();
            }

            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EGroup.Groupuuid.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = groupUuidList;
            wheres.Add(where1);

            // Same three descending sort keys as GetModelTree.
            List<SqlSort> sorts = new List<SqlSort>();
            sorts.Add(new SqlSort()
            {
                ColumnName = EGroup.CpcGrpId.ToString(),
                Order = Order.Desc
            });
            sorts.Add(new SqlSort()
            {
                ColumnName = EGroup.CreateTime.ToString(),
                Order = Order.Desc
            });
            sorts.Add(new SqlSort()
            {
                ColumnName = EGroup.GroupID.ToString(),
                Order = Order.Desc
            });
            // The limit equals the number of uuids asked for, because each uuid matches at most
            // one row here.
            SqlLimit limit = new SqlLimit() { StartLine = 0, EndLine = groupUuidList.Length };
            List<MGroup> list = Setting.iGroup.GetList(aDbkey,
                wheres,
                sorts,
                null,
                limit,
                EGroup.Planuuid,
                EGroup.Groupuuid,
                EGroup.GroupID,
                EGroup.Tag,
                EGroup.Status,
                EGroup.GroupName,
                EGroup.LocalState,
                EGroup.Memo);

            return list;
        }


        public static bool isHaveOtherLocalState(DBKey dBKey, MelrorixEnum.ErrorCode errorCode)
        {
            // True when at least one group has a local state numerically greater than the given
            // code. "limit 1" stops the scan at the first such row.
            string sql = "select localstate from [group] where localstate > " + (int)errorCode + " limit 1";
            HashSet<int> columns = Setting.iIdea.GetCustomQueryLocalState(dBKey, sql);
            // Only whether the set is empty is used, so the values it holds do not matter.
            if (columns.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when at least one of the given groups has a value in col different from value. It
        /// reads at most one row.
        /// </summary>
        public static bool isHaveOtherValue(DBKey key, string col, string value, List<string> uuids)
        {
            // Only EndLine is set; StartLine keeps its default.
            SqlLimit limit = new SqlLimit();
            limit.EndLine = 1;
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = col;
            where1.Search = SearchSign.UnEqual;
            where1.Value = value;
            wheres.Add(where1);

            SqlWhere where2 = new SqlWhere();
            where2.ColumnName = EGroup.Groupuuid.ToString();
            where2.Search = SearchSign.Contain;
            // uuids must not be null, since ToArray is called on it; an empty list yields an empty
            // In set.
            where2.Value = uuids.ToArray();
            where2.Connection=ConnectionSign.And;
            wheres.Add(where2);

            List<MGroup> list = Setting.iGroup.GetList(key, wheres,null,null,limit,EGroup.Groupuuid);
            return list != null && list.Count > 0;
        }


        public static HashSet<int> GetDistinctColumnValuesByUuids(DBKey dBKey, List<string> groupUuids, EGroup column)
        {
            // Forwards to Setting.iGroup.GetDistinctColumnValuesByUuids unchanged.
            return Setting.iGroup.GetDistinctColumnValuesByUuids(dBKey, groupUuids, column);
        }

        /// <summary>
        /// Instance method, unlike the rest of the class; GetBindingDataIndex calls
        /// Setting.iGroup.GetCustomQuery directly instead of this.
        /// </summary>
        public List<string> GetCustomQuery(DBKey key, string sqlstring)
        {
            return Setting.iGroup.GetCustomQuery(key, sqlstring);
        }

        public static void DataValidation(DBKey key, string[] planuuids, string[] aRepTags,string[] bRepTags, params EValidationcolumn[] columns)
        {
            // Forwards the plan uuids, both repeat-tag arrays and the column list to
            // Setting.iGroup.DataValidation unchanged.
            Setting.iGroup.DataValidation(key, planuuids, aRepTags,bRepTags, columns);
        }
        #endregion

    

        /// <summary>
        /// Asks the uuid generator for a new Group-type uuid for this key; ImportGroupFromExcel
        /// calls it once for each accepted row.
        /// </summary>
        public static string NewUUID(DBKey key)
        {
            return DalSqlite.Common.UUIDGenerator.NewUUID(key, MelrorixEnum.UUIDGeneratorType.Group);
        }

        /// <summary>
        /// Builds one query per filter and intersects the group uuids they return, so a group is
        /// kept only if it matches every filter. Queries run against the key stored by
        /// GetBindingDataIndex, so that must have been called first. For example, filter A
        /// returning {a,b,c} and filter B returning {b,c,d} leaves {b,c}.
        /// </summary>
        public static HashSet<string> Getuuids(List<ParameterType> parameters)
        {
            ColumnSearchRst clmSrchRst;
            // first marks that result still holds its empty starting set. The first non-empty
            // IdList replaces it instead of being intersected, since intersecting with the empty
            // start would always leave nothing.
            bool first = true;
            HashSet<string> IdList;
            HashSet<string> result = new HashSet<string>();
            if (parameters != null && parameters.Count > 0)
            {
                foreach (var item in parameters)
                {
                    //数值类型字段查询结果（除推广计划名称外）
                    JoinParameterType joinParameterType = new JoinParameterType();
                    NonJoinParameterType nonJoinParameterType = new NonJoinParameterType();

                    // Works on a clone, so the rescaling below never changes the stored filter in
                    // CurrentFilters.
                    ParameterType parameterType = item.Clone();


                    // The plan name is not a group column, so this filter joins Group to Plan on
                    // Planuuid and selects the group uuids.
                    if (parameterType.Name == "CpcPlanName")
                    {
                        // The join fixes the select column, the tables and the Planuuid link; the
                        // plan name values and their condition come from the filter.
                        joinParameterType.SelectName = EGroup.Groupuuid.ToString();
                        joinParameterType.TabName = "'Group'";
                        joinParameterType.WhereName = EPlan.Planuuid.ToString();
                        joinParameterType.JoinTabName = "Plan";
                        joinParameterType.Condition = ColumnSearchCondition.Equal;
                        joinParameterType.lstJoinElemt = new List<JoinElementType> { new JoinElementType(parameterType.Name, parameterType.Condition, parameterType.listValue, true) };
                        clmSrchRst = new ColumnSearchRst(aDBKey, new JoinNameColumnSearch(joinParameterType));
                    }
                    else if (numberTypeSet.Contains(parameterType.Name.ToLower()))
                    {
                        nonJoinParameterType.SelectName = EGroup.Groupuuid.ToString();
                        nonJoinParameterType.TabName = "'Group'";
                        // WhereName is the filter's own name, so the column is spelled exactly as
                        // the filter gives it.
                        nonJoinParameterType.WhereName = parameterType.Name;
                        // Xes takes the first two values as lower and upper bound; any further
                        // values are ignored.
                        if (parameterType.Condition == ColumnSearchCondition.Xes)
                        {
                            double dBBegin,dBEnd;
                            // A Between filter needs two values that parse as doubles. Otherwise
                            // the filter is skipped entirely rather than matching nothing.
                            if (parameterType.listValue==null || parameterType.listValue.Count < 2 || 
                                !double.TryParse(parameterType.listValue[0].ToString(), out dBBegin)
                                || !double.TryParse(parameterType.listValue[1].ToString(), out dBEnd))
                                continue;
                            // RCtr and RCpc are compared against stored values scaled by one
                            // million. For example, an entered range of 0.05 to 0.1 becomes 50000
                            // to 100000.
                            if (parameterType.Name.ToLower() == EGroup.RCtr.ToString().ToLower() || parameterType.Name.ToLower() == EGroup.RCpc.ToString().ToLower())
                            {
                                dBBegin = dBBegin * 1000000;//比率需要放大一百万倍
                                dBEnd = dBEnd * 1000000;
                            }
                            // ListValue is cleared first so that only the two parsed bounds are
                            // sent.
                            nonJoinParameterType.ListValue.Clear();
                            nonJoinParameterType.ListValue.Add(dBBegin);
                            nonJoinParameterType.ListValue.Add(dBEnd);
                            nonJoinParameterType.Condition = ColumnSearchCondition.Xes;
                        }
                        else if (parameterType.Condition == ColumnSearchCondition.MoreOrEq)
                        {
                            double dBValue;
                            // A filter without a parsable first value is skipped, so the remaining
                            // filters still apply.
                            if (parameterType.listValue == null || parameterType.listValue.Count < 1 || !double.TryParse(parameterType.listValue[0].ToString(), out dBValue))
                                continue;
                            if (parameterType.Name.ToLower() == EGroup.RCtr.ToString().ToLower() || parameterType.Name.ToLower() == EGroup.RCpc.ToString().ToLower())
                            {
                                dBValue = dBValue * 1000000;//比率需要放大一百万倍
                            }
                            nonJoinParameterType.ListValue.Clear();
                            nonJoinParameterType.ListValue.Add(dBValue);
                            nonJoinParameterType.Condition = ColumnSearchCondition.MoreOrEq;
                        }
                        else
                        {
                            double dBValue;
                            if (parameterType.listValue == null || parameterType.listValue.Count < 1 || !double.TryParse(parameterType.listValue[0].ToString(), out dBValue))
                                continue;
                            if (parameterType.Name.ToLower() == EGroup.RCtr.ToString().ToLower() || parameterType.Name.ToLower() == EGroup.RCpc.ToString().ToLower())
                            {
                                dBValue = dBValue * 1000000;//比率需要放大一百万倍
                            }
                            nonJoinParameterType.ListValue.Clear();
                            nonJoinParameterType.ListValue.Add(dBValue);
                            nonJoinParameterType.Condition = ColumnSearchCondition.LessOrEq;
                        }
                        clmSrchRst = new ColumnSearchRst(aDBKey, new ColumnSearchForOther(nonJoinParameterType));
                    }
                    else
                    {
                        // Non-numeric filters pass their condition and value list through
                        // unchanged. Only groupname and cpcplanname get string matching.
                        nonJoinParameterType.SelectName = EGroup.Groupuuid.ToString();
                        nonJoinParameterType.TabName = "'Group'";
                        nonJoinParameterType.WhereName = parameterType.Name;
                        nonJoinParameterType.Condition = parameterType.Condition;
                        nonJoinParameterType.ListValue = parameterType.listValue;
                        // The lookup uses the lower-cased name, so any casing of groupname picks
                        // the string search. The join branch above matches only the exact name
                        // CpcPlanName, so other casings of it land here.
                        if (strElemSet.Contains(parameterType.Name.ToLower()))
                        {
                            clmSrchRst = new ColumnSearchRst(aDBKey, new ColumnSearchForString(nonJoinParameterType));
                        }
                        else//余下的应用名称集合可能为 tag / pause
                        {
                            clmSrchRst = new ColumnSearchRst(aDBKey, new ColumnSearchForOther(nonJoinParameterType));
                        }
                    }
                    IdList = clmSrchRst.GetValues();
                    // A filter that matches no group empties the whole result at once, because the
                    // intersection could only stay empty.
                    if (IdList != null && IdList.Count > 0)
                    {
                        if (first)
                        {
                            first = false;
                            // The first matching set becomes the result itself, and later
                            // intersections modify it in place.
                            result = IdList;
                        }
                        else
                        {
                            result.IntersectWith(IdList);//集合求交运算
                        }
                        // Stops early once the intersection is empty, so the remaining filters are
                        // not queried.
                        if (result.Count == 0)
                        {
                            return new HashSet<string>();
                        }
                    }
                    else
                    {
                        return new HashSet<string>();
                    }
                }
            }
            // With no filters this returns an empty set, not "all groups".
            return result;
        }
        public static HashSet<string> GetuuidsbyFilter()
        {
            // Copies the current filter values into a list. Their order follows the dictionary and
            // decides the query order, but not the intersected result.
            ParameterType[] parameterArray = new ParameterType[BGroup.CurrentFilters.Count];
            // The array is sized to Count, which CopyTo needs. Because the values are copied out
            // first, later changes to CurrentFilters do not affect this run.
            BGroup.CurrentFilters.Values.CopyTo(parameterArray, 0);
            List<ParameterType> parameterList = new List<ParameterType>(parameterArray);
            return BGroup.Getuuids(parameterList);

        }
    }
}
