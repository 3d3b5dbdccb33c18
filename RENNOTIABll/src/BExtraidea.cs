/*
 * Static business-layer class for additional creatives (Extraidea rows with their subchain and
 * picture children). It builds SQL where-clauses and raw statements, escapes quoted values, and
 * passes them to Setting.iExtraidea for queries, inserts, updates and deletes. A shared filter
 * set, edited through AddFilters, and the uuid index list are driven by GetBindingDataIndex. That
 * method also stores the DBKey that Getuuids later uses to run one search per filter and intersect
 * their uuid sets, so filter searches depend on GetBindingDataIndex having run first. The
 * spreadsheet path reads DataTable rows into PC or mobile import DTOs, normalizing the text, then
 * checks plan, group and one-idea-per-group rules. It writes the accepted rows in one Insert or
 * Update call and turns the DTOs back into a result DataTable, while the list overload of Update
 * drops changed uuids from the bindingDataKey row cache.
 */
using RENNOTIA.Model;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.DalSqlite.Common;
using RENNOTIA.Interface;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using RENNOTIA.DalSqlite;
using System.Text.RegularExpressions;
using RENNOTIA.DalSqlite.Common;
using System.Reflection;

using MyTools = RENNOTIA.Common.MyTools;
namespace RENNOTIA.Bll
{
    /// <summary>
    /// Every member is static except the instance method GetCustomQuery. The static fields are
    /// therefore shared by all callers in the process, so the filter set, the stored DBKey and the
    /// index list describe whichever load ran last.
    /// </summary>
    public class BExtraidea
    {
        //附加创意索引dic
        public static Dictionary<String, MExtraidea> extraideaDic = new Dictionary<String, MExtraidea>();

        //附加创意数据缓存Key
        public static Dictionary<string, DataRow> bindingDataKey = new Dictionary<string, DataRow>();

        //附加创意数据ID缓存
        public static List<string> extraIdeaIndexList = new List<string>();

        /// <summary>
        /// Database key captured by GetBindingDataIndex. Getuuids builds each ColumnSearchRst
        /// against this field rather than taking a key argument, so a filter search uses whatever
        /// value the field holds, which is its default until GetBindingDataIndex assigns it.
        /// </summary>
        private static DBKey aDBKey;
        /// <summary>
        /// Backing field for FilterEnabled. GetBindingDataIndex decides whether to filter from
        /// CurrentFilters.Count, not from this flag.
        /// </summary>
        private static bool filterEnabled = false;
        /// <summary>
        /// Active filters keyed by filter name. AddFilters keeps the rule that each stored
        /// ParameterType is non-null with a non-empty listValue, and Getuuids combines all of them
        /// with AND.
        /// </summary>
        private static Dictionary<string, BCommon.ParameterType> currentFilters = new Dictionary<string, BCommon.ParameterType>();

        /// <summary>
        /// Prepares a value for placement between single quotes in SQL text by doubling each quote,
        /// e.g. O'Brien becomes O''Brien. Null is treated as an empty string, so the caller still
        /// produces a valid empty literal.
        /// </summary>
        private static string Escape(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Escapes each value and joins the results with ',' so callers only have to wrap the
        /// result in (' and '). For the inputs a and b'c the result is a','b''c, and the final
        /// clause reads in ('a','b''c'). An empty sequence yields an empty string, giving in (''),
        /// which matches only rows whose column is an empty string.
        /// </summary>
        private static string JoinQuoted(IEnumerable<string> values)
        {
            List<string> escaped = new List<string>();
            foreach (string value in values)
            {
                escaped.Add(Escape(value));
            }
            return string.Join("','", escaped.ToArray());
        }

        /// <summary>
        /// 是否启动过滤
        /// </summary>
        public static bool FilterEnabled
        {
            get { return filterEnabled; }
            set { filterEnabled = value; }
        }

        /// <summary>
        /// 当前过滤器
        /// </summary>
        public static Dictionary<string, BCommon.ParameterType> CurrentFilters
        {
            // Returns the live dictionary, not a copy, so a caller can change the filter set
            // directly as well as through AddFilters.
            get { return currentFilters; }
        }

        /// <summary>
        /// 增加过滤器
        /// </summary>
        /// <param name="filters"></param>
        public static void AddFilters(Dictionary<string, BCommon.ParameterType> filters)
        {
            // Merges the incoming filters into the shared set one key at a time. Keys that are
            // absent from the argument keep their current filter.
            foreach (KeyValuePair<string, BCommon.ParameterType> filter in filters)
            {
                if (!currentFilters.ContainsKey(filter.Key))
                {
                    // A new key is stored only when it carries at least one value, so an empty
                    // filter never enters the set.
                    if (filter.Value != null && filter.Value.listValue != null && filter.Value.listValue.Count > 0)
                    {
                        currentFilters.Add(filter.Key, filter.Value);
                    }
                }
                else
                {
                    // For a key already present, a non-empty value replaces the old filter, while
                    // a null or empty value removes it. For example, passing GroupName with an
                    // empty listValue clears the GroupName filter.
                    if (filter.Value != null && filter.Value.listValue != null && filter.Value.listValue.Count > 0)
                    {
                        currentFilters[filter.Key] = filter.Value;
                    }
                    else
                    {
                        currentFilters.Remove(filter.Key);
                    }
                }
            }
        }

        /// <summary>
        /// 加载绑定数据结构
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="sql">sql</param>
        public static void GetBindingDataIndex(DBKey key, string sql)
        {
            MyLog.Bll.Print.Debug("Begin GetBindingDataIndex Extraidea" );
            // Stored before the filter search below because Getuuids reads aDBKey instead of
            // taking the key as an argument. If this assignment came after GetuuidsbyFilter, the
            // searches would run against the key from the previous load.
            aDBKey = key;
            //1.清空索引字典
            if (bindingDataKey != null && bindingDataKey.Count > 0)
            {
                // Both caches are emptied first, so the row cache and the index reflect only this
                // load and no uuid from the previous result survives.
                bindingDataKey.Clear();
            }
            //2.清空extraIdea容器
            if (extraIdeaIndexList != null && extraIdeaIndexList.Count > 0)
            {
                extraIdeaIndexList.Clear();
            }

            // With active filters, the query result is narrowed to uuids that pass every filter.
            // Without filters, the query result itself becomes the index list, replacing the list
            // object instead of refilling the one cleared above.
            if (CurrentFilters.Count > 0)
            {
                // GetuuidsbyFilter copies the CurrentFilters values into a list and passes it to
                // Getuuids, which returns the AND-intersection of all filter matches.
                HashSet<string> uuids = GetuuidsbyFilter();
                List<string> extraIdeaList = Setting.iExtraidea.GetCustomQuery(key, sql);
                // If the filters match nothing or the query returns nothing, the index stays empty
                // after the clear above.
                if (extraIdeaList != null && extraIdeaList.Count > 0 && uuids.Count>0)
                {
                    foreach (string s in extraIdeaList)
                    {
                        // Iterating the query list rather than the set keeps the query's row
                        // order. For example, a query returning A, B, C with a filter set of {C,
                        // A} yields the index A, C.
                        if (uuids.Contains(s))
                        {
                            extraIdeaIndexList.Add(s);
                        }
                    }
                }
            }
            else
            {
                //3.重新加载extraidea(根据sql语句)
                extraIdeaIndexList = Setting.iExtraidea.GetCustomQuery(key, sql);
            }
            MyLog.Bll.Print.Debug("End GetBindingDataIndex Extraidea");
        }

        /// <summary>
        /// 根据索引更新绑定数据(若已存在剔除掉)
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="sorts">排序条件</param>
        /// <param name="indexs">索引集合</param>
        /// <param name="auto">自动补全true,只更新服务端false</param>
        public static void GetBindingDataByIndex(DBKey key, List<SqlSort> sorts, string[] indexs, bool auto)
        {
            // Evicts each given uuid from the bindingDataKey row cache. Uuids that are not cached
            // are skipped by the ContainsKey check.
            foreach (string index in indexs)
            {
                if (bindingDataKey.ContainsKey(index))
                {
                    bindingDataKey.Remove(index);
                }
            }
        }

        /// <summary>
        /// 根据索引查询表集合
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="indexs"></param>
        /// <returns></returns>
        public static DataTable GetTableALL(DBKey key, List<SqlSort> sorts, string[] indexs)
        {
            // Selects the rows for the given uuids as a DataTable. The sorts list is handed to the
            // data layer unchanged.
            StringBuilder sbWhere = new StringBuilder(" where Extraideauuid in ('").Append(JoinQuoted(indexs)).Append("')");
            return Setting.iExtraidea.GetTableALL(key, sbWhere.ToString(), sorts, null, null);
        }

        /// <summary>
        /// 查询附加创意暂停与启用列表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="indexs"></param>
        /// <param name="pause">true启用与全部 false recovery 暂停与全部</param>
        /// <returns></returns>
        public static IList<MExtraidea> GetListPauseByIndex(DBKey key, string[] indexs, bool pause)
        {
            // The pause argument picks which value is excluded. True builds pause<>1, keeping rows
            // whose pause is not 1, and false builds pause<>0.
            StringBuilder sbWhere = new StringBuilder(" where Extraideauuid in ('").Append(JoinQuoted(indexs)).Append("') and pause<>").Append(pause ? "1" : "0");
            return Setting.iExtraidea.GetList(key, sbWhere.ToString(), null, null, null);
        }

        /// <summary>
        /// 查询附加创意recovery
        /// </summary>
        /// <param name="key"></param>
        /// <param name="indexs"></param>
        /// <returns></returns>
        public static IList<MExtraidea> GetListRestoreByIndex(DBKey key, string[] indexs)
        {
            // Keeps only those of the given uuids whose Tag is not 0. The 0 is appended as a
            // number, so the clause ends with Tag <>0.
            StringBuilder sbWhere = new StringBuilder(" where Extraideauuid in ('").Append(JoinQuoted(indexs)).Append("') and Tag <>").Append(0);
            return Setting.iExtraidea.GetList(key, sbWhere.ToString(), null, null, null);
        }

        /// <summary>
        /// Forwards validation of the rows in the given groups, for the given device types, to the
        /// data layer unchanged.
        /// </summary>
        public static void DataValidation(DBKey key, string[] groupuuids, params MelrorixEnum.DeviceType[] deviceTypes)
        {
            Setting.iExtraidea.DataValidation(key, groupuuids, deviceTypes);
        }

        /// <summary>
        /// 根据GroupCpcIds删除Extraidea
        /// </summary>
        /// <param name="key"></param>
        /// <param name="cpcGroupuuids"></param>
        /// <param name="DeleteAsyncCallbackEvnet"></param>
        public static void DeleteByGroupuuids(DBKey key, string[] cpcGroupuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Deletes every row whose Groupuuid is in the quoted list. The callback is handed to
            // the data layer along with the where clause.
            StringBuilder sbWhere = new StringBuilder(" where Groupuuid in ('").Append(JoinQuoted(cpcGroupuuids)).Append("')");
            Setting.iExtraidea.Delete(key, sbWhere.ToString(), DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// Wraps one model in a list for the batch insert. It returns the first element of the
        /// returned list, or null when the data layer returns null or an empty list.
        /// </summary>
        public static MExtraidea Insert(DBKey key, MExtraidea model, AsyncCallback InsertAsyncCallbackEvent)
        {
            var returnList = Setting.iExtraidea.Insert(key, new List<MExtraidea>() { model }, InsertAsyncCallbackEvent);
            if (returnList != null && returnList.Count > 0) return returnList[0];
            else return null;
        }

        /// <summary>
        /// Batch insert that passes the list and callback straight through, without touching
        /// bindingDataKey.
        /// </summary>
        public static void Insert(DBKey key, List<MExtraidea> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            Setting.iExtraidea.Insert(key, list, InsertAsyncCallbackEvent);
        }

        /// <summary>
        /// The single-model overload writes without evicting the row from bindingDataKey, unlike
        /// the list overload below.
        /// </summary>
        public static void Update(DBKey key, MExtraidea model, AsyncCallback UpdateAsyncCallbackEvent)
        {
            Setting.iExtraidea.Update(key, new List<MExtraidea>() { model }, UpdateAsyncCallbackEvent);
        }

        public static void Update(DBKey key, List<MExtraidea> list, AsyncCallback UpdateAsyncCallbackEvent)
        {
            // Writes first, then drops each updated uuid from bindingDataKey, so the cache no
            // longer holds the pre-update DataRow for it. Restore, UpdateStateByIDs, UpdateUrl and
            // both Excel modify methods reach the database through this overload.
            Setting.iExtraidea.Update(key, list, UpdateAsyncCallbackEvent);
            foreach (MExtraidea extraidea in list)
            {
                if (bindingDataKey.ContainsKey(extraidea.Extraideauuid))
                {
                    BExtraidea.bindingDataKey.Remove(extraidea.Extraideauuid);
                }
            }
        }

        /// <summary>
        /// 判断是否所有创意具有相同的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="col">字段名称</param>
        /// <param name="value">当前值</param>
        /// <param name="rank">子链序号</param>
        /// <param name="uuids">选中的创意编号集合</param>
        /// <returns>true有不同的值</returns>
        public static bool isHaveOtherValue(DBKey key,string col,string value, int rank, List<string> uuids)
        {
            // Builds select Extraideauuid from <table> where ... and col != 'value' and
            // extraideauuid in (...) limit 0,1. At most one differing row is fetched, because one
            // hit is enough to answer true.
            StringBuilder sql = new StringBuilder("select Extraideauuid ");
            // The table is chosen by whether col is a member name of EExtraideaPic, then
            // EExtraideaSubchain, and otherwise the main Extraidea table. Enum.IsDefined with a
            // string matches names case-sensitively, and a name defined in both enums resolves to
            // the picture table because that test runs first.
            if (Enum.IsDefined(typeof(RENNOTIA.Model.EExtraideaPic), col))
            {
                sql.Append("from [ExtraideaPic] where 1=1 ");
            }
            else if (Enum.IsDefined(typeof(RENNOTIA.Model.EExtraideaSubchain), col))
            {
                // Subchain columns exist once per rank, so the rank filter limits the comparison
                // to one subchain; rank 3, for instance, compares only the third link. The other
                // branches start with where 1=1 so the following and clauses can be appended the
                // same way, and rank is ignored outside this branch.
                sql.Append("from [ExtraideaSubchain] where rank=" + rank);
            }
            else
            {
                sql.Append("from [Extraidea] where 1=1 ");
            }
            // col is written into the SQL unquoted as a column name. value is quoted with its
            // single quotes doubled, the same escaping that Escape applies.
            sql.Append(" and "+col+" != '"+(value ?? string.Empty).Replace("'", "''")+"' and extraideauuid in ('");
            sql.Append(JoinQuoted(uuids));
            sql.Append("') limit 0,1");
            var res = Setting.iExtraidea.GetCustomQuery(key, sql.ToString());
            // True means at least one selected uuid holds a different value in that column. False
            // covers three cases: all values equal, no selected row existing, or a null result.
            if (res != null && res.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 根据CpcPlanId删除Extraidea
        /// </summary>
        /// <param name="key"></param>
        /// <param name="cpcPlanIds"></param>
        /// <param name="DeleteAsyncCallbackEvnet"></param>
        public static void DeleteByCpcPlanId(DBKey key, string[] cpcPlanIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // CpcPlanId values are joined without quotes, so each element is expected to be a
            // numeric id; 11 and 12 give where CpcPlanId in (11,12).
            StringBuilder sbWhere = new StringBuilder(" where CpcPlanId in (").Append(string.Join(",", cpcPlanIds)).Append(")");
            Setting.iExtraidea.Delete(key, sbWhere.ToString(), DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// 根据PlanUuiid删除Extraidea
        /// </summary>
        /// <param name="key"></param>
        /// <param name="planuuids"></param>
        /// <param name="DeleteAsyncCallbackEvnet"></param>
        public static void DeleteByCpcPlanuuid(DBKey key, string[] planuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Plan uuids are string keys, so unlike DeleteByCpcPlanId they go through JoinQuoted.
            StringBuilder sbWhere = new StringBuilder(" where Planuuid in ('").Append(JoinQuoted(planuuids)).Append("')");
            Setting.iExtraidea.Delete(key, sbWhere.ToString(), DeleteAsyncCallbackEvnet);
        }
        
        /// <summary>
        /// 根据GroupCpcIds删除Extraidea
        /// </summary>
        /// <param name="key"></param>
        /// <param name="cpcGroupIds"></param>
        /// <param name="DeleteAsyncCallbackEvnet"></param>
        public static void DeleteByGroupIdS(DBKey key, string[] cpcGroupIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // GroupId values are numeric ids joined without quotes, as in DeleteByCpcPlanId.
            StringBuilder sbWhere = new StringBuilder(" where GroupId in (").Append(string.Join(",", cpcGroupIds)).Append(")");
            Setting.iExtraidea.Delete(key, sbWhere.ToString(), DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// 删除所有附加创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="DeleteAsyncCallbackEvnet"></param>
        public static void DeleteALL(DBKey key, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Local pictures are removed before the rows. The path built by BAccount.getLocalPath
            // for this key with an empty name is passed to MyPicUtils.DeleteFolder.
            MyPicUtils.DeleteFolder(BAccount.getLocalPath(key, string.Empty));
            // Passes null as the where clause, whereas every filtered delete in this class passes
            // a where string.
            Setting.iExtraidea.Delete(key, null, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// 获取总附加创意数
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            // Passes each clause object through unchanged and returns the raw scalar. Conversion
            // is left to the caller, as ExtraideaCount does with Convert.ToInt32.
            return Setting.iExtraidea.ExecuteScalar(key, column, wheres, sorts, group, limit);
        }

        public static int ExtraideaCount(DBKey key)
        {
            // count(1) with no wheres counts every row. Convert.ToInt32 turns the boxed scalar
            // into an int, and a null scalar converts to 0.
            return Convert.ToInt32(Setting.iExtraidea.ExecuteScalar(key, "count(1)", null, null, null, null));
        }

        public static int EnabledExtraideaCount(DBKey key)
        {
            // A single SqlWhere using SearchSign.Equal counts only rows whose Pause column equals
            // 0; any other Pause value is excluded.
            SqlWhere where = new SqlWhere();
            where.ColumnName = EExtraidea.Pause.ToString();
            where.Value = 0;
            where.Search = SearchSign.Equal;
            return Convert.ToInt32(Setting.iExtraidea.ExecuteScalar(key, "count(1)", new List<SqlWhere>() { where }, null, null, null));
        }

        /// <summary>
        /// 根据创意ID集合为附加创意对象赋值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="ExtraideaIds"></param>
        public static Dictionary<long, MExtraidea> GetExtraideaByExtraideaIds(DBKey key, string[] ExtraideaIds)
        {
            // Each incoming id is reparsed with MyToInt64 and written back as text. The in list
            // therefore holds the numeric form MyToInt64 produces rather than the raw cell text.
            List<string> numericIds = new List<string>();
            foreach (string id in ExtraideaIds)
            {
                numericIds.Add(MyTools.MyToInt64(id).ToString());
            }
            StringBuilder sbWhere = new StringBuilder(" where ExtraideaId in (").Append(string.Join(",", numericIds.ToArray())).Append(")");
            IList<MExtraidea> dbList = Setting.iExtraidea.GetList(key, sbWhere.ToString(), null, null, null);
            Dictionary<long, MExtraidea> dbDic = new Dictionary<long, MExtraidea>();
            foreach (MExtraidea model in dbList)
            {
                // Rows with ExtraideaId 0 are left out, so the dictionary maps only non-zero ids.
                // Dictionary.Add throws if two returned rows share one ExtraideaId.
                if (model.ExtraideaId != 0)
                {
                    dbDic.Add(model.ExtraideaId, model);
                }
            }
            return dbDic;
        }

        /// <summary>
        /// 根据附加创意编号查询附加创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public static MExtraidea GetExtraideaByID(DBKey key, string uuid)
        {
            // Single-uuid lookup through GetExtraideaByIDs. It returns null when nothing matches
            // and the first row otherwise.
            List<MExtraidea> ExtraideaList = GetExtraideaByIDs(key, new List<string>() { uuid });
            if (ExtraideaList.Count == 0)
                return null;
            else
                return ExtraideaList[0];
        }

        /// <summary>
        /// 根据附加创意编号查询附加创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static List<MExtraidea> GetExtraideaByIDs(DBKey key, List<string> ids)
        {
            // A null or empty id list returns an empty list without running a query.
            if (ids == null || ids.Count == 0) return new List<MExtraidea>();
            StringBuilder sbWhere = new StringBuilder(" where Extraideauuid in ('").Append(JoinQuoted(ids)).Append("')");
            return Setting.iExtraidea.GetList(key, sbWhere.ToString(), null, null, null);
        }

        /// <summary>
        /// 根据附加创意编号查询附加创意(查询元素：一级-Extraideauuid,Idea ，子级-(编号、子链编号、具体值)------- 依次对应：元数据、子数据、值)
        /// </summary>
        /// <param name="key"></param>
        /// <param name="ids"></param>
        /// <param name="columns"></param>
        /// <param name="subChainColumns"></param>
        /// <param name="picColumns"></param>
        /// <returns></returns>
        public static List<MExtraidea> GetExtraideaByIDs(DBKey key, List<string> ids, EExtraidea[] columns, EExtraideaSubchain[] subChainColumns, EExtraideaPic[] picColumns)
        {
            if (ids == null || ids.Count == 0) return new List<MExtraidea>();
            StringBuilder sbWhere = new StringBuilder(" where Extraideauuid in ('").Append(JoinQuoted(ids)).Append("')");
            // Same uuid filter as the overload above, but it passes the column arrays for the
            // main, subchain and picture tables to the data layer.
            return Setting.iExtraidea.GetList(key, sbWhere.ToString(), null, null, null, columns, subChainColumns, picColumns);
        }

        /// <summary>
        /// 根据推广组编号查询附加创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="groupUuids"></param>
        /// <returns></returns>
        public static Dictionary<string,List<MExtraidea>> GetExtraideasByGroupId(DBKey key, string[] groupUuids)
        {
            // An empty array returns an empty dictionary without running a query.
            if (groupUuids.Length == 0)
            {
                return new Dictionary<string,List<MExtraidea>>();
            }
            // Group uuids are joined without quotes here, while GetExtraideaByGroupuuids and
            // GetExtraideasByPlanUuid quote them through JoinQuoted.
            StringBuilder sbWhere = new StringBuilder(" where Groupuuid in (").Append(string.Join(",", groupUuids)).Append(")");
            SqlGroup group=new SqlGroup();
            // The SqlGroup lists Groupuuid and Extraideauuid and is handed to GetList together
            // with the where clause.
            group.ColumnName=new string[]{EExtraidea.Groupuuid.ToString(),EExtraidea.Extraideauuid.ToString()};
            IList<MExtraidea> extraideas = Setting.iExtraidea.GetList(key,sbWhere.ToString(), null, group , null);
            Dictionary<string, List<MExtraidea>> dic = new Dictionary<string, List<MExtraidea>>();
            foreach (MExtraidea extraidea in extraideas)
            {
                List<MExtraidea> list = null;
                // Collects rows into one list per Groupuuid. The first row of a group creates and
                // registers a list and later rows append to it, so rows 1 and 2 of group G end up
                // as dic[G] = [row1, row2].
                if (dic.ContainsKey(extraidea.Groupuuid))
                {
                    dic.TryGetValue(extraidea.Groupuuid,out list);
                }
                if (list == null)
                {
                    list = new List<MExtraidea>();
                    list.Add(extraidea);
                    dic.Add(extraidea.Groupuuid,list);
                }
                else
                {
                    dic[extraidea.Groupuuid].Add(extraidea);
                }
            }
            return dic;
        }

        /// <summary>
        /// 根据推广组编号查询附加创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="groupuuid"></param>
        /// <returns></returns>
        public static IList<MExtraidea> GetExtraideaByGroupuuids(DBKey key, string[] groupuuid)
        {
            // Group uuids are string keys here and go through JoinQuoted.
            StringBuilder sbWhere = new StringBuilder(" where Groupuuid in ('").Append(JoinQuoted(groupuuid)).Append("')");
            return Setting.iExtraidea.GetList(key, sbWhere.ToString(), null, null, null);
        }

        /// <summary>
        /// 根据推广组编号查询附加创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="groupuuid"></param>
        /// <returns></returns>
        public static IList<MExtraidea> GetExtraideaByGroupuuid(DBKey key, string groupuuid)
        {
            // Single-group form, with the uuid escaped and compared by equality.
            StringBuilder sbWhere = new StringBuilder(" where Groupuuid ='").Append(Escape(groupuuid)).Append("'");
            return Setting.iExtraidea.GetList(key, sbWhere.ToString(), null, null, null);
        }

        /// <summary>
        /// 根据计划编号查询附加创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="planuuid"></param>
        /// <returns></returns>
        public static IList<MExtraidea> GetExtraideaByPlanuuid(DBKey key, string planuuid)
        {
            // A null or empty plan uuid returns an empty list without touching the database.
            if (string.IsNullOrEmpty(planuuid)) return new List<MExtraidea>();
            StringBuilder sbWhere = new StringBuilder(" where Planuuid ='").Append(Escape(planuuid)).Append("'");
            return Setting.iExtraidea.GetList(key, sbWhere.ToString(), null, null, null);
        }

        /// <summary>
        /// 根据计划编号获取附加创意数
        /// </summary>
        /// <param name="key"></param>
        /// <param name="planuuid"></param>
        /// <returns></returns>
        public static int GetExtraideaCountByPlanuuid(DBKey key, string planuuid)
        {
            // A null or empty plan uuid counts as zero without a query.
            if (string.IsNullOrEmpty(planuuid)) return 0;
            StringBuilder sql = new StringBuilder();
            sql.Append("select count(1) from Extraidea where ");
            sql.Append(EExtraidea.Planuuid.ToString());
            sql.Append("='");
            sql.Append(Escape(planuuid));
            sql.Append("'");
            // ExecuteScalarCustom runs the literal statement, and Convert.ToInt32 turns its scalar
            // into the count.
            return Convert.ToInt32(Setting.iExtraidea.ExecuteScalarCustom(key, sql.ToString()));
        }

        /// <summary>
        /// 查询按照PlanUuid和GroupUuid类型的
        /// </summary>
        /// <param name="key"></param>
        /// <param name="planUuid"></param>
        /// <param name="groupUuids"></param>
        /// <returns></returns>
        public static Dictionary<string, List<MExtraidea>> GetExtraideasByPlanUuid(DBKey key, string planUuid, string[] groupUuids)
        {
            // Returns the plan's rows for the listed groups, bucketed by Groupuuid. An empty
            // planUuid returns an empty dictionary.
            if (string.IsNullOrEmpty(planUuid)) return new Dictionary<string, List<MExtraidea>>();
            StringBuilder sbWhere = new StringBuilder(" where Planuuid ='").Append(Escape(planUuid))
                .Append("' and Groupuuid in ('")
                .Append(JoinQuoted(groupUuids))
                .Append("')");
            SqlGroup group = new SqlGroup();
            group.ColumnName = new string[] { EExtraidea.Groupuuid.ToString(), EExtraidea.Extraideauuid.ToString() };
            Dictionary<string, List<MExtraidea>> rstDic = new Dictionary<string, List<MExtraidea>>();
            IList<MExtraidea> extraideas = Setting.iExtraidea.GetList(key, sbWhere.ToString(), null, group, null);
            foreach (MExtraidea extraidea in extraideas)
            {
                List<MExtraidea> list = null;
                // Looks up or creates the bucket before appending, so the append below runs for
                // every row whichever branch was taken.
                if (rstDic.ContainsKey(extraidea.Groupuuid))
                {
                    rstDic.TryGetValue(extraidea.Groupuuid, out list);
                }
                else
                {
                    list = new List<MExtraidea>();
                    rstDic.Add(extraidea.Groupuuid, list);
                }
                list.Add(extraidea);
            }
            return rstDic;
        }
        /// <summary>
        /// Same as the overload above with an extra DeviceType = n condition, where n is the enum's
        /// integer value, so only rows of that device type are returned.
        /// </summary>
        public static Dictionary<string, List<MExtraidea>> GetExtraideasByPlanUuid(DBKey key, string planUuid, string[] groupUuids, MelrorixEnum.DeviceType deviceType)
        {
            if (string.IsNullOrEmpty(planUuid)) return new Dictionary<string, List<MExtraidea>>();
            // The device type goes first in the clause as a bare integer, and the plan and group
            // parts follow exactly as in the overload above.
            StringBuilder sbWhere = new StringBuilder(" where ")
                .Append("DeviceType = ").Append((int)deviceType).Append(" and ")
                .Append("Planuuid ='").Append(Escape(planUuid))
                .Append("' and Groupuuid in ('")
                .Append(JoinQuoted(groupUuids))
                .Append("')");
            SqlGroup group = new SqlGroup();
            group.ColumnName = new string[] { EExtraidea.Groupuuid.ToString(), EExtraidea.Extraideauuid.ToString() };
            Dictionary<string, List<MExtraidea>> rstDic = new Dictionary<string, List<MExtraidea>>();
            IList<MExtraidea> extraideas = Setting.iExtraidea.GetList(key, sbWhere.ToString(), null, group, null);
            foreach (MExtraidea extraidea in extraideas)
            {
                List<MExtraidea> list = null;
                if (rstDic.ContainsKey(extraidea.Groupuuid))
                {
                    rstDic.TryGetValue(extraidea.Groupuuid, out list);
                }
                else
                {
                    list = new List<MExtraidea>();
                    rstDic.Add(extraidea.Groupuuid, list);
                }
                list.Add(extraidea);
            }
            return rstDic;
        }

        /// <summary>
        /// 根据附加创意ID集合，删除附加创意集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="extraIdeaUuids"></param>
        public static void DeleteById(DBKey key, string[] extraIdeaUuids)
        {
            // Deletes by uuid and passes no callback to the data layer.
            StringBuilder where = new StringBuilder(" where Extraideauuid in ('").Append(JoinQuoted(extraIdeaUuids)).Append("')");
            Setting.iExtraidea.Delete(key, where.ToString(), null);
        }

        /// <summary>
        /// 根据附加创意对象集合，恢复附加创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="restoreExtraideas"></param>
        public static void Restore(DBKey key, List<MExtraidea> restoreExtraideas)
        {
            // Restore is a plain list update. The caller's models must already carry the restored
            // values, and the list Update evicts their cache entries.
            Update(key, restoreExtraideas, null);
        }

        /// <summary>
        /// 批量更新附加创意状态接口
        /// </summary>
        /// <param name="key"></param>
        /// <param name="extraIdeas"></param>
        /// <param name="tag"></param>
        /// <param name="UpdateStateCompleted"></param>
        public static void UpdateStateByIDs(DBKey key, List<MExtraidea> extraIdeas, MelrorixEnum.OnlineType tag, AsyncCallback UpdateStateCompleted)
        {
            // Sets Tag on the caller's own model objects before writing, so the new tag stays
            // visible on those objects after the call.
            foreach (MExtraidea model in extraIdeas)
            {
                model.Tag = tag;
            }
            Update(key, extraIdeas, null);
        }

        /// <summary>
        /// 批量更新[图片、创意]地址(sogouid：1文字创意，sogouid：2图片创意)
        /// </summary>
        /// <param name="key"></param>
        /// <param name="extraIdeas"></param>
        public static void UpdateUrl(DBKey key, List<MExtraidea> extraIdeas)
        {
            // Plain list update; the URL fields must already be set on the models by the caller.
            Update(key, extraIdeas, null);
        }

        /// <summary>
        /// 列队提交的可提交的附加创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="planSelect"></param>
        /// <param name="failedPlan"></param>
        /// <param name="failedGroup"></param>
        /// <returns></returns>
        public static List<RENNOTIA.Model.MExtraidea> GetUploadExtraideas(DBKey key, List<RENNOTIA.Model.MPlan> planSelect, List<string> failedPlan, List<string> failedGroup)
        {
            List<RENNOTIA.Model.MExtraidea> list = new List<RENNOTIA.Model.MExtraidea>();
            List<string> planuuids = new List<string>();
            // Plans listed in failedPlan are dropped before the clause is built.
            foreach (RENNOTIA.Model.MPlan p in planSelect)
            {
                if (!failedPlan.Contains(p.Planuuid))
                {
                    planuuids.Add(p.Planuuid);
                }
            }
            // Selects rows in the remaining plans, outside failedGroup, whose Tag is Add, Update
            // or Delete; the three enum values go through MyToInt32 so the SQL holds their
            // integers. With an empty failedGroup the clause becomes not in (''), which excludes
            // only rows with an empty Groupuuid.
            StringBuilder sbWhere = new StringBuilder(" where Planuuid in ('").Append(JoinQuoted(planuuids))
                .Append("') and Groupuuid not in ('").Append(JoinQuoted(failedGroup))
                .Append("') and Tag in (").Append(MyTools.MyToInt32(RENNOTIA.Model.MelrorixEnum.OnlineType.Add))
                .Append(",").Append(MyTools.MyToInt32(RENNOTIA.Model.MelrorixEnum.OnlineType.Update))
                .Append(",").Append(MyTools.MyToInt32(RENNOTIA.Model.MelrorixEnum.OnlineType.Delete)).Append(")");
            // The result is copied into a new List, so callers receive a List<MExtraidea> rather
            // than the data layer's IList.
            list.AddRange(Setting.iExtraidea.GetList(key, sbWhere.ToString(), null, null, null));
            return list;
        }

        /// <summary>
        /// 根据账户散列值查询附加创意编号集合
        /// </summary>
        /// <returns></returns>
        public static List<long> GetExtraideaIdsServer(DBKey key)
        {
            List<long> ExtraideaIds = new List<long>();
            // Loads every row, with no where clause, and keeps only the ExtraideaId values,
            // including any that are 0.
            IList<MExtraidea> models = Setting.iExtraidea.GetList(key, null, null, null, null);
            foreach (MExtraidea model in models)
            {
                ExtraideaIds.Add(model.ExtraideaId);
            }
            return ExtraideaIds;
        }

        public static int GetTotalExtraideaCount(DBKey key)
        {
            // Counts every Extraidea row with a literal statement, and MyToInt32 converts the
            // scalar.
            object countObj = Setting.iExtraidea.ExecuteScalarCustom(key, "SELECT count(1) From Extraidea");
            return MyTools.MyToInt32(countObj);
        }

        public static void UpdateExtraideaPlanId(DBKey key, string planuuid, long planid)
        {
            // Sets CpcPlanId to the given numeric id on every row of the plan. For example, planid
            // 9001 gives UPDATE Extraidea SET CpcPlanId = 9001 WHERE Planuuid = '<escaped uuid>'.
            StringBuilder sql = new StringBuilder("UPDATE Extraidea SET CpcPlanId = " + planid.ToString());
            sql.Append(" WHERE Planuuid = '" + Escape(planuuid) + "'");
            Setting.iExtraidea.ExecuteNonQuery(key, sql.ToString());
        }
        public static void UpdateExtraideaGroupId(DBKey key, Dictionary<string, long> grpUuidAndIdDic)
        {
            StringBuilder sql = new StringBuilder();
            foreach (KeyValuePair<string, long> keyData in grpUuidAndIdDic)
            {
                // One UPDATE per group is appended, each ended by a semicolon, and the batch runs
                // as a single ExecuteNonQuery call. Two entries give two statements in one string,
                // and an empty dictionary sends an empty string.
                sql.Append("UPDATE Extraidea SET GroupId = " + keyData.Value.ToString() + " WHERE Groupuuid = '" + Escape(keyData.Key) + "';");
            }
            Setting.iExtraidea.ExecuteNonQuery(key, sql.ToString());
        }

        /// <summary>
        /// 判断当前ID集合中是否存在单个状态
        /// </summary>
        /// <param name="tag">比较状态</param>
        /// <param name="uuids">比较集合</param>
        /// <returns>true存在 false不存在</returns>
        public static bool isHaveTag(DBKey key, MelrorixEnum.OnlineType tag, List<string> uuids)
        {
            // The limit object with EndLine 1 is passed to GetList together with the clause, and
            // any returned row makes the answer true.
            SqlLimit limit = new SqlLimit();
            limit.EndLine = 1;
            // The tag is cast to short so its integer value appears in the SQL; an enum value of 2
            // gives Tag = 2.
            StringBuilder strWhere = new StringBuilder(" where Extraideauuid in ('").Append(JoinQuoted(uuids)).Append("') and Tag = ").Append((short)tag);
            var list = Setting.iExtraidea.GetList(key, strWhere.ToString(), null, null, limit);
            if (list != null && list.Count > 0)
                return true;
            else
                return false;
        }

        #region 状态

        /// <summary>
        /// 批量更新附加创意状态
        /// </summary>
        /// <param name="aDbkey">key</param>
        /// <param name="cpcExtraideaIdList">附加创意ID数组</param>
        /// <param name="subchainStatusList">子链审核状态</param>
        /// <param name="picStatusList">图片审核状态</param>
        /// <param name="pauseList">暂停启用状态</param>
        /// <param name="validateList">有效性状态</param>
        /// <param name="subchainAuditFailedReasonList">子链失败原因</param>
        /// <param name="picAuditFailedReasonList">图片失败原因</param>
        public static void updateStatus(DBKey aDbkey, List<long> cpcExtraideaIdList, List<int> subchainStatusList, List<int> picStatusList, List<int> pauseList, List<int> validateList, List<string> subchainAuditFailedReasonList, List<string> picAuditFailedReasonList)
        {
            // Returns without building a statement when there are no ids.
            if (cpcExtraideaIdList == null || cpcExtraideaIdList.Count == 0)
                return;
            StringBuilder sql = new StringBuilder();
            // The seven lists are parallel: entry i of each belongs to cpcExtraideaIdList[i]. Each
            // list therefore needs at least as many entries as the id list, or indexing throws
            // ArgumentOutOfRangeException. One update statement is appended per id, and all of
            // them are sent together below.
            for (int i = 0; i < cpcExtraideaIdList.Count; i++)
            {
                sql.Append("update Extraidea set picStatus=");
                sql.Append(picStatusList[i]);
                sql.Append(", subchainStatus=");
                sql.Append(subchainStatusList[i]);
                sql.Append(", pause=");
                sql.Append(pauseList[i]);
                sql.Append(", Validity=");
                sql.Append(validateList[i]);
                sql.Append(",SubChainAuditFailedReason=");
                // Failure reasons are wrapped in double quotes with inner double quotes doubled,
                // so the reason say "x" is written as "say ""x""". A null reason becomes an empty
                // string.
                sql.Append("\"" + (subchainAuditFailedReasonList[i] ?? string.Empty).Replace("\"", "\"\"") + "\"");
                sql.Append(",PicAuditFailedReason=");
                sql.Append("\"" + (picAuditFailedReasonList[i] ?? string.Empty).Replace("\"", "\"\"") + "\"");
                sql.Append(" where ExtraideaId=");
                sql.Append(cpcExtraideaIdList[i]);
                sql.Append(";");
            }
            // All the per-id statements run in one ExecuteNonQuery call.
            Setting.iExtraidea.ExecuteNonQuery(aDbkey, sql.ToString());
        }

        /// <summary>
        /// 自定义sql查询id集合
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="sqlstring">sql语句</param>
        /// <returns></returns>
        public List<String> GetCustomQuery(DBKey key, String sqlstring)
        {
            // Instance method, unlike the rest of the class. It hands a caller-supplied SQL string
            // to the data layer and returns its id list.
            return Setting.iExtraidea.GetCustomQuery(key, sqlstring);
        }
        #endregion

        /// <summary>
        /// 删除附加创意集合的图片
        /// </summary>
        /// <param name="extraideaList"></param>
        public static void DeletePics(List<RENNOTIA.Model.MExtraidea> extraideaList)
        {
            //删除附加创意图片
            foreach (RENNOTIA.Model.MExtraidea m in extraideaList)
            {
                // Only records with both parent uuids and a non-empty first picture are touched.
                // Pictures after index 0 are not considered.
                if (!string.IsNullOrEmpty(m.Planuuid) &&
                    !string.IsNullOrEmpty(m.Groupuuid) &&
                    m.PicList != null &&
                    m.PicList.Count > 0 &&
                    !string.IsNullOrEmpty(m.PicList[0].Pic)
                )
                {
                    // The stored Pic value is mapped to a local path by BAccount.getLocalPath, and
                    // the file is deleted only if it exists, so a missing file is skipped without
                    // error.
                    string strLocalPicFile = BAccount.getLocalPath(m.PicList[0].Pic);
                    FileInfo strPic = new FileInfo(strLocalPicFile);
                    if (strPic.Exists)
                    {
                        strPic.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// 闪新提交的附加创意集合中 是否存在其他状态码
        /// </summary>
        /// <param name="dBKey"></param>
        /// <param name="errorCode"></param>
        /// <param name="extraideaUuids"></param>
        /// <returns></returns>
        public static HashSet<int> isHaveOtherLocalState(DBKey dBKey, RENNOTIA.Model.MelrorixEnum.ErrorCode errorCode, List<string> extraideaUuids)
        {
            // Returns the distinct localstate values among the given uuids; three rows with states
            // 0, 0 and 5 give {0, 5}.
            StringBuilder sql = new StringBuilder("select distinct localstate from extraidea where extraideauuid in ('");
            sql.Append(JoinQuoted(extraideaUuids));
            sql.Append("')");
            return Setting.iExtraidea.GetCustomQueryLocalState(dBKey, sql.ToString());
        }

        /// <summary>
        /// 闪新提交的附加创意中 是否存在其他状态码
        /// </summary>
        /// <param name="dBKey"></param>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static bool isHaveOtherLocalState(DBKey dBKey, RENNOTIA.Model.MelrorixEnum.ErrorCode errorCode)
        {
            // Searches the whole table for any row whose localstate is greater than the integer
            // value of errorCode, fetching at most one row. An errorCode of value 0, for instance,
            // makes any positive state count.
            StringBuilder sql = new StringBuilder("select localstate from extraidea where localstate > ");
            sql.Append((int)errorCode);
            sql.Append(" limit 1");
            var res = Setting.iExtraidea.GetCustomQueryLocalState(dBKey, sql.ToString());
            // res.Count is read directly, so this relies on the data layer returning a set even
            // when nothing matches.
            if (res.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取PC附加创意导入列表(批量导入)
        /// </summary>
        /// <param name="dtExtraidea"></param>
        /// <returns></returns>
        public static List<ModelImpPCExtraideaDTO> GetPCExtraideaImportDTO(DataTable dtExtraidea)
        {
            // Reads the PC insert layout by position: column 0 is the plan, 1 the group, 2 to 11
            // five name/URL pairs for subchains 1 to 5, 12 the picture path and 13 the picture
            // URL. Header names are not checked, so column order alone decides the mapping.
            List<ModelImpPCExtraideaDTO> lstExtraidea = new List<ModelImpPCExtraideaDTO>();
            foreach (DataRow r in dtExtraidea.Rows)
            {
                // Subchain names pass through Trim, ReplaceSpace, ConvertFullToHalf,
                // ConvertCHTToCHS and finally ReplaceChar. URLs skip ConvertCHTToCHS and then have
                // the full stop 。 replaced by a period. Plan and group names only get ReplaceSpace
                // and ReplaceChar, and the picture path is only trimmed. Each DTO starts with
                // ImportResult true, an empty FailedReason and Pause false, which the import
                // methods later overwrite for failing rows.
                ModelImpPCExtraideaDTO imp = new ModelImpPCExtraideaDTO()
                {
                    PlanName=MyConvert.ReplaceChar(MyTools.ReplaceSpace(r[0].ToString().Trim())),
                    GroupName=MyConvert.ReplaceChar(MyTools.ReplaceSpace(r[1].ToString().Trim())),
                    SubchainName1 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[2].ToString().Trim())))),
                    SubchainUrl1 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[3].ToString().Trim()))).Replace('。', '.'),
                    SubchainName2 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[4].ToString().Trim())))),
                    SubchainUrl2 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[5].ToString().Trim()))).Replace('。', '.'),
                    SubchainName3 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[6].ToString().Trim())))),
                    SubchainUrl3 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[7].ToString().Trim()))).Replace('。', '.'),
                    SubchainName4 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[8].ToString().Trim())))),
                    SubchainUrl4 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[9].ToString().Trim()))).Replace('。', '.'),
                    SubchainName5 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[10].ToString().Trim())))),
                    SubchainUrl5 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[11].ToString().Trim()))).Replace('。', '.'),
                    Pic = r[12].ToString().Trim(),
                    PicUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[13].ToString().Trim()))).Replace('。', '.'),
                    FailedReason = string.Empty,
                    ImportResult = true,
                    Pause=false
                };
                lstExtraidea.Add(imp);
            }
            return lstExtraidea;
        }

        /// <summary>
        /// 获取Mobile附加创意导入列表(批量导入)
        /// </summary>
        /// <param name="dtExtraidea"></param>
        /// <returns></returns>
        public static List<ModelImpMobileExtraideaDTO> GetMobileExtraideaImportDTO(DataTable dtExtraidea)
        {
            // Mobile insert layout: column 0 is the plan, 1 the group, 2 to 9 four name/URL pairs,
            // 10 the picture path and 11 the picture URL. The same normalization as the PC reader
            // applies, and SubchainName5 and SubchainUrl5 are not read.
            List<ModelImpMobileExtraideaDTO> lstExtraidea = new List<ModelImpMobileExtraideaDTO>();
            foreach (DataRow r in dtExtraidea.Rows)
            {
                ModelImpMobileExtraideaDTO imp = new ModelImpMobileExtraideaDTO()
                {
                    PlanName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(r[0].ToString().Trim())),
                    GroupName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(r[1].ToString().Trim())),
                    SubchainName1 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[2].ToString().Trim())))),
                    SubchainUrl1 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[3].ToString().Trim()))).Replace('。', '.'),
                    SubchainName2 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[4].ToString().Trim())))),
                    SubchainUrl2 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[5].ToString().Trim()))).Replace('。', '.'),
                    SubchainName3 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[6].ToString().Trim())))),
                    SubchainUrl3 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[7].ToString().Trim()))).Replace('。', '.'),
                    SubchainName4 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[8].ToString().Trim())))),
                    SubchainUrl4 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[9].ToString().Trim()))).Replace('。', '.'),
                    Pic = r[10].ToString().Trim(),
                    PicUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[11].ToString().Trim()))).Replace('。', '.'),
                    FailedReason = string.Empty,
                    ImportResult = true,
                    Pause = false
                };
                lstExtraidea.Add(imp);
            }
            return lstExtraidea;
        }

        /// <summary>
        /// 获取PC附加创意导入列表(批量修改)
        /// </summary>
        /// <param name="dtExtraidea"></param>
        /// <returns></returns>
        public static List<ModelImpPCExtraideaDTO> GetPCExtraideaImportUpdateDTO(DataTable dtExtraidea)
        {
            // The PC modify layout shifts everything right by one. Column 0 is the ExtraIdeaId,
            // which gets ReplaceChar only with no trim, then 1 the plan, 2 the group, 3 to 12 five
            // pairs, 13 the preview picture URL, 14 the picture path and 15 the picture URL.
            List<ModelImpPCExtraideaDTO> lstExtraidea = new List<ModelImpPCExtraideaDTO>();
            foreach (DataRow r in dtExtraidea.Rows)
            {
                ModelImpPCExtraideaDTO imp = new ModelImpPCExtraideaDTO()
                {
                    ExtraIdeaId= MyConvert.ReplaceChar(r[0].ToString()),
                    PlanName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(r[1].ToString().Trim())),
                    GroupName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(r[2].ToString().Trim())),
                    SubchainName1 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[3].ToString().Trim())))),
                    SubchainUrl1 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[4].ToString().Trim()))).Replace('。', '.'),
                    SubchainName2 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[5].ToString().Trim())))),
                    SubchainUrl2 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[6].ToString().Trim()))).Replace('。', '.'),
                    SubchainName3 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[7].ToString().Trim())))),
                    SubchainUrl3 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[8].ToString().Trim()))).Replace('。', '.'),
                    SubchainName4 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[9].ToString().Trim())))),
                    SubchainUrl4 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[10].ToString().Trim()))).Replace('。', '.'),
                    SubchainName5 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[11].ToString().Trim())))),
                    SubchainUrl5 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[12].ToString().Trim()))).Replace('。', '.'),
                    PreviewPicUrl=MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[13].ToString().Trim()))).Replace('。', '.'),
                    Pic = r[14].ToString().Trim(),
                    PicUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[15].ToString().Trim()))).Replace('。', '.'),
                    FailedReason = string.Empty,
                    ImportResult = true,
                    Pause = false
                };
                lstExtraidea.Add(imp);
            }
            return lstExtraidea;
        }

        /// <summary>
        /// 获取Mobile附加创意导入列表(批量修改)
        /// </summary>
        /// <param name="dtExtraidea"></param>
        /// <returns></returns>
        public static List<ModelImpMobileExtraideaDTO> GetMobileExtraideaImportUpdateDTO(DataTable dtExtraidea)
        {
            // Mobile modify layout: column 0 is the ExtraIdeaId, 1 the plan, 2 the group, 3 to 10
            // four pairs, 11 the preview picture URL, 12 the picture path and 13 the picture URL.
            List<ModelImpMobileExtraideaDTO> lstExtraidea = new List<ModelImpMobileExtraideaDTO>();
            foreach (DataRow r in dtExtraidea.Rows)
            {
                ModelImpMobileExtraideaDTO imp = new ModelImpMobileExtraideaDTO()
                {
                    ExtraIdeaId=MyConvert.ReplaceChar(r[0].ToString()),
                    PlanName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(r[1].ToString().Trim())),
                    GroupName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(r[2].ToString().Trim())),
                    SubchainName1 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[3].ToString().Trim())))),
                    SubchainUrl1 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[4].ToString().Trim()))).Replace('。', '.'),
                    SubchainName2 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[5].ToString().Trim())))),
                    SubchainUrl2 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[6].ToString().Trim()))).Replace('。', '.'),
                    SubchainName3 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[7].ToString().Trim())))),
                    SubchainUrl3 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[8].ToString().Trim()))).Replace('。', '.'),
                    SubchainName4 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[9].ToString().Trim())))),
                    SubchainUrl4 = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[10].ToString().Trim()))).Replace('。', '.'),
                    PreviewPicUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[11].ToString().Trim()))).Replace('。', '.'),
                    Pic = r[12].ToString().Trim(),
                    PicUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(r[13].ToString().Trim()))).Replace('。', '.'),
                    FailedReason = string.Empty,
                    ImportResult = true,
                    Pause = false
                };
                lstExtraidea.Add(imp);
            }
            return lstExtraidea;
        }

        /// <summary>
        /// 从Excel文件导入数据
        /// </summary>
        public static List<RENNOTIA.Model.ModelImpPCExtraideaDTO> ImportPCExtraideaFromExcel(DBKey key, List<ModelImpPCExtraideaDTO> liExtraideas, ref ImportResultDTO imp, object sender)
        {
            // Stays true only while every row passes. A single failure turns the final OpResult
            // into the failure text, although the accepted rows are still inserted.
            bool exists = true;
            // Collects the models built from accepted rows for one batch Insert after the loop.
            List<RENNOTIA.Model.MExtraidea> AddExtraideaList = new List<RENNOTIA.Model.MExtraidea>();
            List<RENNOTIA.Model.MPlan> PlanModel = new List<RENNOTIA.Model.MPlan>();
            List<RENNOTIA.Model.MGroup> GroupModel = new List<RENNOTIA.Model.MGroup>();
            // Holds planuuid|groupuuid pairs already given an idea in this batch, so a second row
            // for the same group is refused even though nothing has been written yet.
            HashSet<string> plangroupExistMustNotAdd = new HashSet<string>();
            // plan holds names already confirmed to exist, and group holds planuuid|groupname keys
            // in the same way. They skip the existence test for repeated names, while the lookups
            // themselves still run for every row.
            HashSet<string> plan = new HashSet<string>();
            HashSet<string> group = new HashSet<string>();
            // The account is looked up by key.Key parsed as a long. Its domains are read once here
            // and attached to each DTO before validation.
            string[] domainUrls = BAccount.GetAccountByAccountId(key,MyTools.MyToInt64(key.Key)).domains;
            // Times the row-processing phase and the insert phase separately for the two TimeLog
            // entries.
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Reset();
            sw.Start();
            //插入
            foreach (ModelImpPCExtraideaDTO idea in liExtraideas)
            {   
                List<string> failreason=new List<string>();
                idea.DomainUrls = domainUrls;
                // InsertValidate fills failreason. On failure the reasons are joined with ; into
                // both the row's FailedReason and the shared imp.FailedReason, and the row is
                // skipped.
                if (!(idea.InsertValidate(ref failreason)))
                {
                    exists = false;
                    imp.FailedReason += string.Join(";", failreason.ToArray());
                    idea.ImportResult = false;
                    idea.FailedReason = string.Join(";", failreason.ToArray());
                    continue;
                }

                //判断计划是否存在
                PlanModel = BPlan.GetPlansByName(key, new string[] { idea.PlanName });
                // The plan lookup above runs for every row, so PlanModel[0] always belongs to the
                // current row. Only the null/empty check is skipped once a name has passed,
                // because an earlier row already proved that name resolves.
                if (!plan.Contains(idea.PlanName))//先验证
                {                    
                    if (PlanModel == null || PlanModel.Count < 1)
                    {
                        imp.FailedReason += "推广计划不存在";
                        exists = false;
                        idea.ImportResult = false;
                        idea.FailedReason = "推广计划不存在";
                        continue;
                    }
                    plan.Add(idea.PlanName);
                }

                //判断推广组是否存在
                GroupModel = BGroup.GetGroupsByName(key, new string[] { idea.GroupName }, PlanModel[0].Planuuid);
                // The group lookup is scoped to the plan, so the cache key pairs plan uuid and
                // group name, e.g. P1|Brand, keeping equal group names under different plans
                // apart.
                string groupKey = string.Concat(PlanModel[0].Planuuid, "|", idea.GroupName);
                if (!group.Contains(groupKey))//先验证
                {
                    if (GroupModel == null || GroupModel.Count < 1)
                    {
                        imp.FailedReason += "推广组不存在;";
                        exists = false;
                        idea.ImportResult = false;
                        idea.FailedReason = "推广组不存在";
                        continue;
                    }
                    group.Add(groupKey);
                }
                
                //同个推广组，是否已经存在附加创意
                string plangroup = string.Concat(PlanModel[0].Planuuid,"|", GroupModel[0].Groupuuid);
                // Only one PC idea is allowed per group. The row is refused if the database
                // already holds a PC idea for this plan and group, or if an earlier row of this
                // batch claimed the pair. A refused row gets no model, and the loop moves on.
                if (IsHaveSameIdeaInOneGroup(key, PlanModel[0].Planuuid, GroupModel[0].Groupuuid, MelrorixEnum.DeviceType.Pc) || plangroupExistMustNotAdd.Contains(plangroup))
                {
                    imp.FailedReason += "每一个推广组下最多添加1个附加创意;";
                    exists = false;
                    idea.ImportResult = false;
                    idea.FailedReason = "每一个推广组下最多添加1个附加创意";
                }
                else
                {
                    // The pair is claimed before the model is built, so later rows for the same
                    // group are caught by the check above.
                    plangroupExistMustNotAdd.Add(plangroup);
                    // A new idea gets a fresh uuid from NewUUID, ExtraideaId 0, Tag Add and
                    // LocalState Succeed. Its plan and group ids are copied from the resolved plan
                    // and group, and both timestamps come from DateTime.Now.
                    RENNOTIA.Model.MExtraidea extraidea = new RENNOTIA.Model.MExtraidea()
                    {
                        Extraideauuid = NewUUID(key),
                        ExtraideaId = 0,
                        CpcPlanId = PlanModel[0].CpcPlanId,
                        Planuuid = PlanModel[0].Planuuid,
                        Groupuuid = GroupModel[0].Groupuuid,
                        GroupId = GroupModel[0].GroupID,
                        Tag = MelrorixEnum.OnlineType.Add,
                        LocalState = MelrorixEnum.ErrorCode.Succeed,
                        Pause = idea.Pause,
                        PauseTag = MelrorixEnum.ColumnState.UnChanged,
                        CreateTime = DateTime.Now,
                        UpdateTime = DateTime.Now,
                        DeviceType = (int)MelrorixEnum.DeviceType.Pc
                    };
                    // Five subchains with ranks 1 to 5 are created in every case, even where the
                    // optional name and URL cells were blank. Each backup field starts equal to
                    // its value, and each tag starts UnChanged.
                    extraidea.SubchainList = new List<MExtraideaSubchain>()
                    {
                        new MExtraideaSubchain()
                        {
                            Extraideauuid=extraidea.Extraideauuid,
                            Name=idea.SubchainName1,
                            NameBackup=idea.SubchainName1,
                            NameTag=MelrorixEnum.ColumnState.UnChanged,
                            Url=idea.SubchainUrl1,
                            UrlBackup=idea.SubchainUrl1,
                            UrlTag=MelrorixEnum.ColumnState.UnChanged,
                            Rank=1
                        },
                        new MExtraideaSubchain()
                        {
                            Extraideauuid=extraidea.Extraideauuid,
                            Name=idea.SubchainName2,
                            NameBackup=idea.SubchainName2,
                            NameTag=MelrorixEnum.ColumnState.UnChanged,
                            Url=idea.SubchainUrl2,
                            UrlBackup=idea.SubchainUrl2,
                            UrlTag=MelrorixEnum.ColumnState.UnChanged,
                            Rank=2
                        },
                        new MExtraideaSubchain()
                        {
                            Extraideauuid=extraidea.Extraideauuid,
                            Name=idea.SubchainName3,
                            NameBackup=idea.SubchainName3,
                            NameTag=MelrorixEnum.ColumnState.UnChanged,
                            Url=idea.SubchainUrl3,
                            UrlBackup=idea.SubchainUrl3,
                            UrlTag=MelrorixEnum.ColumnState.UnChanged,
                            Rank=3
                        },
                        new MExtraideaSubchain()
                        {
                            Extraideauuid=extraidea.Extraideauuid,
                            Name=idea.SubchainName4,
                            NameBackup=idea.SubchainName4,
                            NameTag=MelrorixEnum.ColumnState.UnChanged,
                            Url=idea.SubchainUrl4,
                            UrlBackup=idea.SubchainUrl4,
                            UrlTag=MelrorixEnum.ColumnState.UnChanged,
                            Rank=4
                        },
                        new MExtraideaSubchain()
                        {
                            Extraideauuid=extraidea.Extraideauuid,
                            Name=idea.SubchainName5,
                            NameBackup=idea.SubchainName5,
                            NameTag=MelrorixEnum.ColumnState.UnChanged,
                            Url=idea.SubchainUrl5,
                            UrlBackup=idea.SubchainUrl5,
                            UrlTag=MelrorixEnum.ColumnState.UnChanged,
                            Rank=5
                        }
                    };
                    // Exactly one picture entry is created per imported idea; DeletePics and the
                    // modify methods read PicList[0].
                    extraidea.PicList = new List<MExtraideaPic>()
                    {
                        new MExtraideaPic()
                        {
                            // The source picture is handed to copyPicWithMobileEnabled with a
                            // local target named <uuid>_<source file name>, e.g. uuid 42 and a
                            // source of pics/a.png give 42_a.png under BAccount.getLocalPath. The
                            // value the call returns is stored in Pic, and the flag is false here
                            // but true in the mobile import.
                            Extraideauuid=extraidea.Extraideauuid,
                            Pic=MyPicUtils.copyPicWithMobileEnabled(idea.Pic, BAccount.getLocalPath(string.Concat(extraidea.Extraideauuid.ToString(), "_", Path.GetFileName(idea.Pic))), new bool[] { false }),
                            PicTag=MelrorixEnum.ColumnState.UnChanged,
                            PicUrl=idea.PicUrl,
                            PicUrlBackup=idea.PicUrl,
                            PicUrlTag=MelrorixEnum.ColumnState.UnChanged
                        }
                    };
                    AddExtraideaList.Add(extraidea);
                }
            }
            sw.Stop();
            // Logs the number of input rows, not the number accepted, together with the elapsed
            // milliseconds.
            MyLog.TimeLog.Print.Debug(string.Format("解析新增的附加创意：{0}个，{1}毫秒", liExtraideas.Count, sw.ElapsedMilliseconds));

            sw.Reset();
            sw.Start();
            // All accepted rows are written by one batch Insert with no callback. Rows refused
            // above are not in AddExtraideaList and so are not written.
            Insert(key, AddExtraideaList, null);
            sw.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("入库新增的附加创意：{0}个，{1}毫秒", liExtraideas.Count, sw.ElapsedMilliseconds));
            // OpResult reports success only when no row failed.
            imp.OpResult = exists == true ? "导入成功" : "导入失败";
            // Returns the same DTO list it received, now carrying per-row ImportResult and
            // FailedReason values that ConvertImpPcDTOToDataTable can render.
            return liExtraideas;
        }

        /// <summary>
        /// 从Excel文件导入数据
        /// </summary>
        public static List<RENNOTIA.Model.ModelImpMobileExtraideaDTO> ImportMoblieExtraideaFromExcel(DBKey key, List<ModelImpMobileExtraideaDTO> liExtraideas, ref ImportResultDTO imp, object sender)
        {
            // Mirrors ImportPCExtraideaFromExcel for mobile rows. The one-per-group check counts
            // only existing Mobile ideas, new models get DeviceType Mobile, and the picture copy
            // passes true instead of false.
            bool exists = true;
            List<RENNOTIA.Model.MExtraidea> AddExtraideaList = new List<RENNOTIA.Model.MExtraidea>();
            List<RENNOTIA.Model.MPlan> PlanModel = new List<RENNOTIA.Model.MPlan>();
            List<RENNOTIA.Model.MGroup> GroupModel = new List<RENNOTIA.Model.MGroup>();
            HashSet<string> plangroupExistMustNotAdd = new HashSet<string>();
            HashSet<string> plan = new HashSet<string>();
            HashSet<string> group = new HashSet<string>();
            string[] domainUrls = BAccount.GetAccountByAccountId(key,MyTools.MyToInt64(key.Key)).domains;
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Reset();
            sw.Start();
            //插入
            foreach (ModelImpMobileExtraideaDTO idea in liExtraideas)
            {
                List<string> failreason = new List<string>();
                idea.DomainUrls = domainUrls;
                if (!(idea.InsertValidate(ref failreason)))
                {
                    exists = false;
                    imp.FailedReason += string.Join(";", failreason.ToArray());
                    idea.ImportResult = false;
                    idea.FailedReason = string.Join(";", failreason.ToArray());
                    continue;
                }

                //判断计划是否存在
                PlanModel = BPlan.GetPlansByName(key, new string[] { idea.PlanName });
                if (!plan.Contains(idea.PlanName))//先验证
                {
                    if (PlanModel == null || PlanModel.Count < 1)
                    {
                        imp.FailedReason += "推广计划不存在";
                        exists = false;
                        idea.ImportResult = false;
                        idea.FailedReason = "推广计划不存在";
                        continue;
                    }
                    plan.Add(idea.PlanName);
                }

                //判断推广组是否存在
                GroupModel = BGroup.GetGroupsByName(key, new string[] { idea.GroupName }, PlanModel[0].Planuuid);
                string groupKey = string.Concat(PlanModel[0].Planuuid, "|", idea.GroupName);
                if (!group.Contains(groupKey))//先验证
                {
                    if (GroupModel == null || GroupModel.Count < 1)
                    {
                        imp.FailedReason += "推广组不存在;";
                        exists = false;
                        idea.ImportResult = false;
                        idea.FailedReason = "推广组不存在";
                        continue;
                    }
                    group.Add(groupKey);
                }
                //同个推广组，是否已经存在附加创意
                string plangroup =string.Concat(PlanModel[0].Planuuid,"|", GroupModel[0].Groupuuid);
                // PC and mobile ideas are counted separately, so a group that already holds a PC
                // idea can still receive one mobile idea.
                if (IsHaveSameIdeaInOneGroup(key, PlanModel[0].Planuuid, GroupModel[0].Groupuuid, MelrorixEnum.DeviceType.Mobile) || plangroupExistMustNotAdd.Contains(plangroup))
                {
                    imp.FailedReason += "每一个推广组下最多添加1个移动附加创意;";
                    exists = false;
                    idea.ImportResult = false;
                    idea.FailedReason = "每一个推广组下最多添加1个移动附加创意";
                }
                else
                {
                    plangroupExistMustNotAdd.Add(plangroup);
                    RENNOTIA.Model.MExtraidea extraidea = new RENNOTIA.Model.MExtraidea()
                    {
                        Extraideauuid = NewUUID(key),
                        ExtraideaId = 0,
                        CpcPlanId = PlanModel[0].CpcPlanId,
                        Planuuid = PlanModel[0].Planuuid,
                        Groupuuid = GroupModel[0].Groupuuid,
                        GroupId = GroupModel[0].GroupID,
                        Tag = MelrorixEnum.OnlineType.Add,
                        LocalState = MelrorixEnum.ErrorCode.Succeed,
                        Pause = idea.Pause,
                        PauseTag = MelrorixEnum.ColumnState.UnChanged,
                        CreateTime = DateTime.Now,
                        UpdateTime = DateTime.Now,
                        DeviceType = (int)MelrorixEnum.DeviceType.Mobile
                    };
                    // The mobile DTO reader does not fill SubchainName5 or SubchainUrl5, so the
                    // rank-5 subchain built here takes whatever those properties hold by default.
                    extraidea.SubchainList = new List<MExtraideaSubchain>()
                    {
                        new MExtraideaSubchain()
                        {
                            Extraideauuid=extraidea.Extraideauuid,
                            Name=idea.SubchainName1,
                            NameBackup=idea.SubchainName1,
                            NameTag=MelrorixEnum.ColumnState.UnChanged,
                            Url=idea.SubchainUrl1,
                            UrlBackup=idea.SubchainUrl1,
                            UrlTag=MelrorixEnum.ColumnState.UnChanged,
                            Rank=1
                        },
                        new MExtraideaSubchain()
                        {
                            Extraideauuid=extraidea.Extraideauuid,
                            Name=idea.SubchainName2,
                            NameBackup=idea.SubchainName2,
                            NameTag=MelrorixEnum.ColumnState.UnChanged,
                            Url=idea.SubchainUrl2,
                            UrlBackup=idea.SubchainUrl2,
                            UrlTag=MelrorixEnum.ColumnState.UnChanged,
                            Rank=2
                        },
                        new MExtraideaSubchain()
                        {
                            Extraideauuid=extraidea.Extraideauuid,
                            Name=idea.SubchainName3,
                            NameBackup=idea.SubchainName3,
                            NameTag=MelrorixEnum.ColumnState.UnChanged,
                            Url=idea.SubchainUrl3,
                            UrlBackup=idea.SubchainUrl3,
                            UrlTag=MelrorixEnum.ColumnState.UnChanged,
                            Rank=3
                        },
                        new MExtraideaSubchain()
                        {
                            Extraideauuid=extraidea.Extraideauuid,
                            Name=idea.SubchainName4,
                            NameBackup=idea.SubchainName4,
                            NameTag=MelrorixEnum.ColumnState.UnChanged,
                            Url=idea.SubchainUrl4,
                            UrlBackup=idea.SubchainUrl4,
                            UrlTag=MelrorixEnum.ColumnState.UnChanged,
                            Rank=4
                        },
                        new MExtraideaSubchain()
                        {
                            Extraideauuid=extraidea.Extraideauuid,
                            Name=idea.SubchainName5,
                            NameBackup=idea.SubchainName5,
                            NameTag=MelrorixEnum.ColumnState.UnChanged,
                            Url=idea.SubchainUrl5,
                            UrlBackup=idea.SubchainUrl5,
                            UrlTag=MelrorixEnum.ColumnState.UnChanged,
                            Rank=5
                        }
                    };
                    extraidea.PicList = new List<MExtraideaPic>()
                    {
                        new MExtraideaPic()
                        {
                            Extraideauuid=extraidea.Extraideauuid,
                            Pic=MyPicUtils.copyPicWithMobileEnabled(idea.Pic, BAccount.getLocalPath(string.Concat(extraidea.Extraideauuid.ToString(), "_", Path.GetFileName(idea.Pic))),new bool[]{ true }),
                            PicTag=MelrorixEnum.ColumnState.UnChanged,
                            PicUrl=idea.PicUrl,
                            PicUrlBackup=idea.PicUrl,
                            PicUrlTag=MelrorixEnum.ColumnState.UnChanged
                        }
                    };
                    AddExtraideaList.Add(extraidea);
                }
            }
            sw.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("解析新增的移动附加创意：{0}个，{1}毫秒", liExtraideas.Count, sw.ElapsedMilliseconds));

            sw.Reset();
            sw.Start();
            Insert(key, AddExtraideaList, null);
            sw.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("入库新增的移动附加创意：{0}个，{1}毫秒", liExtraideas.Count, sw.ElapsedMilliseconds));
            imp.OpResult = exists == true ? "导入成功" : "导入失败";
            return liExtraideas;
        }

        /// <summary>
        /// 从Excel文件导入数据
        /// </summary>
        public static List<RENNOTIA.Model.ModelImpPCExtraideaDTO> ModifyPCExtraideaFromExcel(DBKey key, List<ModelImpPCExtraideaDTO> liExtraideas, ref ImportResultDTO imp, AsyncCallback Import_Callback)
        {            
            // Tracks whether every row succeeded, as in the import methods. A row that passes all
            // checks but does not end with Tag Update is neither saved nor marked failed.
            bool exists = true;
            List<RENNOTIA.Model.MPlan> PlanModel = new List<RENNOTIA.Model.MPlan>();
            List<RENNOTIA.Model.MGroup> GroupModel = new List<RENNOTIA.Model.MGroup>();
            List<RENNOTIA.Model.MExtraidea> listModifyExtraidea = new List<RENNOTIA.Model.MExtraidea>();
            HashSet<string> extraIdeaIds = new HashSet<string>();
            HashSet<string> plan = new HashSet<string>();
            HashSet<string> group = new HashSet<string>();
            // Starts empty so the lookups below still work when no ids were collected.
            Dictionary<long, RENNOTIA.Model.MExtraidea> dbExtraideaDic = new Dictionary<long, RENNOTIA.Model.MExtraidea>();
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            // The account domains are loaded once for both UpdateValidate and
            // ExtraideaValue.Validate.
            string[] domainUrls = BAccount.GetAccountByAccountId(key,MyTools.MyToInt64(key.Key)).domains;
            sw.Reset();
            sw.Start();
            //提取ID
            foreach (ModelImpPCExtraideaDTO idea in liExtraideas)
            {
                // Distinct ids from all rows are loaded in one query below. The HashSet drops
                // repeats, such as two rows both naming id 77.
                extraIdeaIds.Add(idea.ExtraIdeaId.ToString());
            }

            //待更新的附加创意
            if (extraIdeaIds.Count > 0)
                dbExtraideaDic = GetExtraideaByExtraideaIds(key, new List<string>(extraIdeaIds).ToArray());
            // The second pass checks each row against the preloaded dictionary and builds its
            // changes there.
            foreach (ModelImpPCExtraideaDTO idea in liExtraideas)
            {
                if (string.IsNullOrEmpty(idea.ExtraIdeaId))
                {
                    imp.FailedReason += "附加创意ID未填写";
                    exists = false;
                    idea.ImportResult = false;
                    idea.FailedReason = "附加创意ID未填写";
                    continue;
                }
                RENNOTIA.Model.MExtraidea extraidea = null;
                // The literal "0" is refused before the lookup, which matches
                // GetExtraideaByExtraideaIds leaving id 0 out of the dictionary. Other ids are
                // parsed with MyToInt64 for the lookup.
                if (idea.ExtraIdeaId.Equals("0") || !dbExtraideaDic.TryGetValue(MyTools.MyToInt64(idea.ExtraIdeaId), out extraidea))
                {
                    imp.FailedReason += "附加创意ID不存在";
                    exists = false;
                    idea.ImportResult = false;
                    idea.FailedReason = "附加创意ID不存在";
                    continue;
                }
                // Guards against a null value stored in the dictionary. It records a failure, and
                // the update branch is skipped for this row.
                if (extraidea == null)
                {
                    imp.FailedReason += "附加创意创意ID不存在";
                    exists = false;
                    idea.ImportResult = false;
                    idea.FailedReason = "附加创意创意ID不存在";
                }
                else
                {
                    //判断计划是否存在
                    PlanModel = BPlan.GetPlansByName(key, new string[] { idea.PlanName });
                    // Plan and group checks match the insert path. They confirm that the names in
                    // the row exist, but the plan and group stored on the idea are left as loaded.
                    if (!plan.Contains(idea.PlanName))//先验证
                    {
                        if (PlanModel == null || PlanModel.Count < 1)
                        {
                            imp.FailedReason += "推广计划不存在";
                            exists = false;
                            idea.ImportResult = false;
                            idea.FailedReason = "推广计划不存在";
                            continue;
                        }
                        plan.Add(idea.PlanName);
                    }

                    //判断推广组是否存在
                    GroupModel = BGroup.GetGroupsByName(key, new string[] { idea.GroupName }, PlanModel[0].Planuuid);
                    string groupKey = string.Concat(PlanModel[0].Planuuid, "|", idea.GroupName);
                    if (!group.Contains(groupKey))//先验证
                    {
                        if (GroupModel == null || GroupModel.Count < 1)
                        {
                            imp.FailedReason += "推广组不存在;";
                            exists = false;
                            idea.ImportResult = false;
                            idea.FailedReason = "推广组不存在";
                            continue;
                        }
                        group.Add(groupKey);
                    }

                    List<string> failreason = new List<string>();
                    idea.DomainUrls = domainUrls;
                    // UpdateValidate runs after the existence checks here, whereas the insert path
                    // validates before any lookup.
                    if (!(idea.UpdateValidate(ref failreason)))
                    {
                        exists = false;
                        imp.FailedReason += string.Join(";", failreason.ToArray());
                        idea.ImportResult = false;
                        idea.FailedReason = string.Join(";", failreason.ToArray());
                        continue;
                    }
                    #region 更新附加创意信息
                    // chCheckUnique collects non-empty subchain names to detect duplicates, and
                    // nameLength sums their byte sizes for the 44-byte limit.
                    List<string> chCheckUnique = new List<string>();
                    int nameLength = 0;
                    bool nameexits = false;
                    // Only subchains already on the loaded idea are updated, and a blank cell
                    // keeps the stored value. For PC, the marker 删除 clears ranks 4 and 5, while at
                    // ranks 1 to 3 it would be stored as the literal name or URL.
                    foreach (MExtraideaSubchain sb in extraidea.SubchainList)
                    {
                        switch (sb.Rank)
                        {
                            case 1:
                                if (!string.IsNullOrEmpty(idea.SubchainName1))
                                {
                                    sb.Name = idea.SubchainName1;
                                }
                                if (!string.IsNullOrEmpty(idea.SubchainUrl1))
                                {
                                    sb.Url = idea.SubchainUrl1;
                                }
                                break;
                            case 2:
                                if (!string.IsNullOrEmpty(idea.SubchainName2))
                                {
                                    sb.Name = idea.SubchainName2;
                                }
                                if (!string.IsNullOrEmpty(idea.SubchainUrl2))
                                {
                                    sb.Url = idea.SubchainUrl2;
                                }
                                break;
                            case 3:
                                if (!string.IsNullOrEmpty(idea.SubchainName3))
                                {
                                    sb.Name = idea.SubchainName3;
                                }
                                if (!string.IsNullOrEmpty(idea.SubchainUrl3))
                                {
                                    sb.Url = idea.SubchainUrl3;
                                }
                                break;
                            case 4:
                                if (!string.IsNullOrEmpty(idea.SubchainName4))
                                {
                                    sb.Name = idea.SubchainName4.Equals("删除") ? "" : idea.SubchainName4;
                                }
                                if (!string.IsNullOrEmpty(idea.SubchainUrl4))
                                {
                                    sb.Url = idea.SubchainUrl4.Equals("删除") ? "" : idea.SubchainUrl4;
                                }
                                break;
                            case 5:
                                if (!string.IsNullOrEmpty(idea.SubchainName5))
                                {
                                    sb.Name = idea.SubchainName5.Equals("删除") ? "" : idea.SubchainName5;
                                }
                                if (!string.IsNullOrEmpty(idea.SubchainUrl5))
                                {
                                    sb.Url = idea.SubchainUrl5.Equals("删除") ? "" : idea.SubchainUrl5;
                                }
                                break;
                            default:
                                break;
                        }
                        // The duplicate test runs on the merged values, so a new name equal to an
                        // untouched stored name also fails; a new rank 2 name Sale collides with a
                        // stored rank 1 name Sale.
                        if (!string.IsNullOrEmpty(sb.Name))
                        {
                            if (!chCheckUnique.Contains(sb.Name))
                            {
                                chCheckUnique.Add(sb.Name);
                            }
                            else
                            {
                                nameexits = true;
                            }
                        }
                        //皇冠子链名称总长度内44字节
                        if (!String.IsNullOrEmpty(sb.Name))
                        {
                            // Bytes are counted with Encoding.Default, so the total depends on the
                            // default encoding of the running system. ASCII names count one byte
                            // per character: names of 10, 12 and 20 letters total 42 and pass, and
                            // one more 3-letter name makes 45 and fails.
                            nameLength += System.Text.Encoding.Default.GetBytes(sb.Name).Length;
                        }
                    }
                    // Failing here skips the row after its subchain objects were already changed
                    // in memory. This row does not add the idea to listModifyExtraidea, so its
                    // changes are not written by this row.
                    if (nameexits)
                    {
                        imp.FailedReason += "同个附加创意下的子链名称不允许重复";
                        exists = false;
                        idea.ImportResult = false;
                        idea.FailedReason = "同个附加创意下的子链名称不允许重复";
                        continue;
                    }
                    if (nameLength > 44)
                    {
                        imp.FailedReason += "皇冠的子链名称总字节数不超过44字节";
                        exists = false;
                        idea.ImportResult = false;
                        idea.FailedReason = "皇冠的子链名称总字节数不超过44字节";
                        continue;
                    }

                    if (!string.IsNullOrEmpty(idea.Pic))
                    {
                        MExtraideaPic pic = extraidea.PicList[0];
                        pic.Pic = idea.Pic.Equals("删除") ? "" : MyPicUtils.copyPicWithMobileEnabled(idea.Pic, BAccount.getLocalPath(string.Concat(extraidea.Extraideauuid.ToString(), "_", Path.GetFileName(idea.Pic))), new bool[] { false });
                    }
                    // PicUrl follows the same rule: a blank cell keeps the value, 删除 clears it,
                    // and any other text replaces it.
                    if (!string.IsNullOrEmpty(idea.PicUrl))
                    {
                        extraidea.PicList[0].PicUrl = idea.PicUrl.Equals("删除") ? "" : idea.PicUrl;
                    }
                    extraidea.UpdateTime = DateTime.Now;
                    // LocalState is recomputed by ExtraideaValue.Validate against the account
                    // domains after all field changes have been applied.
                    extraidea.LocalState = RENNOTIA.Bll.ModelService.ExtraideaValue.Validate(extraidea, domainUrls);
                    // Ideas still tagged Add keep that tag, while any other idea has its Tag
                    // recomputed by UpdateTag.
                    if (MelrorixEnum.OnlineType.Add != extraidea.Tag)
                    {
                        RENNOTIA.Bll.ModelService.ExtraideaValue.UpdateTag(ref extraidea);
                    }
                    // Only ideas whose Tag is now Update are queued for the write. An idea still
                    // tagged Add, or one that UpdateTag left with another tag, is not saved by
                    // this method and keeps the default ImportResult true.
                    if (extraidea.Tag == RENNOTIA.Model.MelrorixEnum.OnlineType.Update)
                    {
                        listModifyExtraidea.Add(extraidea);
                        if (bindingDataKey.ContainsKey(extraidea.Extraideauuid.ToString()))
                        {
                            BIdea.bindingDataKey.Remove(extraidea.Extraideauuid.ToString());
                        }
                        idea.ImportResult = true;
                    }
                    #endregion
                }
            }
            sw.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("解析修改的附加创意：{0}个，{1}毫秒", liExtraideas.Count, sw.ElapsedMilliseconds));

            sw.Reset();
            sw.Start();
            // One batch Update writes the queued ideas, and that overload also removes their uuids
            // from bindingDataKey.
            Update(key, listModifyExtraidea, null);
            sw.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("入库修改的附加创意：{0}个，{1}毫秒", liExtraideas.Count, sw.ElapsedMilliseconds));
            sw = null;
            imp.OpResult = exists == true ? "导入成功" : "导入失败";
            return liExtraideas;
        }

        /// <summary>
        /// 从Excel文件导入数据
        /// </summary>
        public static List<RENNOTIA.Model.ModelImpMobileExtraideaDTO> ModifyMobileExtraideaFromExcel(DBKey key, List<ModelImpMobileExtraideaDTO> liExtraideas, ref ImportResultDTO imp, AsyncCallback Import_Callback)
        {
            // Mirrors ModifyPCExtraideaFromExcel for mobile rows, with two differences: the 删除
            // marker clears names and URLs at ranks 2 to 5 instead of 4 and 5, and a new picture
            // is copied with the flag true.
            bool exists = true;
            List<RENNOTIA.Model.MPlan> PlanModel = new List<RENNOTIA.Model.MPlan>();
            List<RENNOTIA.Model.MGroup> GroupModel = new List<RENNOTIA.Model.MGroup>();
            List<RENNOTIA.Model.MExtraidea> listModifyExtraidea = new List<RENNOTIA.Model.MExtraidea>();
            HashSet<string> extraIdeaIds = new HashSet<string>();
            HashSet<string> plan = new HashSet<string>();
            HashSet<string> group = new HashSet<string>();
            Dictionary<long, RENNOTIA.Model.MExtraidea> dbExtraideaDic = new Dictionary<long, RENNOTIA.Model.MExtraidea>();
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            string[] domainUrls = BAccount.GetAccountByAccountId(key, MyTools.MyToInt64(key.Key)).domains;
            sw.Reset();
            sw.Start();
            //提取ID
            foreach (ModelImpMobileExtraideaDTO idea in liExtraideas)
            {
                extraIdeaIds.Add(idea.ExtraIdeaId.ToString());
            }

            //待更新的附加创意
            if (extraIdeaIds.Count > 0)
                dbExtraideaDic = GetExtraideaByExtraideaIds(key, new List<string>(extraIdeaIds).ToArray());
            foreach (ModelImpMobileExtraideaDTO idea in liExtraideas)
            {
                if (string.IsNullOrEmpty(idea.ExtraIdeaId))
                {
                    imp.FailedReason += "附加创意ID未填写";
                    exists = false;
                    idea.ImportResult = false;
                    idea.FailedReason = "附加创意ID未填写";
                    continue;
                }
                RENNOTIA.Model.MExtraidea extraidea = null;
                if (idea.ExtraIdeaId.Equals("0") || !dbExtraideaDic.TryGetValue(MyTools.MyToInt64(idea.ExtraIdeaId), out extraidea))
                {
                    imp.FailedReason += "附加创意ID不存在";
                    exists = false;
                    idea.ImportResult = false;
                    idea.FailedReason = "附加创意ID不存在";
                    continue;
                }
                if (extraidea == null)
                {
                    imp.FailedReason += "附加创意创意ID不存在";
                    exists = false;
                    idea.ImportResult = false;
                    idea.FailedReason = "附加创意创意ID不存在";
                }
                else
                {
                    //判断计划是否存在
                    PlanModel = BPlan.GetPlansByName(key, new string[] { idea.PlanName });
                    if (!plan.Contains(idea.PlanName))//先验证
                    {
                        if (PlanModel == null || PlanModel.Count < 1)
                        {
                            imp.FailedReason += "推广计划不存在";
                            exists = false;
                            idea.ImportResult = false;
                            idea.FailedReason = "推广计划不存在";
                            continue;
                        }
                        plan.Add(idea.PlanName);
                    }

                    //判断推广组是否存在
                    GroupModel = BGroup.GetGroupsByName(key, new string[] { idea.GroupName }, PlanModel[0].Planuuid);
                    string groupKey = string.Concat(PlanModel[0].Planuuid, "|", idea.GroupName);
                    if (!group.Contains(groupKey))//先验证
                    {
                        if (GroupModel == null || GroupModel.Count < 1)
                        {
                            imp.FailedReason += "推广组不存在;";
                            exists = false;
                            idea.ImportResult = false;
                            idea.FailedReason = "推广组不存在";
                            continue;
                        }
                        group.Add(groupKey);
                    }

                    List<string> failreason = new List<string>();
                    idea.DomainUrls = domainUrls;
                    if (!(idea.UpdateValidate(ref failreason)))
                    {
                        exists = false;
                        imp.FailedReason += string.Join(";", failreason.ToArray());
                        idea.ImportResult = false;
                        idea.FailedReason = string.Join(";", failreason.ToArray());
                        continue;
                    }

                    #region 更新附加创意信息
                    List<string> chCheckUnique = new List<string>();
                    int nameLength = 0;
                    bool nameexits = false;

                    foreach (MExtraideaSubchain sb in extraidea.SubchainList)
                    {
                        switch (sb.Rank)
                        {
                            case 1:
                                if (!string.IsNullOrEmpty(idea.SubchainName1))
                                {
                                    sb.Name = idea.SubchainName1;
                                }
                                if (!string.IsNullOrEmpty(idea.SubchainUrl1))
                                {
                                    sb.Url = idea.SubchainUrl1;
                                }
                                break;
                            case 2:
                                if (!string.IsNullOrEmpty(idea.SubchainName2))
                                {
                                    // From rank 2 onward 删除 clears the field here. Rank 1 values
                                    // are taken as written, just as in the PC path.
                                    sb.Name = idea.SubchainName2.Equals("删除") ? "" : idea.SubchainName2;
                                }
                                if (!string.IsNullOrEmpty(idea.SubchainUrl2))
                                {
                                    sb.Url = idea.SubchainUrl2.Equals("删除") ? "" : idea.SubchainUrl2;
                                }
                                break;
                            case 3:
                                if (!string.IsNullOrEmpty(idea.SubchainName3))
                                {
                                    sb.Name = idea.SubchainName3.Equals("删除") ? "" : idea.SubchainName3;
                                }
                                if (!string.IsNullOrEmpty(idea.SubchainUrl3))
                                {
                                    sb.Url = idea.SubchainUrl3.Equals("删除") ? "" : idea.SubchainUrl3;
                                }
                                break;
                            case 4:
                                if (!string.IsNullOrEmpty(idea.SubchainName4))
                                {
                                    sb.Name = idea.SubchainName4.Equals("删除") ? "" : idea.SubchainName4;
                                }
                                if (!string.IsNullOrEmpty(idea.SubchainUrl4))
                                {
                                    sb.Url = idea.SubchainUrl4.Equals("删除") ? "" : idea.SubchainUrl4;
                                }
                                break;
                            case 5:
                                if (!string.IsNullOrEmpty(idea.SubchainName5))
                                {
                                    sb.Name = idea.SubchainName5.Equals("删除") ? "" : idea.SubchainName5;
                                }
                                if (!string.IsNullOrEmpty(idea.SubchainUrl5))
                                {
                                    sb.Url = idea.SubchainUrl5.Equals("删除") ? "" : idea.SubchainUrl5;
                                }
                                break;
                            default:
                                break;
                        }
                        if (!string.IsNullOrEmpty(sb.Name))
                        {
                            if (!chCheckUnique.Contains(sb.Name))
                            {
                                chCheckUnique.Add(sb.Name);
                            }
                            else
                            {
                                nameexits = true;
                            }
                        }
                        //皇冠子链名称总长度内44字节
                        if (!String.IsNullOrEmpty(sb.Name))
                        {
                            nameLength += System.Text.Encoding.Default.GetBytes(sb.Name).Length;
                        }
                    }
                    if (nameexits)
                    {
                        imp.FailedReason += "同个附加创意下的子链名称不允许重复";
                        exists = false;
                        idea.ImportResult = false;
                        idea.FailedReason = "同个附加创意下的子链名称不允许重复";
                        continue;
                    }
                    if (nameLength > 44)
                    {
                        imp.FailedReason += "皇冠的子链名称总字节数不超过44字节";
                        exists = false;
                        idea.ImportResult = false;
                        idea.FailedReason = "皇冠的子链名称总字节数不超过44字节";
                        continue;
                    }

                    if (!string.IsNullOrEmpty(idea.Pic))
                    {
                        // Same picture rule as the PC modify path, except that
                        // copyPicWithMobileEnabled receives true.
                        extraidea.PicList[0].Pic = idea.Pic.Equals("删除") ? "" : MyPicUtils.copyPicWithMobileEnabled(idea.Pic, BAccount.getLocalPath(string.Concat(extraidea.Extraideauuid.ToString(), "_", Path.GetFileName(idea.Pic))),new bool[]{ true });
                    }
                    if (!string.IsNullOrEmpty(idea.PicUrl))
                    {
                        extraidea.PicList[0].PicUrl =idea.PicUrl.Equals("删除") ? "" :idea.PicUrl;
                    }
                    extraidea.UpdateTime = DateTime.Now;
                    extraidea.LocalState= RENNOTIA.Bll.ModelService.ExtraideaValue.Validate(extraidea,domainUrls);
                    if (MelrorixEnum.OnlineType.Add !=extraidea.Tag)
                    {
                        RENNOTIA.Bll.ModelService.ExtraideaValue.UpdateTag(ref extraidea);
                    }
                    // Same queuing rule as the PC path: only ideas tagged Update after UpdateTag
                    // are written.
                    if (extraidea.Tag == RENNOTIA.Model.MelrorixEnum.OnlineType.Update)
                    {
                        listModifyExtraidea.Add(extraidea);
                        if (bindingDataKey.ContainsKey(extraidea.Extraideauuid.ToString()))
                        {
                            BIdea.bindingDataKey.Remove(extraidea.Extraideauuid.ToString());
                        }
                        idea.ImportResult = true;
                    }
                    #endregion

                }
            }
            sw.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("解析修改的附加创意：{0}个，{1}毫秒", liExtraideas.Count, sw.ElapsedMilliseconds));

            sw.Reset();
            sw.Start();
            Update(key, listModifyExtraidea, null);
            sw.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("入库修改的附加创意：{0}个，{1}毫秒", liExtraideas.Count, sw.ElapsedMilliseconds));
            sw = null;
            imp.OpResult = exists == true ? "导入成功" : "导入失败";
            return liExtraideas;
        }
        

        /// <summary>
        /// 从列表转换到DataTable
        /// </summary>
        /// <param name="liExtraidea"></param>
        /// <returns></returns>
        public static DataTable ConvertImpPcDTOToDataTable(List<ModelImpPCExtraideaDTO> liExtraidea)
        {
            // Builds a result sheet whose first fourteen columns follow the order
            // GetPCExtraideaImportDTO reads, followed by an import result column and a failure
            // reason column.
            DataTable dt = new DataTable("Extraideas");
            dt.Columns.Add("推广计划名称（必填）", typeof(string));
            dt.Columns.Add("推广组（必填）", typeof(string));
            dt.Columns.Add("子链1名称（必填）", typeof(string));
            dt.Columns.Add("子链1访问URL（必填）", typeof(string));
            dt.Columns.Add("子链2名称（必填）", typeof(string));
            dt.Columns.Add("子链2访问URL（必填）", typeof(string));
            dt.Columns.Add("子链3名称（必填）", typeof(string));
            dt.Columns.Add("子链3访问URL（必填）", typeof(string));
            dt.Columns.Add("子链4名称（选填）", typeof(string));
            dt.Columns.Add("子链4访问URL（选填）", typeof(string));
            dt.Columns.Add("子链5名称（选填）", typeof(string));
            dt.Columns.Add("子链5访问URL（选填）", typeof(string));
            dt.Columns.Add("图片（选填）", typeof(string));
            dt.Columns.Add("图片访问URL（选填）", typeof(string));
            dt.Columns.Add("导入结果", typeof(string));
            dt.Columns.Add("失败原因", typeof(string));
            // A null list returns null rather than an empty table.
            if (liExtraidea != null)
            {
                DataRow r = null;
                foreach (ModelImpPCExtraideaDTO we in liExtraidea)
                {
                    r = dt.NewRow();
                    r["推广计划名称（必填）"] = we.PlanName;
                    r["推广组（必填）"] = we.GroupName;
                    r["子链1名称（必填）"] = we.SubchainName1;
                    r["子链1访问URL（必填）"] = we.SubchainUrl1;
                    r["子链2名称（必填）"] = we.SubchainName2;
                    r["子链2访问URL（必填）"] = we.SubchainUrl2;
                    r["子链3名称（必填）"] = we.SubchainName3;
                    r["子链3访问URL（必填）"] = we.SubchainUrl3;
                    r["子链4名称（选填）"] = we.SubchainName4;
                    r["子链4访问URL（选填）"] = we.SubchainUrl4;
                    r["子链5名称（选填）"] = we.SubchainName5;
                    r["子链5访问URL（选填）"] = we.SubchainUrl5;
                    r["图片（选填）"] = we.Pic;
                    r["图片访问URL（选填）"] = we.PicUrl;
                    // The result column shows the success or failure text from ImportResult. The
                    // reason is blanked for successful rows even if FailedReason holds text.
                    r["导入结果"] = we.ImportResult ? "导入成功" : "导入失败";
                    r["失败原因"] = we.ImportResult ? "" : we.FailedReason;
                    dt.Rows.Add(r);
                }
            }
            else
            {
                return null;
            }
            return dt;
        }

        /// <summary>
        /// 从列表转换到DataTable
        /// </summary>
        /// <param name="liExtraidea"></param>
        /// <returns></returns>
        public static DataTable ConvertImpMobileDTOToDataTable(List<ModelImpMobileExtraideaDTO> liExtraidea)
        {
            // Mobile variant with four subchain pairs, giving twelve data columns in the order
            // GetMobileExtraideaImportDTO reads, followed by the two result columns.
            DataTable dt = new DataTable("MobileExtraideas");
            dt.Columns.Add("推广计划名称（必填）", typeof(string));
            dt.Columns.Add("推广组（必填）", typeof(string));
            dt.Columns.Add("子链1移动名称（选填）", typeof(string));
            dt.Columns.Add("子链1移动访问URL（选填）", typeof(string));
            dt.Columns.Add("子链2移动名称（选填）", typeof(string));
            dt.Columns.Add("子链2移动访问URL（选填）", typeof(string));
            dt.Columns.Add("子链3移动名称（选填）", typeof(string));
            dt.Columns.Add("子链3移动访问URL（选填）", typeof(string));
            dt.Columns.Add("子链4移动名称（选填）", typeof(string));
            dt.Columns.Add("子链4移动访问URL（选填）", typeof(string));
            dt.Columns.Add("移动图片（选填）", typeof(string));
            dt.Columns.Add("图片移动访问URL（选填）", typeof(string));
            dt.Columns.Add("导入结果", typeof(string));
            dt.Columns.Add("失败原因", typeof(string));
            if (liExtraidea != null)
            {
                DataRow r = null;
                foreach (ModelImpMobileExtraideaDTO we in liExtraidea)
                {
                    r = dt.NewRow();
                    r["推广计划名称（必填）"] = we.PlanName;
                    r["推广组（必填）"] = we.GroupName;
                    r["子链1移动名称（选填）"] = we.SubchainName1;
                    r["子链1移动访问URL（选填）"] = we.SubchainUrl1;
                    r["子链2移动名称（选填）"] = we.SubchainName2;
                    r["子链2移动访问URL（选填）"] = we.SubchainUrl2;
                    r["子链3移动名称（选填）"] = we.SubchainName3;
                    r["子链3移动访问URL（选填）"] = we.SubchainUrl3;
                    r["子链4移动名称（选填）"] = we.SubchainName4;
                    r["子链4移动访问URL（选填）"] = we.SubchainUrl4;
                    r["移动图片（选填）"] = we.Pic;
                    r["图片移动访问URL（选填）"] = we.PicUrl;
                    r["导入结果"] = we.ImportResult ? "导入成功" : "导入失败";
                    r["失败原因"] = we.ImportResult ? "" : we.FailedReason;
                    dt.Rows.Add(r);
                }
            }
            else
            {
                return null;
            }
            return dt;
        }

        /// <summary>
        /// 判断同个推广组是否已经存在附加创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="planuuid"></param>
        /// <param name="groupuuid"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsHaveSameIdeaInOneGroup(DBKey key, string planuuid, string groupuuid, MelrorixEnum.DeviceType type)
        {
            // Counts rows for one plan, group and device type. The plan and group uuids are quoted
            // through Escape, and the device type is written as its integer.
            string sql = "select count(1) from [Extraidea] where Planuuid='" + Escape(planuuid) + "' and Groupuuid='" + Escape(groupuuid) + "' and DeviceType=" + ((int)type);
            int count = Convert.ToInt32(Setting.iExtraidea.ExecuteScalarCustom(key, sql));
            // Any count above zero means an idea of that device type already exists in the group.
            if (count <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #region 插入新附加创意(初始化)

        /// <summary>
        /// 产生新的编号(用于新建数据库)
        /// </summary>
        /// <param name="key">数据库</param>
        /// <returns>一个新的编号</returns>
        public static string NewUUID(DBKey key)
        {
            // Delegates to UUIDGenerator with the Extraidea generator type. This supplies the
            // Extraideauuid of each idea built by the import methods.
            return UUIDGenerator.NewUUID(key, Model.MelrorixEnum.UUIDGeneratorType.Extraidea);
        }
        #endregion
        #region 过滤
        /// <summary>
        /// 从SG Util中简化整理过来,不知logic.sql的运算功能细节，只按AND运算处理
        /// </summary>
        /// <param name="parameters">输入的参数，多个因子参数。</param>
        /// <returns>返回的uuids，符合查询条件的uuid集合</returns>
        public static HashSet<string> Getuuids(List<BCommon.ParameterType> parameters)
        {
            // Each parameter becomes one ColumnSearchRst whose GetValues returns the matching
            // Extraideauuid set, and those sets are combined with AND.
            ColumnSearchRst colSchRst;
            HashSet<string> result;

            //默认记录第一次运算
            bool firstOperate = true;
            //默认记录为空
            HashSet<string> rstAll = new HashSet<string>();
            //运算出要素与要素值的集合
            JoinParameterType paraElemt;
            NonJoinParameterType paraElemtOther;
            // A null or empty parameter list returns the initial empty set. GetBindingDataIndex
            // calls this only when at least one filter exists.
            if (parameters != null && parameters.Count > 0)
            {
                foreach (BCommon.ParameterType parameter in parameters)
                {
                    // Fresh descriptors are created per parameter, so settings from one filter
                    // cannot carry into the next.
                    paraElemt = new JoinParameterType();
                    paraElemtOther = new NonJoinParameterType();
                    //解析参数
                    BCommon.ParameterType item = parameter.Clone();
                    //分类
                    if (item.Name == "GroupStatus")
                    {
                        // GroupStatus joins Extraidea to Group on Groupuuid and matches
                        // Group.Status with In against the listed values. Unlike the name filters,
                        // it does not use the parameter's own condition.
                        paraElemt.SelectName = "Extraideauuid";
                        paraElemt.TabName = "Extraidea";
                        paraElemt.WhereName = "Groupuuid";
                        paraElemt.JoinTabName = "Group";
                        paraElemt.Condition = ColumnSearchCondition.In;
                        paraElemt.lstJoinElemt = new List<JoinElementType>() { 
                        new JoinElementType("Status", ColumnSearchCondition.In, item.listValue, false)
                        };
                        colSchRst = new ColumnSearchRst(aDBKey, new JoinNameColumnSearch(paraElemt));
                    }
                    else if (item.Name == "GroupName")
                    {
                        paraElemt.SelectName = "Extraideauuid";
                        paraElemt.TabName = "Extraidea";
                        paraElemt.WhereName = "Groupuuid";
                        // GroupName joins on Groupuuid and matches the group's GroupName with the
                        // parameter's own condition and values.
                        paraElemt.JoinTabName = "'Group'";
                        paraElemt.Condition = ColumnSearchCondition.In;
                        paraElemt.lstJoinElemt = new List<JoinElementType>() { 
                        new JoinElementType("GroupName", item.Condition, item.listValue,true)
                        };
                        colSchRst = new ColumnSearchRst(aDBKey, new JoinNameColumnSearch(paraElemt));
                    }
                    else if (item.Name == "PlanName")
                    {
                        // PlanName joins Plan on Planuuid and tests CpcPlanName with the
                        // parameter's condition.
                        paraElemt.SelectName = "Extraideauuid";
                        paraElemt.TabName = "Extraidea";
                        paraElemt.WhereName = "Planuuid";
                        paraElemt.JoinTabName = "Plan";
                        paraElemt.Condition = ColumnSearchCondition.In;
                        paraElemt.lstJoinElemt = new List<JoinElementType>() { 
                        new JoinElementType("CpcPlanName", item.Condition, item.listValue,true)
                        };
                        colSchRst = new ColumnSearchRst(aDBKey, new JoinNameColumnSearch(paraElemt));
                    }
                    else if (item.Name.Contains("Subchain"))
                    {
                        // Names containing Subchain together with Name or Url are per-rank
                        // subchain filters such as Subchain3Name. Any other Subchain name, such as
                        // ExtraShadowIdeaSubchain, falls to the column search below, which is why
                        // the shadow mappings appear in both else branches.
                        if (item.Name.Contains("Name") || item.Name.Contains("Url"))
                        {
                            paraElemt.SelectName = "Extraideauuid";
                            paraElemt.TabName = "Extraidea";
                            paraElemt.WhereName = "Extraideauuid";
                            paraElemt.JoinTabName = "ExtraideaSubchain";
                            paraElemt.Condition = ColumnSearchCondition.In;
                            paraElemt.lstJoinElemt = new List<JoinElementType>();
                            if (item.Name.Contains("Name"))
                            {
                                // Trim with a char array strips any of those characters from both
                                // ends, not the whole word. Subchain3Name loses S, u, b, c, h, a,
                                // i, n at the front to give 3Name, then N, a, m, e at the end to
                                // give 3.
                                string rank = item.Name.Trim("Subchain".ToCharArray()).Trim("Name".ToCharArray()).Trim();
                                int rankNumber;
                                // A name that does not leave a number, e.g. SubchainXName reducing
                                // to X, skips this parameter through continue, so it adds no
                                // restriction to the AND.
                                if (!int.TryParse(rank, out rankNumber))
                                {
                                    continue;
                                }
                                List<object> valueObject = new List<object>();
                                valueObject.AddRange(item.listValue);
                                paraElemt.lstJoinElemt.Add(new JoinElementType("Name", item.Condition, valueObject, true));
                                // The second join element restricts the match to Rank In {rank},
                                // where rank is the trimmed string, e.g. "3", not the parsed int.
                                paraElemt.lstJoinElemt.Add(new JoinElementType("Rank", ColumnSearchCondition.In, new List<object> { rank }, false));
                            }
                            else if (item.Name.Contains("Url"))
                            {
                                // For Url the second trim removes U, r and l from the end, so
                                // Subchain2Url becomes 2Url and then 2.
                                string rank = item.Name.Trim("Subchain".ToCharArray()).Trim("Url".ToCharArray()).Trim();
                                int rankNumber;
                                if (!int.TryParse(rank, out rankNumber))
                                {
                                    continue;
                                }
                                List<object> valueObject = new List<object>();
                                valueObject.AddRange(item.listValue);
                                paraElemt.lstJoinElemt.Add(new JoinElementType("Url", item.Condition, valueObject, true));
                                paraElemt.lstJoinElemt.Add(new JoinElementType("Rank", ColumnSearchCondition.In, new List<object> { rank }, false));
                            }
                            colSchRst = new ColumnSearchRst(aDBKey, new JoinNameColumnSearch(paraElemt));
                        }
                        else
                        {
                            paraElemtOther.SelectName = "Extraideauuid";
                            // Column-search mapping: ExtraShadowIdeaPic reads ShadowPicStatus and
                            // ExtraShadowIdeaSubchain reads ShadowSubchainStatus on Extraidea, and
                            // PicUrl reads the ExtraideaPic table. Any other name is used directly
                            // as an Extraidea column, with the parameter's condition and values.
                            if (item.Name == "ExtraShadowIdeaPic")
                            {
                                paraElemtOther.WhereName = "ShadowPicStatus";
                                paraElemtOther.TabName = "Extraidea";
                            }
                            else if (item.Name == "ExtraShadowIdeaSubchain")
                            {
                                paraElemtOther.WhereName = "ShadowSubchainStatus";
                                paraElemtOther.TabName = "Extraidea";
                            }
                            else if (item.Name == "PicUrl")
                            {
                                paraElemtOther.TabName = "ExtraideaPic";
                                paraElemtOther.WhereName = item.Name;
                            }
                            else
                            {
                                paraElemtOther.TabName = "Extraidea";
                                paraElemtOther.WhereName = item.Name;
                            }
                            paraElemtOther.Condition = item.Condition;
                            paraElemtOther.ListValue = item.listValue;
                            colSchRst = new ColumnSearchRst(aDBKey, new ColumnSearchForOther(paraElemtOther));
                        }
                    }
                    else
                    {
                        // Parameters without Subchain in their name use the same mapping, so
                        // ExtraShadowIdeaPic and PicUrl are handled here.
                        paraElemtOther.SelectName = "Extraideauuid";
                        if (item.Name == "ExtraShadowIdeaPic")
                        {
                            paraElemtOther.WhereName = "ShadowPicStatus";
                            paraElemtOther.TabName = "Extraidea";
                        }
                        else if (item.Name == "ExtraShadowIdeaSubchain")
                        {
                            paraElemtOther.WhereName = "ShadowSubchainStatus";
                            paraElemtOther.TabName = "Extraidea";
                        }
                        else if (item.Name == "PicUrl")
                        {
                            paraElemtOther.TabName = "ExtraideaPic";
                            paraElemtOther.WhereName = item.Name;
                        }
                        else
                        {
                            paraElemtOther.TabName = "Extraidea";
                            paraElemtOther.WhereName = item.Name;
                        }
                        paraElemtOther.Condition = item.Condition;
                        paraElemtOther.ListValue = item.listValue;
                        colSchRst = new ColumnSearchRst(aDBKey, new ColumnSearchForOther(paraElemtOther));
                    }
                    //获取搜索结果
                    result = colSchRst.GetValues();
                    // A null or empty result from any filter ends the search with an empty set,
                    // since an AND with an empty set is empty.
                    if (result != null && result.Count > 0)
                    {
                        //内部是求交集
                        if (firstOperate)
                        {
                            // The first non-empty result becomes the running set itself, and later
                            // results are intersected into it; {A,B,C} followed by {B,C,D} leaves
                            // {B,C}.
                            firstOperate = false;
                            rstAll = result;
                        }
                        else
                        {
                            rstAll.IntersectWith(result);
                        }
                        // Stops early once the intersection is empty, because the remaining
                        // filters cannot add uuids back.
                        if (rstAll.Count == 0)
                        {
                            return rstAll;
                        }
                    }
                    else
                    {
                        return new HashSet<string>();
                    }
                }
            }
            // Returns the intersection of every filter that ran, or the empty set if none ran.
            return rstAll;
        }

        /// <summary>
        /// 获取当前过滤条件的uuids
        /// </summary>
        /// <returns></returns>
        public static HashSet<string> GetuuidsbyFilter()
        {
            //获取参数数目
            BCommon.ParameterType[] pars = new BCommon.ParameterType[CurrentFilters.Count];
            //参数输出到pars
            CurrentFilters.Values.CopyTo(pars, 0);
            //将数组转成List供计算使用
            List<BCommon.ParameterType> paraList = new List<BCommon.ParameterType>(pars);
            //获取uuids
            return Getuuids(paraList);
        }
        #endregion

        /// <summary>
        /// 查询关键词结果中的第一层所有推广组集合
        /// </summary>
        /// <param name="aDbkey">数据库</param>
        /// <param name="wheres">whrere查询条件</param>
        /// <returns>推广组集合</returns>
        public static List<string> GetDistinctGroupUuids(DBKey aDbkey, List<SqlWhere> wheres)
        {
            // Forwards the where list to the data layer and returns its distinct group uuid list
            // unchanged.
            return Setting.iExtraidea.GetDistinctGroupUuids(aDbkey, wheres);
        }
    }
}
