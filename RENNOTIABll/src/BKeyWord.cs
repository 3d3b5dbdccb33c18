/*
 * Reads and writes the keyword table, with every member static. Most lookups build SqlWhere
 * conditions, each a column, a SearchSign and a value joined by a ConnectionSign, and hand them to
 * Setting.iKeyWord; the rest send raw SQL text. A view workflow shares state across calls:
 * AddFilters collects filters, GetBindingDataIndex records the DBKey and fills keywordIndexList,
 * intersecting it with the uuids Getuuids finds, and the price lookups read bindingDataKey before
 * querying. Edits keep a backup of each editable field and a column tag marking it Changed or
 * UnChanged against that backup, and the row Tag (Add, Update, Delete or Default) is derived from
 * those tags. The Excel import and modify paths validate each row against plans, groups, negative
 * words and repeat tags, then write the accepted rows in one batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Interface = RENNOTIA.Interface;
using Model = RENNOTIA.Model;
using DalInterface = RENNOTIA.DalInterface;
using MelrorixIdea = RENNOTIA.API.Melrorix;
using CommonConvert = RENNOTIA.Common.MyConvert;
using log4net;
using RENNOTIA.Model;
using RENNOTIA.Common;
using System.Data;
using System.Diagnostics;
using Melrorix.Language;
using RENNOTIA.Log;

namespace RENNOTIA.Bll
{
    /// <summary>
    /// Static facade over the keyword table; every member is static, so the filter set, index list
    /// and row cache below are shared by all callers in the process.
    /// </summary>
    public class BKeyWord
    {
        /// <summary>
        /// Set by GetBindingDataIndex and used afterwards by Getuuids when it builds column
        /// searches, so filtering depends on GetBindingDataIndex having run first with the right
        /// database key.
        /// </summary>
        private static DBKey aDBKey;

        /// <summary>
        /// Ordered keyword uuids for the current view. GetBindingDataIndex either fills it in place
        /// or replaces it outright, so never keep a reference to it across a call.
        /// </summary>
        public static List<string> keywordIndexList = new List<string>();
        /// <summary>
        /// Cache of bound rows keyed by keyword uuid. The price lookups read from here first and go
        /// to the database only for uuids that are missing.
        /// </summary>
        public static Dictionary<string, DataRow> bindingDataKey = new Dictionary<string, DataRow>();

        /// <summary>
        /// Backing field for FilterEnabled. GetBindingDataIndex decides whether to filter from
        /// CurrentFilters.Count, not from this flag.
        /// </summary>
        private static bool filterEnabled = false;
        /// <summary>
        /// Reading and writing only touch the backing field. Setting it does not add, remove or
        /// apply any filter.
        /// </summary>
        public static bool FilterEnabled
        {
            get { return filterEnabled; }
            set { filterEnabled = value; }
        }

        /// <summary>
        /// Active filters keyed by name. Only entries that have at least one value are stored; see
        /// AddFilters.
        /// </summary>
        private static Dictionary<string, BCommon.ParameterType> currentFilters = new Dictionary<string, BCommon.ParameterType>();
        /// <summary>
        /// Hands out the live dictionary rather than a copy. Entries added or removed through it
        /// are seen directly by GetuuidsbyFilters, without passing through the non-empty check in
        /// AddFilters.
        /// </summary>
        public static Dictionary<string, BCommon.ParameterType> CurrentFilters
        {
            get { return currentFilters; }
        }

        /// <summary>
        /// Lower-cased filter names that Getuuids searches as strings.
        /// </summary>
        private static HashSet<string> strTypeSet = new HashSet<string>() {"keyworduuid", "planuuid", "groupuuid", "cpc",
                                       "visiturl", "mobilevisiturl"};
        /// <summary>
        /// Lower-cased filter names that Getuuids parses as numbers and compares with Between,
        /// LessEqual or GreatEqual.
        /// </summary>
        private static HashSet<string> numberTypeSet = new HashSet<string>() { "price", "rcost", "rcpc", "rctr",
                                       "rclick", "rimpression"};

        /// <summary>
        /// Merges filters into currentFilters. A filter with a null value, a null list or an empty
        /// list removes an existing entry of the same name and is never added as a new one.
        /// </summary>
        public static void AddFilters(Dictionary<string, BCommon.ParameterType> filters)
        {
            // For example, with currentFilters holding price, passing {price: empty list, rcost:
            // [10]} removes price and adds rcost. Names not passed in keep their current entries.
            foreach (KeyValuePair<string, BCommon.ParameterType> kv in filters)
            {
                // A new name is stored only if it carries values, so a clearing filter for a name
                // that was never set is silently ignored.
                if (!currentFilters.ContainsKey(kv.Key))
                {
                    if (kv.Value != null && kv.Value.listValue != null && kv.Value.listValue.Count > 0)
                    {
                        currentFilters.Add(kv.Key, kv.Value);
                    }
                }
                else
                {
                    // The same non-empty test as above decides between replacing the stored filter
                    // object and deleting the entry.
                    if (kv.Value != null && kv.Value.listValue != null && kv.Value.listValue.Count > 0)
                    {
                        currentFilters[kv.Key] = kv.Value;
                    }
                    else
                    {
                        // Remove is reached only for names already present, so it always removes
                        // exactly one entry.
                        currentFilters.Remove(kv.Key);
                    }
                }
            }
        }

        /// <summary>
        /// 获取查询获得的关键词Index集合
        /// </summary>
        /// <param name="sql">sql脚本</param>
        public static void GetBindingDataIndex(DBKey key, string sql)
        {
            // Begin and end markers bracket the rebuild, so the gap between them in the debug log
            // shows the time of the filter searches plus the index query.
            MyLog.Bll.Print.Debug("Begin GetBindingDataIndex KeyWord");

            // Stored before any query runs, because GetuuidsbyFilters, called a few lines below,
            // searches through this key and must hit the same database as the index query.
            aDBKey = key;
            // The list is cleared rather than replaced on this path because the filtered branch
            // below adds to it in place.
            if (keywordIndexList != null && keywordIndexList.Count > 0)
            {
                keywordIndexList.Clear();
            }
            // The cached rows belong to the previous result, so the cache is emptied on every
            // rebuild. The price lookups then go to the database for every uuid until rows are
            // cached again.
            if (bindingDataKey != null && bindingDataKey.Count > 0)
            {
                bindingDataKey.Clear();
            }
            // With filters active, the query result is intersected with the filter uuids. The
            // order of listKeywordIndex is kept and only filtered ids survive. If either side is
            // empty, the list stays empty.
            if (CurrentFilters.Count > 0)
            {
                MyLog.Bll.Print.Debug("Begin select  KeyWord uuids");
                // The filter searches run before the main query. An empty set here leaves
                // keywordIndexList empty even when the query itself returns rows.
                HashSet<string> ids = GetuuidsbyFilters();
                MyLog.Bll.Print.Debug("End select  KeyWord uuids");

                // The caller's query text is passed through unchanged. The result is read as a
                // list of keyword uuids in query order, which the intersection below keeps.
                List<string> listKeywordIndex = Setting.iKeyWord.GetCustomQueryString(key, sql);

                // For example, a query giving [a, b, c] with filter ids {c, a} leaves
                // keywordIndexList as [a, c]. Lookups go through the HashSet, so each of the three
                // checks is constant time.
                if (listKeywordIndex.Count > 0 && ids.Count > 0)
                {
                    foreach (string id in listKeywordIndex)
                    {
                        if (ids.Contains(id))
                        {
                            keywordIndexList.Add(id);
                        }
                    }
                }
            }
            else
            {
                // Without filters the query result replaces the list object itself.
                keywordIndexList = Setting.iKeyWord.GetCustomQueryString(key, sql);
            }
            // This marker is logged on both branches. An exception from either query skips it, and
            // keywordIndexList may then already be cleared.
            MyLog.Bll.Print.Debug("End GetBindingDataIndex KeyWord");
        }

        /// <summary>
        /// 获取指定寄存器位置的DataTable对象
        /// </summary>
        /// <param name="indexs">要获取的寄存器位置数组</param>
        public static DataTable GetTableALL(DBKey key, List<SqlSort> sorts, string[] indexs)
        {
            // Selects full rows whose uuid is in the array, with one Contain condition. The
            // caller's sorts give the order.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = indexs;
            return Setting.iKeyWord.GetTableALL(key, new List<SqlWhere>() { whereIndex }, sorts, null, null);
        }

        /// <summary>
        /// Sends a single Contain condition on the caller's column and asks the data layer for
        /// counts grouped by Groupuuid. The result comes back as a string-keyed map of counts.
        /// </summary>
        public static Dictionary<string, int> GetCountGroupByColumnGroupuuid(DBKey key, EKeyWord colummn, string[] ids)
        {
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = colummn.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = ids;
            // Counts rows grouped by Groupuuid, with the filter placed on whichever column the
            // caller passes.
            return Setting.iKeyWord.GetCountGroupByColumn(key, EKeyWord.Groupuuid, new List<SqlWhere>() { whereIndex });
        }

        /// <summary>
        /// Builds the same Contain condition as GetCountGroupByColumnGroupuuid but hands it to
        /// GetCountGroupByColumn2 of the data layer.
        /// </summary>
        public static Dictionary<string, int> GetCountGroupByColumnGroupuuid2(DBKey key, EKeyWord colummn, string[] ids)
        {
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = colummn.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = ids;
            return Setting.iKeyWord.GetCountGroupByColumn2(key, EKeyWord.Groupuuid, new List<SqlWhere>() { whereIndex });
        }

        /// <summary>
        /// Returns 0 when the group has no keywords, because count(1) over no matching rows is 0
        /// and Convert.ToInt32 accepts the scalar.
        /// </summary>
        public static int GroupCountByGroupuuid(DBKey key, string Groupuuid)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();

            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.Groupuuid.ToString();
            whereIndex.Search = SearchSign.Equal;
            whereIndex.Value = Groupuuid;
            wheres.Add(whereIndex);
            // count(1) over keywords with the given group uuid.
            return Convert.ToInt32(Setting.iKeyWord.ExecuteScalar(key, "count(1)", wheres, null, null, null));

        }

        /// <summary>
        /// Narrows the count to keywords matching both the plan uuid and the group uuid. The second
        /// condition is joined with And.
        /// </summary>
        public static int GroupCountByGroupuuid(DBKey key, string planuuid, string Groupuuid)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();

            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.Planuuid.ToString();
            whereIndex.Search = SearchSign.Equal;
            whereIndex.Value = planuuid;
            wheres.Add(whereIndex);

            SqlWhere whereIndex2 = new SqlWhere();
            whereIndex2.ColumnName = EKeyWord.Groupuuid.ToString();
            whereIndex2.Search = SearchSign.Equal;
            whereIndex2.Value = Groupuuid;
            whereIndex2.Connection = ConnectionSign.And;
            wheres.Add(whereIndex2);

            return Convert.ToInt32(Setting.iKeyWord.ExecuteScalar(key, "count(1)", wheres, null, null, null));

        }

        /// <summary>
        /// 根据index获取Model对象
        /// </summary>
        /// <param name="index">Model对象的索引</param>
        public static MKeyWord GetModelByIndex(DBKey key, string index)
        {
            // Matches the uuid with Equal, not Contain, so exactly one value is compared.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Equal;
            whereIndex.Value = index;
            // Returns only the first match, and null when no keyword has this uuid.
            List<MKeyWord> list = Setting.iKeyWord.GetList(key, new List<SqlWhere>() { whereIndex }, null, null, null);
            if (list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// Passes the batch and callback straight to the data layer. ImportKeywordFromExcel calls
        /// this with a null callback.
        /// </summary>
        public static void Insert(DBKey key, List<MKeyWord> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            Setting.iKeyWord.Insert(key, list, InsertAsyncCallbackEvent);
        }

        /// <summary>
        /// 根据CpcPlanId删除关键字
        /// </summary>
        /// <param name="key">数据库key</param>
        /// <param name="cpcPlanIds">cpcplanId集合</param>
        /// <param name="DeleteAsyncCallbackEvnet">异步回调委托</param>
        public static void DeleteByCpcPlanId(DBKey key, string[] cpcPlanIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Deletes every keyword whose CpcPlanId is in the array. The ids travel as strings
            // inside the condition value.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = Model.EKeyWord.CpcPlanId.ToString();
            whereIndex.Search = Model.SearchSign.Contain;
            whereIndex.Value = cpcPlanIds;
            Setting.iKeyWord.Delete(key, new List<SqlWhere>() { whereIndex }, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// 根据planUuids删除关键字
        /// </summary>
        /// <param name="key">数据库key</param>
        /// <param name="planuuids">planuuid集合</param>
        /// <param name="DeleteAsyncCallbackEvnet">异步回调委托</param>
        public static void DeleteByCpcPlanuuid(DBKey key, string[] planuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Same shape as DeleteByCpcPlanId but matches the local Planuuid column, so it also
            // reaches keywords whose plan has no server id yet.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = Model.EKeyWord.Planuuid.ToString();
            whereIndex.Search = Model.SearchSign.Contain;
            whereIndex.Value = planuuids;
            Setting.iKeyWord.Delete(key, new List<SqlWhere>() { whereIndex }, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// 根据CpcGroupIds对象删除关键字
        /// </summary>
        /// <param name="key">数据库key</param>
        /// <param name="cpcGroupIds">cpcGroupIds集合</param>
        /// <param name="DeleteAsyncCallbackEvnet">异步回调委托</param>
        public static void DeleteByGroupIDS(DBKey key, string[] cpcGroupIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Deletes by the server GroupID column. Keywords still holding a GroupID that does not
            // match any listed id are kept.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.GroupID.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = cpcGroupIds;
            Setting.iKeyWord.Delete(key, new List<SqlWhere>() { whereIndex }, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// 根据Groupuuids对象删除关键字
        /// </summary>
        /// <param name="key">数据库key</param>
        /// <param name="groupuuids">groupuuids对象集合</param>
        /// <param name="DeleteAsyncCallbackEvnet">异步回调委托</param>
        public static void DeleteByGroupuuids(DBKey key, string[] groupuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Deletes by the local Groupuuid column, which new keywords get from their group at
            // creation in ImportKeywordFromExcel.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.Groupuuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = groupuuids;
            Setting.iKeyWord.Delete(key, new List<SqlWhere>() { whereIndex }, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// 删除所有关键字推广
        /// </summary>
        /// <param name="key">数据库key</param>
        /// <param name="DeleteAsyncCallbackEvnet">异步回调委托</param>
        public static void DeleteALL(DBKey key, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // A null where list deletes every keyword in the database.
            Setting.iKeyWord.Delete(key, null, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// 根据关键字返回关键字推广,查询条件Tag
        /// </summary>
        /// <param name="keywroduuids">关键词uuid集合</param>
        /// <returns>List<Model></returns>
        public static List<MKeyWord> GetListTagByKeywroduuids(DBKey key, List<String> keywroduuids)
        {
            // Starts as an empty list and is set to null only for a null argument. Any other list,
            // even an empty one, adds a Contain condition.
            List<SqlWhere> wheres = new List<SqlWhere>();
            if (keywroduuids == null)
            {
                // A null uuid list drops the filter entirely, so every keyword is grouped rather
                // than none.
                wheres = null;
            }
            else
            {
                SqlWhere where = new SqlWhere();
                where.ColumnName = EKeyWord.KeyWorduuid.ToString();
                where.Search = SearchSign.Contain;
                where.Value = keywroduuids.ToArray();
                wheres.Add(where);
            }
            // Grouping on both columns gives one row per distinct pair, so a keyword appearing
            // once yields one entry.
            SqlGroup group = new SqlGroup();
            group.ColumnName = new string[] { EKeyWord.Tag.ToString(), EKeyWord.KeyWorduuid.ToString() };
            // Grouped on Tag and uuid and selecting only Tag, which gives one row per keyword with
            // its tag.
            return Setting.iKeyWord.GetList(key, wheres, null, group, null, EKeyWord.Tag);
        }

        /// <summary>
        /// 根据关键字返回关键字推广,查询条件localstate
        /// </summary>
        /// <param name="keywroduuids">关键词uuid集合</param>
        /// <returns>List<Model></returns>
        public static List<MKeyWord> GetListLocalStateByKeywroduuids(DBKey key, List<String> keywroduuids)
        {
            // Same pattern as GetListTagByKeywroduuids. The list stays non-null whenever an uuid
            // list is supplied.
            List<SqlWhere> wheres = new List<SqlWhere>();
            if (keywroduuids == null)
            {
                // A null list queries all keywords. The LocalState != 0 condition below is then
                // skipped as well.
                wheres = null;
            }
            else
            {
                SqlWhere where = new SqlWhere();
                where.ColumnName = EKeyWord.KeyWorduuid.ToString();
                where.Search = SearchSign.Contain;
                where.Value = keywroduuids.ToArray();
                wheres.Add(where);

                // Joined with And, so only keywords that are in the list and also have a non-zero
                // LocalState are returned.
                SqlWhere where2 = new SqlWhere();
                where2.Connection = ConnectionSign.And;
                where2.ColumnName = EKeyWord.LocalState.ToString();
                where2.Search = SearchSign.UnEqual;
                // Skips keywords whose local state is 0 and keeps only those with some local state
                // set.
                where2.Value = 0;
                wheres.Add(where2);
            }
            // Grouping on LocalState and uuid gives one row per keyword, and only LocalState is
            // selected.
            SqlGroup group = new SqlGroup();
            group.ColumnName = new string[] { EKeyWord.LocalState.ToString(), EKeyWord.KeyWorduuid.ToString() };

            return Setting.iKeyWord.GetList(key, wheres, null, group, null, EKeyWord.LocalState);
        }

        /// <summary>
        /// 根据关键词ID返回判断是否独立出价
        /// </summary>
        /// <param name="keyworduuid">关键词uuid集合</param>
        /// <returns>是否存在独立出价的关键词</returns>
        public static bool GetIsPriceByKeyworduuid(DBKey key, List<string> keyworduuid)
        {
            // The uuid condition is optional, but the IsGroupPrice condition below is always
            // added, so the query always has at least one condition.
            List<SqlWhere> wheres = new List<SqlWhere>();
            if (keyworduuid != null)
            {
                SqlWhere where = new SqlWhere();
                where.ColumnName = Model.EKeyWord.KeyWorduuid.ToString();
                where.Search = Model.SearchSign.Contain;
                where.Value = keyworduuid.ToArray();
                wheres.Add(where);
            }
            // Counts keywords with IsGroupPrice false, that is, with their own bid. A null uuid
            // list counts across all keywords.
            SqlWhere where2 = new SqlWhere();
            // When keyworduuid is null this becomes the only condition in the list.
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = Model.EKeyWord.IsGroupPrice.ToString();
            where2.Search = SearchSign.Equal;
            where2.Value = false;
            wheres.Add(where2);

            // Connection is And even when this is the first condition; this relies on the query
            // builder ignoring the connection on the first condition.
            int count = Convert.ToInt32(Setting.iKeyWord.ExecuteScalar(key, "count(" + Model.EKeyWord.Groupuuid.ToString() + ")", wheres, null, null, null));
            // A single keyword with its own bid is enough for true. Counting Groupuuid rather than
            // rows skips keywords whose Groupuuid is null, as count over a column ignores nulls in
            // SQL.
            return (count > 0);
        }

        /// <summary>
        /// 根据关键词Id返回关键词信息
        /// </summary>
        /// <param name="key">数据库唯一Key</param>
        /// <param name="keywordids">关键词Id</param>
        /// <returns>关键词信息</returns>
        public static Dictionary<string, MKeyWord> GetKeywordByKeywordIds(DBKey key, string[] keywordids)
        {
            // The ids are server CpcIds, not local uuids, and the returned map is keyed by the
            // CpcId written as a decimal string.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where2 = new SqlWhere();
            where2.ColumnName = Model.EKeyWord.CpcId.ToString();
            where2.Search = Model.SearchSign.Contain;
            where2.Value = keywordids;
            wheres.Add(where2);
            List<MKeyWord> keywords = Setting.iKeyWord.GetList(key, wheres, null, null, null);
            // Keys are CpcId.ToString(), so a caller must look up with the same decimal form; for
            // example id 123 is found under "123".
            Dictionary<string, MKeyWord> DicUrl = new Dictionary<string, MKeyWord>();
            foreach (MKeyWord keyword in keywords)
            {
                // Keywords with CpcId 0 are skipped. A duplicate non-zero CpcId would make Add
                // throw.
                if (keyword.CpcId != 0)
                {
                    DicUrl.Add(keyword.CpcId.ToString(), keyword);
                }
            }
            return DicUrl;
        }

        /// <summary>
        /// 根据关键词Id返回关键词信息
        /// </summary>
        /// <param name="key">数据库唯一Key</param>
        /// <param name="keyworduuid">关键词Id</param>
        /// <returns>关键词信息</returns>
        public static MKeyWord GetKeywordByKeyworduuid(DBKey key, string keyworduuid)
        {
            // Uses Equal on the uuid. Only the first row of the result is used.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where2 = new SqlWhere();
            where2.ColumnName = Model.EKeyWord.KeyWorduuid.ToString();
            where2.Search = Model.SearchSign.Equal;
            where2.Value = keyworduuid;
            wheres.Add(where2);
            List<MKeyWord> keywords = Setting.iKeyWord.GetList(key, wheres, null, null, null);
            if (keywords.Count > 0)
            {
                return keywords[0];
            }
            return null;
        }

        /// <summary>
        /// 根据CPC推广Index对象集合返回访问URL
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="indexs">CPC推广Index对象集合</param>
        /// <returns> 返回URL集合</returns>
        public static List<MKeyWord> GetListVisitUrlByIndex(DBKey key, string[] indexs)
        {
            // Loads complete rows for the uuids, since no column list is passed.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = Model.EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = Model.SearchSign.Contain;
            whereIndex.Value = indexs;

            return Setting.iKeyWord.GetList(key, new List<SqlWhere>() { whereIndex }, null, null, null);
        }

        /// <summary>
        /// 根据CPC推广Index对象集合查询新增的CPC推广
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="indexs">CPC推广Index对象集合</param>
        public static List<MKeyWord> GetListCpcByIndex(DBKey key, string[] indexs)
        {
            // The uuid list and the Tag condition are joined with And, so only selected keywords
            // whose Tag equals 1 come back.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = indexs;

            SqlWhere whereIndex2 = new SqlWhere();
            whereIndex2.Connection = ConnectionSign.And;
            whereIndex2.ColumnName = EKeyWord.Tag.ToString();
            whereIndex2.Search = SearchSign.Equal;
            // Tag 1 selects keywords added locally.
            whereIndex2.Value = 1;

            return Setting.iKeyWord.GetList(key, new List<SqlWhere>() { whereIndex, whereIndex2 }, null, null, null);
        }

        /// <summary>
        /// 根据CPC推广是否暂停查询CPC推广
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="indexs">CPC推广Index对象集合</param>
        /// <param name="pause">CPC推广是否暂停</param>
        /// <returns> 返回CPC推广集合</returns>
        public static List<MKeyWord> GetListPauseByIndex(DBKey key, string[] indexs, bool pause)
        {
            // The condition is UnEqual, so the flag selects the opposite state: pause=true builds
            // Pause <> 1 and returns the selected keywords that are not paused, pause=false
            // returns the paused ones.
            List<SqlWhere> wheres = new List<SqlWhere>();

            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = indexs;
            wheres.Add(whereIndex);

            SqlWhere where = new SqlWhere();
            where.Connection = ConnectionSign.And;
            where.ColumnName = Model.EKeyWord.Pause.ToString();
            where.Search = Model.SearchSign.UnEqual;
            where.Value = pause ? 1 : 0;
            wheres.Add(where);

            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        /// <summary>
        /// 根据CPC推广匹配方式查询CPC推广
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="indexs">CPC推广Index对象集合</param>
        /// <param name="matchtype">CPC推广匹配方式</param>
        /// <returns> 返回CPC推广集合</returns>
        public static List<MKeyWord> GetListMatchTypeByIndex(DBKey key, string[] indexs, MelrorixEnum.MatchType matchtype)
        {
            // UnEqual returns the selected keywords whose MatchType differs from matchtype, that
            // is, those a change to matchtype would alter. The enum value is passed as the
            // condition value directly.
            List<SqlWhere> wheres = new List<SqlWhere>();

            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = indexs;
            wheres.Add(whereIndex);

            SqlWhere where = new SqlWhere();
            where.Connection = ConnectionSign.And;
            where.ColumnName = Model.EKeyWord.MatchType.ToString();
            where.Search = Model.SearchSign.UnEqual;
            where.Value = matchtype;
            wheres.Add(where);

            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        /// <summary>
        /// 根据是否使用组出价查询CPC推广
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="indexs">CPC推广Index对象集合</param>
        /// <returns> 返回CPC推广集合</returns>
        public static List<MKeyWord> GetListIsGroupPriceByIndex(DBKey key, string[] indexs, bool isGroupPrice)
        {
            // As in GetListPauseByIndex, the flag is written as 1 or 0 and compared with UnEqual,
            // so isGroupPrice=true returns the selected keywords not using the group price.
            List<SqlWhere> wheres = new List<SqlWhere>();

            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = indexs;
            wheres.Add(whereIndex);

            SqlWhere where = new SqlWhere();
            where.Connection = ConnectionSign.And;
            where.ColumnName = Model.EKeyWord.IsGroupPrice.ToString();
            where.Search = Model.SearchSign.UnEqual;
            where.Value = isGroupPrice ? 1 : 0;
            wheres.Add(where);

            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        /// <summary>
        /// 根据Index寄存器位置查询以选中行对应的关键词
        /// </summary>
        /// <param name="key">数据库唯一Key</param>
        /// <param name="indexs">用于查询的Index集合</param>
        /// <returns>关键词搜索集合</returns>
        public static List<MKeyWord> GetListPriceByIndex(DBKey key, string[] indexs)
        {
            // Rows found in bindingDataKey are rebuilt from the cache. The rest are fetched in one
            // query that reads only the price-related columns. Cached rows come first in the
            // result, so input order is not preserved.
            List<string> needSearchIndex = new List<string>();
            // Cached rows are rebuilt first while walking indexs, and the uncached ones are
            // appended after the query.
            List<MKeyWord> returnList = new List<MKeyWord>();

            foreach (string index in indexs)
            {
                if (bindingDataKey.ContainsKey(index))
                {
                    DataRow row = bindingDataKey[index];
                    // Only the six price-related fields are copied from the cached row. Every
                    // other property of key_row keeps the value the MKeyWord constructor gives it.
                    MKeyWord key_row = new MKeyWord();
                    key_row.KeyWorduuid = row[EKeyWord.KeyWorduuid.ToString()].ToString();
                    // LocalState is read through MyConvert.ToShort and then cast to the ErrorCode
                    // enum.
                    key_row.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToShort(row[EKeyWord.LocalState.ToString()]);
                    key_row.Price = MyConvert.ToDouble(row[EKeyWord.Price.ToString()]);
                    key_row.PriceBackup = MyConvert.ToDouble(row[EKeyWord.PriceBackup.ToString()]);
                    // The group-price flag and its backup go through MyConvert.ToBool.
                    key_row.IsGroupPrice = MyConvert.ToBool(row[EKeyWord.IsGroupPrice.ToString()]);
                    key_row.IsGroupPriceBackup = MyConvert.ToBool(row[EKeyWord.IsGroupPriceBackup.ToString()]);
                    returnList.Add(key_row);
                }
                else
                {
                    // An uuid missing from the cache is queued once per occurrence, so a repeated
                    // uuid in indexs appears twice in the IN list.
                    needSearchIndex.Add(index);
                }
            }

            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            // When every index is cached this still issues a query with an empty IN list.
            whereIndex.Value = needSearchIndex.ToArray();
            // The explicit column list asks for the same six fields the cache path fills, so both
            // parts of the result carry the same data.
            returnList.AddRange(Setting.iKeyWord.GetList(key, new List<SqlWhere>() { whereIndex }, null, null, null,
                EKeyWord.KeyWorduuid, EKeyWord.LocalState, EKeyWord.Price, EKeyWord.PriceBackup, EKeyWord.IsGroupPrice, EKeyWord.IsGroupPriceBackup));

            return returnList;
        }

        /// <summary>
        /// 只返回DataRow集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="indexs"></param>
        /// <returns></returns>
        public static List<DataRow> GetListPriceDataRowByIndex(DBKey key, string[] indexs)
        {
            // Unlike GetListPriceByIndex, cached rows are returned as the stored DataRow objects
            // themselves, not as models. Cached rows again come first.
            List<DataRow> returnList = new List<DataRow>();
            List<string> needSearchIndex = new List<string>();
            foreach (string index in indexs)
            {
                if (bindingDataKey.ContainsKey(index))
                {
                    // The cached DataRow is returned by reference, so a caller changing it also
                    // changes bindingDataKey.
                    returnList.Add(bindingDataKey[index]);
                }
                else
                {
                    needSearchIndex.Add(index);
                }
            }

            // Uncached uuids are fetched in chunks of 50000 to keep each IN clause bounded. For
            // example, 120000 ids give three queries of 50000, 50000 and 20000.
            List<List<string>> lists = MyTools.splitStringList(needSearchIndex, 50000);

            // No column list is passed to GetTable, so fetched rows carry whatever columns the
            // data layer returns by default.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            // When every uuid is cached, the split of an empty list decides how many queries run.
            foreach (List<string> list in lists)
            {
                // One SqlWhere is reused for every chunk, and only its Value changes between
                // queries.
                whereIndex.Value = list;
                DataTable dt = Setting.iKeyWord.GetTable(key, new List<SqlWhere>() { whereIndex }, null, null, null);
                // A null table or null Rows for a chunk is skipped, so that chunk adds no rows
                // instead of failing.
                if (dt != null && dt.Rows != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        returnList.Add(row);
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// 根据Index寄存器位置查询要删除的关键词
        /// </summary>
        /// <param name="key">数据库唯一Key</param>
        /// <param name="indexs">用于查询的Index集合</param>
        /// <returns>关键词搜索集合</returns>
        public static List<MKeyWord> GetListDeleteByIndex(DBKey key, string[] indexs)
        {
            // Loads complete rows for the selected uuids with a single Contain condition.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = indexs;

            return Setting.iKeyWord.GetList(key, new List<SqlWhere>() { whereIndex }, null, null, null);
        }

        /// <summary>
        /// 根据Index寄存器位置查询要撤销新增的关键词
        /// </summary>
        /// <param name="key">数据库唯一Key</param>
        /// <param name="indexs">用于查询的Index集合</param>
        /// <returns>关键词搜索集合</returns>
        public static List<string> GetListRestoreByIndexAdd(DBKey key, string[] indexs)
        {
            // Keeps the selected keywords whose Tag equals 1 and reads only their uuids.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = indexs;
            wheres.Add(whereIndex);

            SqlWhere where = new SqlWhere();
            where.Connection = ConnectionSign.And;
            where.ColumnName = Model.EKeyWord.Tag.ToString();
            where.Search = Model.SearchSign.Equal;
            where.Value = 1;
            wheres.Add(where);

            // Only KeyWorduuid is requested, because the method returns nothing else.
            List<MKeyWord> list = Setting.iKeyWord.GetList(key, wheres, null, null, null, EKeyWord.KeyWorduuid);
            List<string> indexList = new List<string>();
            foreach (MKeyWord model in list)
            {
                indexList.Add(model.KeyWorduuid);
            }
            return indexList;
        }

        /// <summary>
        /// 根据Index寄存器位置查询要撤销修改的关键词
        /// </summary>
        /// <param name="key">数据库唯一Key</param>
        /// <param name="indexs">用于查询的Index集合</param>
        /// <returns>关键词搜索集合</returns>
        public static List<string> GetListRestoreByIndexUpdate(DBKey key, string[] indexs)
        {
            // Keeps the selected keywords whose Tag is neither 0 nor 1. All three conditions are
            // joined with And.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = indexs;
            wheres.Add(whereIndex);

            SqlWhere where = new SqlWhere();
            where.Connection = ConnectionSign.And;
            where.ColumnName = Model.EKeyWord.Tag.ToString();
            where.Search = Model.SearchSign.UnEqual;
            where.Value = 0;
            wheres.Add(where);

            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = Model.EKeyWord.Tag.ToString();
            where2.Search = Model.SearchSign.UnEqual;
            where2.Value = 1;
            wheres.Add(where2);

            // As in GetListRestoreByIndexAdd, only the uuid column is read and copied into a plain
            // string list.
            List<MKeyWord> list = Setting.iKeyWord.GetList(key, wheres, null, null, null, EKeyWord.KeyWorduuid);
            List<string> indexList = new List<string>();
            foreach (MKeyWord model in list)
            {
                indexList.Add(model.KeyWorduuid);
            }
            return indexList;
        }

        /// <summary>
        /// 根据关键词ID删除关键词
        /// </summary>
        /// <param name="key">数据库唯一Key</param>
        /// <param name="keywordUuids">关键词对象集合</param>
        /// <param name="DeleteAsyncCallbackEvnet">异步回调委托</param>
        public static void DeleteById(DBKey key, string[] keywordUuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Deletes every keyword whose uuid is in the array. The callback is handed to the data
            // layer unchanged.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = keywordUuids;
            Setting.iKeyWord.Delete(key, new List<SqlWhere>() { whereIndex }, DeleteAsyncCallbackEvnet);
        }

        public static void DataValidation(DBKey key, string[] groupuuids, string[] aRepTags, string[] bRepTags, params EValidationcolumn[] columns)
        {
            // Passes the group uuids, both repeat-tag arrays and the column list straight to the
            // data layer. The params array may be empty.
            Setting.iKeyWord.DataValidation(key, groupuuids, aRepTags, bRepTags, columns);
        }

        public static List<MKeyWord> GetListIndex(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts)
        {
            // Reads only the uuid column, with the caller's conditions and sorts and no limit.
            return Setting.iKeyWord.GetList(key, wheres, sorts, null, null, EKeyWord.KeyWorduuid);
        }

        public static List<MKeyWord> GetListIndex(DBKey key, List<SqlWhere> wheres, SqlLimit limit, List<SqlSort> sorts)
        {
            // Same as the overload above with a row limit added, which lets a caller page through
            // uuids.
            return Setting.iKeyWord.GetList(key, wheres, sorts, null, limit, EKeyWord.KeyWorduuid);
        }

        /// <summary>
        /// 判断某个物料是否含有某中Tag
        /// </summary>
        /// <param name="key"></param>
        /// <param name="tag"></param>
        /// <param name="uuids"></param>
        /// <returns></returns>
        public static bool idHaveTag(DBKey key, MelrorixEnum.OnlineType tag, List<String> uuids)
        {
            // A fresh limit object is built per call, so concurrent callers do not share it.
            SqlLimit limit = new SqlLimit();
            // EndLine 1 stops at the first match; only existence matters.
            limit.EndLine = 1;
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where = new SqlWhere();
            where.ColumnName = EKeyWord.KeyWorduuid.ToString();
            where.Search = SearchSign.Contain;
            where.Value = uuids.ToArray();
            wheres.Add(where);


            SqlWhere where2 = new SqlWhere();
            where2.ColumnName = EKeyWord.Tag.ToString();
            where2.Search = SearchSign.Equal;
            // The enum is cast to short before it becomes the condition value.
            where2.Value = (short)tag;
            where2.Connection = ConnectionSign.And;
            wheres.Add(where2);

            var list = Setting.iKeyWord.GetList(key, wheres, null, null, limit, EKeyWord.KeyWorduuid);
            // A null list from the data layer counts as no match.
            return list != null && list.Count > 0 ? true : false;
        }

        /// <summary>
        /// 选中的关键词是否有未同步到默认价的关键词
        /// </summary>
        /// <param name="key"></param>
        /// <param name="uuids"></param>
        /// <returns></returns>
        public static bool idHaveNotGroupPrice(DBKey key, List<String> uuids)
        {
            // Same shape as idHaveTag, with a one-row limit, so the database can stop after the
            // first hit.
            SqlLimit limit = new SqlLimit();
            limit.EndLine = 1;
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where = new SqlWhere();
            where.ColumnName = EKeyWord.KeyWorduuid.ToString();
            where.Search = SearchSign.Contain;
            where.Value = uuids.ToArray();
            wheres.Add(where);


            SqlWhere where2 = new SqlWhere();
            where2.ColumnName = EKeyWord.IsGroupPrice.ToString();
            where2.Search = SearchSign.Equal;
            // The flag is compared as the string "0", unlike the numeric 0 used in the other
            // IsGroupPrice queries.
            where2.Value = "0";
            where2.Connection = ConnectionSign.And;
            wheres.Add(where2);

            // True when at least one selected keyword is not using the group price.
            var list = Setting.iKeyWord.GetList(key, wheres, null, null, limit, EKeyWord.KeyWorduuid);
            return list != null && list.Count > 0 ? true : false;
        }

        /// <summary>
        /// True when at least one of the given keywords has a value in col other than value.
        /// </summary>
        public static bool isHaveOtherValue(DBKey key, string col, string value, List<String> uuids)
        {
            // col is used as the column name exactly as given, and value is compared as a string
            // with UnEqual. A null column value never compares unequal in SQL, so keywords with
            // null in col do not count as other values.
            SqlLimit limit = new SqlLimit();
            limit.EndLine = 1;
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where = new SqlWhere();
            where.ColumnName = col;
            where.Search = SearchSign.UnEqual;
            where.Value = value;
            wheres.Add(where);


            SqlWhere where2 = new SqlWhere();
            where2.ColumnName = EKeyWord.KeyWorduuid.ToString();
            where2.Search = SearchSign.Contain;
            where2.Value = uuids.ToArray();
            where2.Connection = ConnectionSign.And;
            wheres.Add(where2);

            var list = Setting.iKeyWord.GetList(key, wheres, null, null, limit, EKeyWord.KeyWorduuid);
            return list != null && list.Count > 0 ? true : false;
        }

        /// <summary>
        /// 根据CPC推广Index对象集合返回CPC推广集合
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="indexs">CPC推广Index对象集合</param>
        public static List<MKeyWord> GetListByIndex(DBKey key, string[] indexs)
        {
            // Loads complete keyword rows for the uuids.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = indexs;
            return Setting.iKeyWord.GetList(key, new List<SqlWhere>() { whereIndex }, null, null, null);
        }

        /// <summary>
        /// 根据CPC推广Index对象集合返回CPC的CpcID集合
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="indexs">CPC推广Index对象集合</param>
        public static List<MKeyWord> GetListCpcIdsByUuids(DBKey key, string[] indexs)
        {
            // Only the CpcId column is requested, so the other fields of the returned models are
            // not read from the database.
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = indexs;
            return Setting.iKeyWord.GetList(key, new List<SqlWhere> { whereIndex }, null, null, null, EKeyWord.CpcId);
        }

        /// <summary>
        /// 获取指定的索引,头尾排序
        /// </summary>
        public static DataTable GetTableIndex(DBKey key, SqlSort sort)
        {

            // A null sort leaves the list empty, so the data layer applies no ordering.
            List<SqlSort> sortlist = new List<SqlSort>();
            if (sort != null)
            {
                sortlist.Add(sort);
            }

            // Only the uuid column is read here. The other columns are added empty below.
            DataTable dt = Setting.iKeyWord.GetTable(key, null, sortlist, null, null, EKeyWord.KeyWorduuid);
            if (dt == null)
                return null;
            // Making the uuid the primary key lets callers find a row with Rows.Find(uuid). A
            // duplicate uuid in the result would make this assignment throw.
            dt.PrimaryKey = new DataColumn[] { dt.Columns[EKeyWord.KeyWorduuid.ToString()] };

            // Each added column is an untyped string column, which is the DataTable default. Every
            // existing row holds DBNull in all of these until something fills them.
            dt.Columns.Add(EKeyWord.Planuuid.ToString());
            dt.Columns.Add(EKeyWord.Groupuuid.ToString());
            dt.Columns.Add(EKeyWord.CpcId.ToString());
            dt.Columns.Add(EKeyWord.CpcPlanId.ToString());
            dt.Columns.Add(EKeyWord.GroupID.ToString());
            dt.Columns.Add(EKeyWord.Status.ToString());
            dt.Columns.Add(EKeyWord.Pause.ToString());
            dt.Columns.Add(EKeyWord.CpcQuality.ToString());
            dt.Columns.Add(EKeyWord.RClick.ToString());
            dt.Columns.Add(EKeyWord.LocalState.ToString());
            dt.Columns.Add(EKeyWord.Tag.ToString());
            dt.Columns.Add(EKeyWord.UpdateTime.ToString());
            dt.Columns.Add(EKeyWord.RImpression.ToString());
            dt.Columns.Add(EKeyWord.RRank.ToString());
            dt.Columns.Add(EKeyWord.RChatserial.ToString());
            dt.Columns.Add(EKeyWord.Cpc.ToString());
            dt.Columns.Add(EKeyWord.Price.ToString());
            dt.Columns.Add(EKeyWord.IsGroupPrice.ToString());
            dt.Columns.Add(EKeyWord.PriceTag.ToString());
            dt.Columns.Add(EKeyWord.MatchType.ToString());
            dt.Columns.Add(EKeyWord.MatchTypeTag.ToString());
            dt.Columns.Add(EKeyWord.VisitUrl.ToString());
            dt.Columns.Add(EKeyWord.MobileVisitUrl.ToString());
            dt.Columns.Add(EKeyWord.VisitUrlTag.ToString());
            dt.Columns.Add(EKeyWord.MobileVisitUrlTag.ToString());
            dt.Columns.Add(EKeyWord.CreateTime.ToString());
            dt.Columns.Add(EKeyWord.RCost.ToString());
            dt.Columns.Add(EKeyWord.RCpc.ToString());
            dt.Columns.Add(EKeyWord.RCtr.ToString());
            dt.Columns.Add(EKeyWord.CpcMobileQuality.ToString());
            dt.Columns.Add(EKeyWord.RepeatTag.ToString());
            dt.Columns.Add(EKeyWord.PauseTag.ToString());
            dt.Columns.Add(EKeyWord.PriceBackup.ToString());
            dt.Columns.Add(EKeyWord.IsGroupPriceBackup.ToString());
            dt.Columns.Add(EKeyWord.MatchTypeBackup.ToString());
            dt.Columns.Add(EKeyWord.PauseBackup.ToString());
            dt.Columns.Add(EKeyWord.MobileVisitUrlBackup.ToString());
            dt.Columns.Add(EKeyWord.NotShowReason.ToString());
            dt.Columns.Add(EKeyWord.AuditFailedReason.ToString());
            dt.Columns.Add(EKeyWord.IsGroupPriceTag.ToString());
            return dt;
        }

        /// <summary>
        /// Loads full rows for the uuids as a DataTable, with no sorting.
        /// </summary>
        public static DataTable GetTableByIndex(DBKey key, string[] indexs)
        {
            SqlWhere whereIndex = new SqlWhere();
            whereIndex.ColumnName = EKeyWord.KeyWorduuid.ToString();
            whereIndex.Search = SearchSign.Contain;
            whereIndex.Value = indexs;
            return Setting.iKeyWord.GetTable(key, new List<SqlWhere>() { whereIndex }, null, null, null);
        }

        /// <summary>
        /// 插入一条数据
        /// </summary>
        public static void Insert(DBKey key, MKeyWord model, AsyncCallback InsertAsyncCallbackEvent)
        {
            // Wraps the model in a one-element list and uses the batch insert.
            Setting.iKeyWord.Insert(key, new List<MKeyWord>() { model }, InsertAsyncCallbackEvent);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">Update model</param>
        public static void Update(DBKey key, MKeyWord model, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            // Wraps the single model so it goes through the same batch update as the list
            // overload.
            Setting.iKeyWord.Update(key, new List<MKeyWord>() { model }, UpdateAsyncCallbackEvnet);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="list">Update model集合</param>
        public static void Update(DBKey key, List<MKeyWord> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            // What Update writes per model is governed by the IsEnabled_* flags the callers set,
            // as in UpdatePrice or Restore.
            Setting.iKeyWord.Update(key, list, UpdateAsyncCallbackEvnet);
        }

        /// <summary>
        /// 根据关键词Uuids集合将状态改为"本地修改"，并标有tag修改类型
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="updateValue">要修改的列的集合</param>
        /// <param name="localState">本地状态</param>
        /// <param name="uuids">关键词Uuids集合</param>
        public static void UpdateByIndexes(DBKey key, Dictionary<string, object> updateValue,
           MelrorixEnum.ErrorCode localState, List<string> uuids)
        {
            // Builds an UPDATE that sets localState and each requested field. Each field's *Tag
            // column is marked Normal when the new value equals its backup, and changed otherwise.
            // Keys are lower case: price, visiturl, mobilevisiturl, matchtype, pause.
            StringBuilder sql = new StringBuilder("update keyword set ");
            // localState is always written. With an empty updateValue no other field is set, and
            // the statement only marks the selected rows' local state.
            sql.Append(" localState=" + (int)localState);

            List<SqlWhere> wheres = new List<SqlWhere>();

            // The boxed value must be a double, since unboxing a boxed int as double throws
            // InvalidCastException. No value-difference condition is added for price, so when
            // price is the only key every selected row is updated. For example, price 2.5 gives
            // priceTag UnChanged where priceBackup is 2.5 and Changed where it is 3.
            if (updateValue.ContainsKey("price"))
            {
                // Setting a bid always turns off the group price. IsGroupPriceTag is then computed
                // against IsGroupPriceBackup being 0.
                double price = (double)updateValue["price"];
                // The double is appended with the current culture's formatting. A culture with a
                // comma decimal separator would break the SQL.
                sql.Append(",price=" + price);
                // Setting a bid here also clears the group-price flag in the same statement.
                sql.Append(",IsGroupPrice=0");
                // "case 0 when IsGroupPriceBackup" compares 0 with the backup column, so a keyword
                // that originally had its own bid gets IsGroupPriceTag UnChanged and one that used
                // the group price gets Changed.
                sql.Append(",IsGroupPriceTag=(case 0 when IsGroupPriceBackup then " + (int)MelrorixEnum.ColumnState.UnChanged + " else " + (int)MelrorixEnum.ColumnState.Changed + " end)");
                // The CASE compares the new bid with priceBackup inside the database, row by row,
                // so each selected row gets its own tag.
                sql.Append(",priceTag=(case " + price + " when priceBackup then " + (int)MelrorixEnum.ColumnState.UnChanged + " else " + (int)MelrorixEnum.ColumnState.Changed + " end)");
            }

            if (updateValue.ContainsKey("visiturl"))
            {
                // The value must be a string or null. A boxed value of any other type makes this
                // cast throw.
                string str = (string)updateValue["visiturl"];
                // Single quotes are doubled to escape the SQL literal, and null becomes an empty
                // string.
                string sqlStr = (str ?? string.Empty).Replace("'", "''");
                // The escaped text is placed between single quotes as the new column value.
                sql.Append(",VisitUrl='" + sqlStr + "'");
                // In SQL a null VisitUrlBackup never equals the literal, so the tag becomes
                // Changed for such rows even when the new URL is empty.
                sql.Append(",VisitUrlTag=(case '" + sqlStr + "' when VisitUrlBackup then " + (int)MelrorixEnum.ColumnState.UnChanged + " else "
                    + (int)MelrorixEnum.ColumnState.Changed + " end)");

                // Restricts the update to rows whose VisitUrl differs or is null, so rows that
                // already hold the value are not re-marked.
                List<SqlWhere> where1 = new List<SqlWhere>();
                // This pair of conditions is combined with Or so that rows whose VisitUrl is null
                // also qualify, because VisitUrl <> value is never true for a null column in SQL.
                SqlWhere where11 = new SqlWhere();
                where11.ColumnName = EKeyWord.VisitUrl.ToString();
                where11.ColumnName = EKeyWord.VisitUrl.ToString();
                where11.Search = SearchSign.UnEqual;
                // The raw, unescaped string is used here, because this value travels inside
                // SqlWhere rather than in the hand-built text.
                where11.Value = str;
                SqlWhere where12 = new SqlWhere();
                where12.ColumnName = EKeyWord.VisitUrl.ToString();
                where12.Search = SearchSign.Equal;
                // Equal with a null value stands for the missing-URL case.
                where12.Value = null;
                where12.Connection = ConnectionSign.Or;
                where1.Add(where11);
                where1.Add(where12);
                // A SearchSign.None node whose Wheres holds the pair acts as a group for it, so
                // the Or stays between the two URL conditions.
                SqlWhere where2 = new SqlWhere();
                where2.Search = SearchSign.None;
                where2.Wheres = where1;
                // The grouped condition joins the list that will become the Or chain of value
                // differences.
                wheres.Add(where2);
            }

            if (updateValue.ContainsKey("mobilevisiturl"))
            {
                // Mirrors the VisitUrl branch for the mobile column, including escaping, the
                // null-to-empty rule and the Or-null group.
                string str = (string)updateValue["mobilevisiturl"];
                string sqlStr = (str ?? string.Empty).Replace("'", "''");
                // The value and its tag are written in the same statement, so both always refer to
                // the same text.
                sql.Append(",MobileVisitUrl='" + sqlStr + "'");
                sql.Append(",MobileVisitUrlTag=(case '" + sqlStr + "' when MobileVisitUrlBackup then " + (int)MelrorixEnum.ColumnState.UnChanged + " else "
                    + (int)MelrorixEnum.ColumnState.Changed + " end)");

                // Selects rows whose mobile URL differs from the new one or is null.
                List<SqlWhere> where1 = new List<SqlWhere>();
                SqlWhere where11 = new SqlWhere();
                where11.ColumnName = EKeyWord.MobileVisitUrl.ToString();
                where11.ColumnName = EKeyWord.MobileVisitUrl.ToString();
                where11.Search = SearchSign.UnEqual;
                where11.Value = str;
                SqlWhere where12 = new SqlWhere();
                where12.ColumnName = EKeyWord.MobileVisitUrl.ToString();
                where12.Search = SearchSign.Equal;
                where12.Value = null;
                where12.Connection = ConnectionSign.Or;
                where1.Add(where11);
                where1.Add(where12);
                SqlWhere where2 = new SqlWhere();
                where2.Search = SearchSign.None;
                where2.Wheres = where1;
                wheres.Add(where2);
            }

            if (updateValue.ContainsKey("matchtype"))
            {
                // Unboxing with (int) needs a boxed int, so a boxed long or short stored under
                // "matchtype" throws.
                int matchtype = (int)updateValue["matchtype"];
                // The number is written bare into the statement, and the CASE below compares it
                // with MatchTypeBackup.
                sql.Append(",MatchType=" + matchtype);
                sql.Append(",MatchTypeTag=(case " + matchtype + " when MatchTypeBackup then " + (int)MelrorixEnum.ColumnState.UnChanged + " else "
                    + (int)MelrorixEnum.ColumnState.Changed + " end)");

                // As with the URLs, rows already set to this match type are left alone unless
                // another requested value differs.
                SqlWhere where = new SqlWhere();
                where.ColumnName = Model.EKeyWord.MatchType.ToString();
                where.Search = Model.SearchSign.UnEqual;
                where.Value = matchtype;
                // MatchType <> new value joins the list of difference conditions.
                wheres.Add(where);
            }

            // Pause is written as 1 or 0 and compared with PauseBackup in the same form.
            if (updateValue.ContainsKey("pause"))
            {
                // The value must be a boxed bool. For example, true becomes Pause=1 and is
                // compared with PauseBackup as 1.
                int m_pause = (bool)updateValue["pause"] ? 1 : 0;
                sql.Append(",Pause=" + m_pause);
                sql.Append(",PauseTag=(case " + m_pause + " when PauseBackup then " + (int)MelrorixEnum.ColumnState.UnChanged + " else "
                    + (int)MelrorixEnum.ColumnState.Changed + " end)");

                // Rows already at this pause state qualify only through another requested field.
                SqlWhere where = new SqlWhere();
                where.ColumnName = Model.EKeyWord.Pause.ToString();
                where.Search = Model.SearchSign.UnEqual;
                where.Value = m_pause;
                // The pause condition is the last entry before the Or chain is built.
                wheres.Add(where);
            }

            // This second statement derives the row Tag from the column tags. Added and Deleted
            // stay as they are. Any changed column makes the row Updated, and otherwise it becomes
            // NoChanged. It must run after the first statement, because it reads the tags that
            // statement writes.
            StringBuilder sql2 = new StringBuilder();
            // IsGroupPriceTag is not consulted by this CASE, so a change only to the group-price
            // flag does not by itself make the row Updated. For example, a row tagged Update whose
            // tags are all UnChanged falls back to Default.
            sql2.Append("UPDATE [keyword] SET tag=(case " +
                        " when " + " tag = " + (int)MelrorixEnum.OnlineType.Add + " then " + (int)MelrorixEnum.OnlineType.Add +
                        " when " + " tag = " + (int)MelrorixEnum.OnlineType.Delete + " then " + (int)MelrorixEnum.OnlineType.Delete +
                        " when " + " priceTag = " + (int)MelrorixEnum.ColumnState.Changed + " then " + (int)MelrorixEnum.OnlineType.Update +
                        " when " + " VisitUrlTag = " + (int)MelrorixEnum.ColumnState.Changed + " then " + (int)MelrorixEnum.OnlineType.Update +
                        " when " + " MobileVisitUrlTag = " + (int)MelrorixEnum.ColumnState.Changed + " then " + (int)MelrorixEnum.OnlineType.Update +
                        " when " + " MatchTypeTag = " + (int)MelrorixEnum.ColumnState.Changed + " then " + (int)MelrorixEnum.OnlineType.Update +
                        " when " + " PauseTag = " + (int)MelrorixEnum.ColumnState.Changed + " then " + (int)MelrorixEnum.OnlineType.Update +
                        " else " + (int)MelrorixEnum.OnlineType.Default + " end)");

            // The uuid condition is shared by both statements. The second statement deliberately
            // omits the value-difference conditions so that every selected row has its Tag
            // recomputed.
            if (wheres.Count > 0)
            {
                // Starting at index 1 turns the per-field conditions into alternatives, so a row
                // is updated when any one requested field differs. With visiturl and pause
                // requested this gives (VisitUrl differs or is null) Or (Pause <> p).
                for (int i = 1; i < wheres.Count; i++)
                {
                    wheres[i].Connection = ConnectionSign.Or;
                }
                // The None node holds the whole Or chain as a single group.
                SqlWhere diffWhere = new SqlWhere();
                diffWhere.Search = SearchSign.None;
                diffWhere.Wheres = wheres;
                // The list is replaced by one group node, so the And on the uuid condition applies
                // to the whole chain and not only to its last member.
                wheres = new List<SqlWhere>() { diffWhere };
            }
            // The uuid condition is built last and appended after the group. With no field keys,
            // it is the only condition.
            SqlWhere uuidSQl = new SqlWhere();
            uuidSQl.ColumnName = Model.EKeyWord.KeyWorduuid.ToString();
            uuidSQl.Search = Model.SearchSign.Contain;
            uuidSQl.Value = uuids.ToArray();
            // The And joins the uuid list to the difference group. The second statement uses this
            // same object alone.
            uuidSQl.Connection = ConnectionSign.And;
            wheres.Add(uuidSQl);

            // The first statement uses the combined conditions. Rows matching the uuids but none
            // of the differences keep their values and tags.
            Setting.iKeyWord.ExecuteNonQuery(key, sql.ToString(), wheres);
            // The second statement uses only the uuid condition, so every selected row has its row
            // Tag recomputed from its current column tags.
            Setting.iKeyWord.ExecuteNonQuery(key, sql2.ToString(), new List<SqlWhere>() { uuidSQl });
        }

        public static object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            // Passes every argument to the data layer unchanged. The column text is used as the
            // selected expression, as in count(1).
            return Setting.iKeyWord.ExecuteScalar(key, column, wheres, sorts, group, limit);
        }

        public static List<MKeyWord> GetKeywordByIDs(DBKey key, List<string> ids, EKeyWord[] columns)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            // A null id list queries every keyword, while an empty list gives an empty IN.
            if (ids == null)
            {
                wheres = null;
            }
            else
            {
                // The uuid list is turned into an array for a single Contain condition.
                SqlWhere where = new SqlWhere();
                where.ColumnName = EKeyWord.KeyWorduuid.ToString();
                where.Search = SearchSign.Contain;
                where.Value = ids.ToArray();
                wheres.Add(where);
            }
            // columns is passed as the params array of column names. A null array comes from the
            // overload below.
            return Setting.iKeyWord.GetList(key, wheres, null, null, null, columns);
        }

        public static List<MKeyWord> GetKeywordByIDs(DBKey key, List<string> ids)
        {
            // Passes null for the columns.
            return GetKeywordByIDs(key, ids, null);
        }

        /// <summary>
        /// Other keywords in the same group with the same text, excluding the keyword itself.
        /// </summary>
        public static List<MKeyWord> GetSameNameKeywords(DBKey key, MKeyWord originKey)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EKeyWord.Cpc.ToString();
            where1.Search = SearchSign.Equal;
            // Cpc holds the keyword text and is matched with Equal together with the group uuid.
            where1.Value = originKey.Cpc;
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = EKeyWord.Groupuuid.ToString();
            where2.Search = SearchSign.Equal;
            where2.Value = originKey.Groupuuid;
            SqlWhere where3 = new SqlWhere();
            where3.Connection = ConnectionSign.And;
            where3.ColumnName = EKeyWord.KeyWorduuid.ToString();
            where3.Search = SearchSign.UnEqual;
            // Excluding the origin's own uuid means a keyword never counts as its own duplicate.
            where3.Value = originKey.KeyWorduuid;
            wheres.Add(where1);
            wheres.Add(where2);
            wheres.Add(where3);
            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        /// <summary>
        /// Other keywords sharing the RepeatTag, excluding the keyword itself. RepeatTag is derived
        /// from group uuid and keyword text; see GetKeywordRepeatTag.
        /// </summary>
        public static List<MKeyWord> GetSameNameKeywordsByRepeatTag(DBKey key, MKeyWord originKey)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EKeyWord.RepeatTag.ToString();
            where1.Search = SearchSign.Equal;
            // Comparing one integer tag replaces the two-column text and group test of
            // GetSameNameKeywords.
            where1.Value = originKey.RepeatTag;
            SqlWhere where3 = new SqlWhere();
            where3.Connection = ConnectionSign.And;
            where3.ColumnName = EKeyWord.KeyWorduuid.ToString();
            where3.Search = SearchSign.UnEqual;
            where3.Value = originKey.KeyWorduuid;
            wheres.Add(where1);
            wheres.Add(where3);
            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        public static List<MKeyWord> GetKeywordByCpc(DBKey key, string cpc, string groupuuid)
        {
            // Unlike GetSameNameKeywords(key, originKey), no uuid is excluded, so the keyword
            // itself is included when it exists.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EKeyWord.Cpc.ToString();
            where1.Search = SearchSign.Equal;
            where1.Value = cpc;
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = EKeyWord.Groupuuid.ToString();
            where2.Search = SearchSign.Equal;
            where2.Value = groupuuid;
            wheres.Add(where1);
            wheres.Add(where2);
            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        public static List<MKeyWord> GetSameNameKeywords(DBKey key, string groupuuid, string cpc)
        {
            // Same conditions as GetKeywordByCpc with the arguments in the other order. IsExists
            // and ModifyKeywordFromExcel use it to find the keyword a row refers to.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EKeyWord.Cpc.ToString();
            where1.Search = SearchSign.Equal;
            where1.Value = cpc;
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = EKeyWord.Groupuuid.ToString();
            where2.Search = SearchSign.Equal;
            where2.Value = groupuuid;
            wheres.Add(where1);
            wheres.Add(where2);
            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        public static bool IsFieldDuplicated(DBKey key, List<string> uuids, string column)
        {
            // Checks the uuids in batches of 100000 and stops at the first batch that reports a
            // duplicate. Duplicates that span two batches are not detected.
            int batchEveryTimeCount = 100000; //每次判断100000条记录
            if (uuids == null || uuids.Count == 0 || column == null || column == string.Empty)
                return false;

            // index advances by the full batch size, so after the last partial batch it passes
            // Count and the loop ends.
            int index = 0;
            bool isDuplicated = false;
            // where1 is reused for every batch, and only its Value changes between queries.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = EKeyWord.KeyWorduuid.ToString();
            where1.Search = SearchSign.Contain;
            wheres.Add(where1);

            do
            {
                // The last batch takes only the remainder. For example, with 250000 uuids the
                // batches are 100000, 100000 and 50000.
                int batchCount = index + batchEveryTimeCount > uuids.Count ? uuids.Count - index : batchEveryTimeCount;
                // GetRange copies the slice, which becomes the IN list for this batch.
                where1.Value = uuids.GetRange(index, batchCount).ToArray();
                // The data layer answers whether the column holds a repeated value among this
                // batch's keywords.
                isDuplicated = Setting.iKeyWord.isFieldDuplicated(key, wheres, column);
                if (isDuplicated)
                    return isDuplicated;
                index += batchEveryTimeCount;
            }
            while (index < uuids.Count);
            return isDuplicated;
        }

        /// <summary>
        /// Copies the group's MaxPrice onto every keyword that uses the group price and marks
        /// PriceTag changed. Keywords with their own bid are left alone.
        /// </summary>
        public static void UpdatePriceByGroupID(DBKey key, MGroup originGroup, AsyncCallback updateCallbackEvent)
        {
            // All keywords of the group are loaded and filtered in memory. Keywords with their own
            // bid are skipped.
            List<MKeyWord> keywords = GetKeywordsByGroupId(key, originGroup);
            List<MKeyWord> modifiedKeywords = new List<MKeyWord>();
            foreach (MKeyWord keyword in keywords)
            {
                if (keyword.IsGroupPrice)
                {
                    // The group's MaxPrice becomes the keyword's Price.
                    keyword.Price = originGroup.MaxPrice;
                    // PriceTag is set to Changed without comparing with PriceBackup, so a keyword
                    // whose backup already equals MaxPrice is still marked.
                    keyword.PriceTag = MelrorixEnum.ColumnState.Changed;
                    modifiedKeywords.Add(keyword);
                }
            }
            // Update runs even when no keyword qualified, with an empty list.
            BKeyWord.Update(key, modifiedKeywords, updateCallbackEvent);
        }

        public static List<MKeyWord> GetKeywordsByGroupId(DBKey key, MGroup originGroup)
        {
            // Matches the single uuid of the given group with Equal.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere groupIdWhere1 = new SqlWhere();
            groupIdWhere1.ColumnName = EKeyWord.Groupuuid.ToString();
            groupIdWhere1.Search = SearchSign.Equal;
            groupIdWhere1.Value = originGroup.Groupuuid;
            wheres.Add(groupIdWhere1);
            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        public static List<MKeyWord> GetKeywordsByGroupUuids(DBKey key, string[] grpUuids)
        {
            // Matches any of the given group uuids with one Contain condition.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere groupIdWhere1 = new SqlWhere();
            groupIdWhere1.ColumnName = EKeyWord.Groupuuid.ToString();
            groupIdWhere1.Search = SearchSign.Contain;
            groupIdWhere1.Value = grpUuids;
            wheres.Add(groupIdWhere1);
            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        public static List<MKeyWord> GetKeywordsByGroupId(DBKey key, string groupUuid)
        {
            // Same query as the MGroup overload, taking the uuid string directly.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere groupIdWhere1 = new SqlWhere();
            groupIdWhere1.ColumnName = EKeyWord.Groupuuid.ToString();
            groupIdWhere1.Search = SearchSign.Equal;
            groupIdWhere1.Value = groupUuid;
            wheres.Add(groupIdWhere1);
            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        /// <summary>
        /// 根据groupUuids获取关键词Dictionary,其中Key是groupuuid
        /// </summary>
        /// <param name="key"></param>
        /// <param name="groupUuids"></param>
        /// <returns></returns>
        public static Dictionary<string, List<MKeyWord>> GetKeywordsByGroupId(DBKey key, string[] groupUuids)
        {
            // A null array throws here, while an empty array returns an empty map.
            if (groupUuids.Length == 0)
            {
                return new Dictionary<string, List<MKeyWord>>();
            }
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere groupIdWhere1 = new SqlWhere();
            groupIdWhere1.ColumnName = EKeyWord.Groupuuid.ToString();
            groupIdWhere1.Search = SearchSign.Contain;
            groupIdWhere1.Value = groupUuids;
            wheres.Add(groupIdWhere1);
            // Grouping on group and uuid gives one row per keyword, and the rows are then bucketed
            // by group below.
            SqlGroup group = new SqlGroup();
            group.ColumnName = new string[] { EKeyWord.Groupuuid.ToString(), EKeyWord.KeyWorduuid.ToString() };
            // The column list is null.
            var list = Setting.iKeyWord.GetList(key, wheres, null, group, null, null);
            Dictionary<string, List<MKeyWord>> dict = new Dictionary<string, List<MKeyWord>>();
            foreach (var item in list)
            {
                List<MKeyWord> grpList = null;
                // Groups the rows into lists keyed by group uuid.
                dict.TryGetValue(item.Groupuuid, out grpList);
                // A null grpList means the group was not in the map yet, so a new list is started
                // with this keyword.
                if (grpList == null)
                {
                    grpList = new List<MKeyWord>();
                    grpList.Add(item);
                    dict.Add(item.Groupuuid, grpList);
                }
                else
                {
                    // Appends to the list already stored for this group, the same object
                    // TryGetValue returned.
                    dict[item.Groupuuid].Add(item);
                }
            }
            return dict;
        }

        public static List<MKeyWord> GetKeywordsByPlan(DBKey key, MPlan originPlan)
        {
            // A null plan returns an empty list without querying.
            if (originPlan == null)
            {
                return new List<MKeyWord>();
            }
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere planIdWhere1 = new SqlWhere();
            planIdWhere1.ColumnName = EKeyWord.Planuuid.ToString();
            planIdWhere1.Search = SearchSign.Equal;
            planIdWhere1.Value = originPlan.Planuuid;
            wheres.Add(planIdWhere1);
            // Matches the plan's uuid with Equal and loads complete rows.
            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        public static int KeywordCount(DBKey key)
        {
            // A null condition list counts every keyword in the table.
            return Convert.ToInt32(Setting.iKeyWord.ExecuteScalar(key, "count(1)", null, null, null, null));
        }

        public static int EnabledKeywordCount(DBKey key)
        {
            // Pause equal to 0 selects keywords that are not paused, so the count is of enabled
            // ones.
            SqlWhere wh = new SqlWhere();
            wh.ColumnName = EKeyWord.Pause.ToString();
            wh.Value = 0;
            wh.Search = SearchSign.Equal;
            return Convert.ToInt32(Setting.iKeyWord.ExecuteScalar(key, "count(1)", new List<SqlWhere>() { wh }, null, null, null));
        }

        public static int GetKeywordCountByPlan(DBKey key, string planuuid)
        {
            // A null or empty uuid returns 0 without querying.
            if (string.IsNullOrEmpty(planuuid))
            {
                return 0;
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Keyword where ");
            strSql.Append(EKeyWord.Planuuid.ToString());
            strSql.Append("='");
            strSql.Append(planuuid.Replace("'", "''"));
            strSql.Append("'");
            // Runs through the idea accessor with raw SQL. The uuid's quotes are doubled for the
            // literal.
            return Convert.ToInt32(Setting.iIdea.ExecuteScalarCustom(key, strSql.ToString()));
        }

        /// <summary>
        /// 根据planUuid获取关键词Dictionary,其中Key是groupuuid
        /// </summary>
        /// <param name="key"></param>
        /// <param name="groupUuids"></param>
        /// <returns></returns>
        public static Dictionary<string, List<MKeyWord>> GetKeywordsByPlanUuid(DBKey key, string planUuid, string[] groupUuids)
        {
            // A null or empty plan uuid returns an empty map. groupUuids is not checked here and
            // becomes the IN list of the second condition.
            if (string.IsNullOrEmpty(planUuid))
            {
                return new Dictionary<string, List<MKeyWord>>();
            }
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere planUuidWhere1 = new SqlWhere();
            planUuidWhere1.ColumnName = EKeyWord.Planuuid.ToString();
            planUuidWhere1.Search = SearchSign.Equal;
            planUuidWhere1.Value = planUuid;
            wheres.Add(planUuidWhere1);
            SqlWhere groupIdWhere1 = new SqlWhere();
            groupIdWhere1.Connection = ConnectionSign.And;
            groupIdWhere1.ColumnName = EKeyWord.Groupuuid.ToString();
            groupIdWhere1.Search = SearchSign.Contain;
            groupIdWhere1.Value = groupUuids;
            wheres.Add(groupIdWhere1);
            SqlGroup group = new SqlGroup();
            // Grouping on group and uuid gives one row per keyword.
            group.ColumnName = new string[] { EKeyWord.Groupuuid.ToString(), EKeyWord.KeyWorduuid.ToString() };
            Dictionary<string, List<MKeyWord>> dict = new Dictionary<string, List<MKeyWord>>();
            var list = Setting.iKeyWord.GetList(key, wheres, null, group, null);
            foreach (var item in list)
            {
                List<MKeyWord> grpList = null;
                // ContainsKey followed by TryGetValue fetches the existing bucket; a new bucket is
                // stored in the map before the item is added to it.
                if (dict.ContainsKey(item.Groupuuid))
                {
                    dict.TryGetValue(item.Groupuuid, out grpList);
                }
                else
                {
                    grpList = new List<MKeyWord>();
                    dict.Add(item.Groupuuid, grpList);
                }
                // grpList refers to the list held by the map in both branches, so adding here
                // updates the map.
                grpList.Add(item);
            }
            return dict;
        }

        public static int GetPlanKeywordsCount(DBKey key, string cpc, string planuuid)
        {
            // Matches keywords with this exact text inside one plan, joining both conditions with
            // And.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = Model.EKeyWord.Cpc.ToString();
            where1.Search = Model.SearchSign.Equal;
            where1.Value = cpc;
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = Model.EKeyWord.Planuuid.ToString();
            where2.Search = Model.SearchSign.Equal;
            where2.Value = planuuid;
            wheres.Add(where1);
            wheres.Add(where2);

            // Counts by loading the matching rows and taking their number.
            List<MKeyWord> keywords = Setting.iKeyWord.GetList(key, wheres, null, null, null);
            // A null list from the data layer counts as 0.
            if (keywords != null && keywords.Count > 0)
            {
                return keywords.Count;
            }
            return 0;
        }

        public static int GetPlansKeywordsCounts(DBKey key, string cpc, List<string> planuuids)
        {
            // planuuids must be non-null, because ToArray is called on it.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = Model.EKeyWord.Cpc.ToString();
            where1.Search = Model.SearchSign.Equal;
            where1.Value = cpc;
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = Model.EKeyWord.Planuuid.ToString();
            where2.Search = Model.SearchSign.Contain;
            where2.Value = planuuids.ToArray();
            wheres.Add(where1);
            wheres.Add(where2);
            // The result is the number of rows loaded, the same counting method as
            // GetPlanKeywordsCount.
            List<MKeyWord> keywords = Setting.iKeyWord.GetList(key, wheres, null, null, null);
            if (keywords != null && keywords.Count > 0)
            {
                return keywords.Count;
            }
            return 0;
        }

        public static void UpdateStateByIDs(DBKey key, List<MKeyWord> keywords, MelrorixEnum.OnlineType tag, AsyncCallback UpdateStateCompleted)
        {
            // IsEnabled_* flags mark which properties Update writes, so only Tag is persisted here
            // along with what the flags already select.
            foreach (MKeyWord keyword in keywords)
            {
                // The same tag is written to every model in the list.
                keyword.Tag = tag;
                keyword.IsEnabled_Tag = true;
            }
            Update(key, keywords, UpdateStateCompleted);
        }

        public static void UpdatePrice(DBKey key, List<MKeyWord> keys, AsyncCallback updateCallBack)
        {
            // Only the write flag is set here. Price must already hold the new bid, and PriceTag
            // is not recomputed.
            foreach (MKeyWord keyword in keys)
            {
                keyword.IsEnabled_Price = true;
            }
            // The flags set above decide which columns Update writes.
            Update(key, keys, updateCallBack);
        }

        public static void UpdateUrl(DBKey key, List<MKeyWord> keys, AsyncCallback updateCallBack)
        {
            // Flags VisitUrl for writing. The models must already hold the new URL.
            foreach (MKeyWord keyword in keys)
            {
                // VisitUrlTag is left as it is.
                keyword.IsEnabled_VisitUrl = true;
            }
            Update(key, keys, updateCallBack);
        }


        public static void UpdateMobileVisitUrl(DBKey key, List<MKeyWord> keys, AsyncCallback updateCallBack)
        {
            // Same as UpdateUrl for the mobile URL column.
            foreach (MKeyWord keyword in keys)
            {
                keyword.IsEnabled_MobileVisitUrl = true;
            }
            Update(key, keys, updateCallBack);
        }

        /// <summary>
        /// Puts each changed field back to its backup value, resets its column tag to Normal, and
        /// flags it for writing.
        /// </summary>
        public static void Restore(DBKey key, List<MKeyWord> restoreKeywords, AsyncCallback RestoreCompleted)
        {
            // Each field is compared with its backup independently, so only the differing fields
            // are flagged and written.
            foreach (MKeyWord keyword in restoreKeywords)
            {
                if (keyword.IsGroupPrice != keyword.IsGroupPriceBackup)
                {
                    keyword.IsGroupPrice = keyword.IsGroupPriceBackup;
                    keyword.IsEnabled_IsGroupPrice = true;
                    // Reverting IsGroupPrice resets PriceTag, not IsGroupPriceTag.
                    keyword.PriceTag = MelrorixEnum.ColumnState.UnChanged;
                }
                // Match type is restored and its column tag reset.
                if (keyword.MatchType != keyword.MatchTypeBackup)
                {
                    keyword.MatchType = keyword.MatchTypeBackup;
                    keyword.IsEnabled_MatchType = true;
                    keyword.MatchTypeTag = MelrorixEnum.ColumnState.UnChanged;
                }
                if (keyword.Pause != keyword.PauseBackup)
                {
                    keyword.Pause = keyword.PauseBackup;
                    keyword.IsEnabled_Pause = true;
                    keyword.PauseTag = MelrorixEnum.ColumnState.UnChanged;
                }
                // Price is compared with != on doubles, so any difference, however small, triggers
                // the restore.
                if (keyword.Price != keyword.PriceBackup)
                {
                    keyword.Price = keyword.PriceBackup;
                    keyword.IsEnabled_Price = true;
                    keyword.PriceTag = MelrorixEnum.ColumnState.UnChanged;
                }
                // String != compares by value, so null and an empty string count as different and
                // null is restored over "".
                if (keyword.VisitUrl != keyword.VisitUrlBackup)
                {
                    keyword.VisitUrl = keyword.VisitUrlBackup;
                    keyword.IsEnabled_VisitUrl = true;
                    keyword.VisitUrlTag = MelrorixEnum.ColumnState.UnChanged;
                }
                if (keyword.MobileVisitUrl != keyword.MobileVisitUrlBackup)
                {
                    keyword.MobileVisitUrl = keyword.MobileVisitUrlBackup;
                    keyword.IsEnabled_MobileVisitUrl = true;
                    keyword.MobileVisitUrlTag = MelrorixEnum.ColumnState.UnChanged;
                }
                // The row Tag is restored last from TagBackup.
                if (keyword.Tag != keyword.TagBackup)
                {
                    keyword.Tag = keyword.TagBackup;
                    keyword.IsEnabled_Tag = true;
                }
            }
            // Update runs even when nothing differed, with every model in the list.
            Update(key, restoreKeywords, RestoreCompleted);
        }

        public static List<MKeyWord> GetUploadKeywordsAll(DBKey key,List<MPlan> planSelect, List<string> failedPlan, List<string> failedGroup)
        {
            // Results are appended in Add, Update, Delete order, as the three queries at the end
            // run.
            List<MKeyWord> allKeywords = new List<MKeyWord>();
            List<string> planUuids = new List<string>();
            // Plans listed in failedPlan are excluded. Both lists must be non-null.
            foreach (MPlan plan in planSelect)
            {
                if (!failedPlan.Contains(plan.Planuuid))
                {
                    planUuids.Add(plan.Planuuid);
                }
            }
            // The plan condition uses the filtered uuids, so plans listed in failedPlan never
            // contribute keywords.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere whereId = new SqlWhere();
            whereId.ColumnName = Model.EKeyWord.Planuuid.ToString();
            whereId.Search = Model.SearchSign.Contain;
            whereId.Value = planUuids.ToArray();
            wheres.Add(whereId);
            SqlWhere where = new SqlWhere();
            where.Connection = ConnectionSign.And;
            where.ColumnName = Model.EKeyWord.Tag.ToString();
            where.Search = Model.SearchSign.Equal;
            where.Value = MyTools.MyToInt32(Model.MelrorixEnum.OnlineType.Add).ToString();
            wheres.Add(where);
            SqlWhere where1 = new SqlWhere();
            where1.Connection = ConnectionSign.And;
            where1.ColumnName = Model.EKeyWord.Groupuuid.ToString();
            // where1 is built even when it is not used. Its Value is set only inside the check.
            where1.Search = Model.SearchSign.NotContain;
            // The NotIn condition on groups is added only when failed groups exist, because an
            // empty NotIn list is not emitted.
            if (failedGroup!= null && failedGroup.Count > 0)
            {
                where1.Value = failedGroup.ToArray();
                wheres.Add(where1);
            }
            // The same where list is run three times, changing only the Tag value, to collect
            // Added, then Updated, then Deleted keywords in that order.
            allKeywords.AddRange(Setting.iKeyWord.GetList(key, wheres, null, null, null));
            where.Value = MyTools.MyToInt32(Model.MelrorixEnum.OnlineType.Update).ToString();
            allKeywords.AddRange(Setting.iKeyWord.GetList(key, wheres, null, null, null));
            where.Value = MyTools.MyToInt32(Model.MelrorixEnum.OnlineType.Delete).ToString();
            // Keywords in failed groups are excluded from all three queries alike.
            allKeywords.AddRange(Setting.iKeyWord.GetList(key, wheres, null, null, null));
            return allKeywords;
        }

        /// <summary>
        /// Keywords in the plan with the negative-word local state whose text is not among the
        /// given negative or exact-negative words.
        /// </summary>
        public static List<MKeyWord> GetNegKeywordsAll(DBKey key, string[] negwords, string[] exnegwords,string planuuId)
        {
            // LocalState equal to KeywordNegwords is the base condition, and all later ones are
            // joined with And.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where = new SqlWhere();
            where.ColumnName = Model.EKeyWord.LocalState.ToString();
            where.Search = Model.SearchSign.Equal;
            where.Value = Convert.ToInt32(Model.MelrorixEnum.ErrorCode.KeywordNegwords);
            wheres.Add(where);
            // Each word list adds its own NotContain condition only when non-empty, so a null or
            // empty list places no restriction on the text.
            if (negwords != null && negwords.Length > 0)
            {
                SqlWhere where1 = new SqlWhere();
                where1.Connection = ConnectionSign.And;
                where1.ColumnName = Model.EKeyWord.Cpc.ToString();
                where1.Search = Model.SearchSign.NotContain;
                where1.Value = negwords;
                wheres.Add(where1);
            }
            if (exnegwords != null && exnegwords.Length > 0)
            {
                SqlWhere where2 = new SqlWhere();
                where2.Connection = ConnectionSign.And;
                where2.ColumnName = Model.EKeyWord.Cpc.ToString();
                where2.Search = Model.SearchSign.NotContain;
                where2.Value = exnegwords;
                wheres.Add(where2);
            }
            // The plan condition is added last and is always present.
            SqlWhere where3 = new SqlWhere();
            where3.Connection = ConnectionSign.And;
            where3.ColumnName = Model.EKeyWord.Planuuid.ToString();
            where3.Search = Model.SearchSign.Equal;
            where3.Value = planuuId;
            wheres.Add(where3);
            return Setting.iKeyWord.GetList(key, wheres, null, null, null);
        }

        public static bool IsNegwordRepeatKwd(DBKey key, string negword, string planuuid)
        {
            // True when the plan already has a keyword whose text equals negword. Only the uuid
            // column is loaded.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where = new SqlWhere();
            where.Connection = ConnectionSign.And;
            where.ColumnName = EKeyWord.Cpc.ToString();
            where.Search = SearchSign.Equal;
            where.Value = negword;
            wheres.Add(where);
            SqlWhere where1 = new SqlWhere();
            where1.Connection = ConnectionSign.And;
            where1.ColumnName = EKeyWord.Planuuid.ToString();
            where1.Value = planuuid;
            where1.Search = SearchSign.Equal;
            wheres.Add(where1);
            // A null list from the data layer counts as false.
            List<MKeyWord> keywords = Setting.iKeyWord.GetList(key, wheres, null, null, null, EKeyWord.KeyWorduuid);
            return keywords != null && keywords.Count > 0;
        }

        /// <summary>
        /// Maps plan uuid to plan name for the listed plans that contain a keyword with exactly
        /// this text.
        /// </summary>
        public static Dictionary<string, string> GetNegKeywordsAllPlanName(DBKey key, string negword, List<string> planuuIds)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where = new SqlWhere();
            where.Connection = ConnectionSign.And;
            where.ColumnName = EKeyWord.Cpc.ToString();
            where.Search = SearchSign.Equal;
            where.Value = negword;
            wheres.Add(where);
            SqlWhere where1 = new SqlWhere();
            where1.Connection = ConnectionSign.And;
            where1.ColumnName = EKeyWord.Planuuid.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = planuuIds.ToArray();
            wheres.Add(where1);
            List<MKeyWord> keywords = Setting.iKeyWord.GetList(key, wheres, null, null, null);
            // The set keeps one entry per plan, so the second query's IN list has no repeats.
            HashSet<string> Planuuids = new HashSet<string>();
            foreach (MKeyWord m in keywords)
            {
                if (!Planuuids.Contains(m.Planuuid))
                {
                    Planuuids.Add(m.Planuuid);
                }
            }
            // where1 is replaced with a fresh condition on the plan table, using the EPlan column
            // name.
            where1 = new SqlWhere();
            where1.ColumnName = EPlan.Planuuid.ToString();
            where1.Search = SearchSign.Contain;
            where1.Value = Planuuids.ToArray();
            // Only the plan uuid and name are read from the plan table.
            List<MPlan> plans = Setting.iPlan.GetList(key, new List<SqlWhere>() { where1 }, null, null, null, EPlan.Planuuid, EPlan.CpcPlanName);
            Dictionary<string, string> dicPlanName = new Dictionary<string, string>();
            foreach (MPlan m in plans)
            {
                // Each plan appears once here, since the IN list above held distinct uuids.
                dicPlanName.Add(m.Planuuid, m.CpcPlanName);
            }
            return dicPlanName;
        }

        /// <summary>
        /// Writes report figures onto keywords by cpcid in a single multi-statement batch. A null
        /// or empty report does nothing.
        /// </summary>
        public static void UpdateReport(DBKey key, List<MReportDay> report)
        {
            if (report == null || report.Count == 0)
                return;
            StringBuilder sb = new StringBuilder();
            // One UPDATE statement per report row, each ending in a semicolon, all collected into
            // one string.
            foreach (MReportDay r in report)
            {
                sb.Append("update Keyword set RClick=");
                // Numbers are appended with current-culture formatting, the same as in
                // UpdateByIndexes.
                sb.Append(r.RClick);
                sb.Append(",RCost=");
                sb.Append(r.RCost);
                sb.Append(",RCpc=");
                sb.Append(r.RCpc);
                sb.Append(",RCtr=");
                sb.Append(r.RCtr);
                sb.Append(",RImpression=");
                sb.Append(r.RImpression);
                sb.Append(" where cpcid=");
                // Rows are matched on cpcid against the report's KeywordID. Keywords without a
                // matching server id are not touched.
                sb.Append(r.KeywordID);
                sb.Append(";");
            }
            // All statements go to the database in one call.
            Setting.iKeyWord.ExecuteNonQuery(key, sb.ToString());
        }

        /// <summary>
        /// 关键词验证
        /// </summary>
        /// <param name="aModelKeyWords">关键词对象</param>
        /// <returns>关键词检查集</returns>
        public ModelKeywordCheckings IsExists(DBKey key, List<ModelKeywordChecking> aModelKeyWords, AsyncCallback Check_Callback
       )
        {

            // IsExists is the only instance method here. It reads no instance state and calls only
            // static members.
            ModelKeywordCheckings aModelKeywordChecking = new ModelKeywordCheckings();

            int count = aModelKeyWords.Count;

            // An exception anywhere in the loop is swallowed by the empty catch and the partly
            // filled result is returned. Entries after the failing one are not checked.
            try
            {

                // Invalid entries go to Errors. Valid ones are looked up by group uuid when
                // GroupID > 0, or otherwise by plan name, group name and text through a join.
                foreach (ModelKeywordChecking checking in aModelKeyWords)
                {
                    if (!checking.IsTrue)
                    {
                        aModelKeywordChecking.Errors.Add(checking);

                    }
                    else
                    {
                        List<MKeyWord> keowords = new List<MKeyWord>();
                        // A positive GroupID is taken to mean the check carries a group uuid,
                        // which then allows the cheaper indexed lookup.
                        if (checking.GroupID > 0)
                        {
                            keowords = GetSameNameKeywords(key, checking.GroupUuid, checking.Keyword);
                        }
                        else
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append("SELECT k.* FROM [Keyword]  AS k ");
                            sb.Append("inner JOIN \"Group\" as g on k.GroupID = g.GroupID ");
                            sb.Append("inner JOIN \"Plan\" as p on K.PlanID = p.CpcPlanId ");
                            // Each name goes through MyTools.SqlStringGetValue before joining the
                            // text. Keywords join to groups on GroupID and to plans on PlanID
                            // against CpcPlanId.
                            sb.Append("where  p.CpcPlanName =" + MyTools.SqlStringGetValue(checking.PlanName) + " and g.GroupName=" + MyTools.SqlStringGetValue(checking.GroupName) + " and k.Cpc=" + MyTools.SqlStringGetValue(checking.Keyword));
                            keowords = Setting.iKeyWord.GetCustomQuery(key, sb.ToString());
                        }

                        // Existence only needs one matching row, but all matches are kept for
                        // KeyList below.
                        bool blExists = keowords.Count > 0 ? true : false;
                        if (blExists)
                        {
                            aModelKeywordChecking.Keywords.Add(checking);
                        }
                        else
                        {
                            // A valid check with no match is moved to Errors with the reason set,
                            // so every input ends in Keywords or Errors.
                            checking.ErrorReason = ModelKeywordChecking.Error.CpcNotExists;
                            aModelKeywordChecking.Errors.Add(checking);
                        }
                        // Every matching row is added to KeyList, so one check can contribute
                        // several keywords.
                        aModelKeywordChecking.KeyList.AddRange(keowords);
                    }

                }
            }
            catch
            {
            }
            return aModelKeywordChecking;

        }

        /// <summary>
        /// 根据Excel添加关键词
        /// </summary>
        /// <param name="liKeywords">关键词信息表集合</param>
        /// <param name="imp">操作结果信息</param>
        /// <returns>关键词导入集合</returns>
        public static List<ModelImpKeywordDTO> ImportKeywordFromExcel(DBKey key, List<ModelImpKeywordDTO> liKeywords, ref ImportResultDTO imp, object sender)
        {
            // sender must be the BackgroundWorker that reports progress.
            BackgroundWorker _backgroundWorker = (BackgroundWorker)sender;

            // Starts true and only ever becomes false, so any failed row makes the final result a
            // failure.
            bool blImportResult = true;

            // door collects the accepted models, which also serve as the in-batch duplicate check
            // further down.
            List<MKeyWord> door = new List<MKeyWord>();
            string planName = string.Empty;
            string groupName = string.Empty;
            List<MPlan> plans = new List<MPlan>();
            List<MGroup> groups = new List<MGroup>();
            // account is used below without a null check. A missing account id throws on the first
            // row that passes the plan check.
            MAccount account = BAccount.GetAccountByAccountId(key, MyTools.MyToInt64(imp.AccountID));
            // Holds the ReaptTag of every row accepted so far, for the duplicate test against
            // earlier rows.
            HashSet<int> repeatTagSet = new HashSet<int>();
            // A single stopwatch times parsing and then inserting, and is reset between the two.
            Stopwatch sw = new Stopwatch();
            int count = 0;
            sw.Reset();
            sw.Start();

            // liKeywords is only null-checked here. The foreach below still throws on null.
            if (liKeywords != null)
            {
                // Converts keyword and URLs to simplified characters in place before any checks
                // run.
                ConvertKeywords(liKeywords);
            }

            //循环读取关键词
            foreach (ModelImpKeywordDTO keyImp in liKeywords)
            {
                // count is the 1-based number of the current row.
                count++;
                // Progress is reported every 100 rows as a percentage. For example, row 300 of
                // 1200 reports 25.
                if (count % 100 == 0)
                {
                    // ReportProgress is called on the worker passed in, which must have
                    // WorkerReportsProgress enabled or the call throws InvalidOperationException.
                    _backgroundWorker.ReportProgress(count * 100 / liKeywords.Count);
                }
                //验证推广计划名称
                if (planName != keyImp.PlanName)
                {
                    // The plan is looked up only when the name differs from the previous row, so
                    // files sorted by plan avoid repeated queries.
                    planName = keyImp.PlanName;
                    plans = BPlan.GetPlansByName(key, new string[] { planName });
                    // Clearing groupName forces a fresh group lookup under the new plan, even when
                    // the group name repeats.
                    groupName = null;
                }
                // plans keeps the last lookup, so rows with the same plan name reuse it.
                if (plans == null || plans.Count < 1)
                {
                    imp.FailedReason = imp.FailedReason + "推广计划名称不存在" + ";";
                    blImportResult = false;
                    keyImp.ImportResult = false;
                    keyImp.FailedReason = "推广计划名称不存在";
                    // A missing plan also resets planName, so the next row repeats the lookup even
                    // with the same name.
                    planName = string.Empty;
                    continue;
                }
                //验证关键词正确性
                List<string> errorMessage = new List<string>();
                // Mutates the caller's DBKey so that every later call uses the import account.
                key.Key = imp.AccountID.ToString();
                // The import account's domains are given to the row's validation.
                keyImp.DomainUrls = account.domains;
                // InsertValidate fills errorMessage. Its messages are joined with ";" into both
                // the row reason and the overall reason.
                if (!keyImp.InsertValidate(ref errorMessage))
                {
                    blImportResult = false;
                    imp.FailedReason = imp.FailedReason + string.Join(";", errorMessage.ToArray());
                    keyImp.ImportResult = false;
                    keyImp.FailedReason = string.Join(";", errorMessage.ToArray());
                    continue;
                }

                //验证推广组要确保不重复
                if (groupName != keyImp.GroupName)
                {
                    // The group is cached by name, like the plan.
                    groupName = keyImp.GroupName;
                    // Groups are searched only within the first matching plan.
                    groups = BGroup.GetGroupsByName(key, new string[] { groupName }, plans[0].Planuuid);
                }
                // Only the first match of the plan and group lookups is used from here on.
                if (groups == null || groups.Count < 1)
                {
                    imp.FailedReason = imp.FailedReason + "推广组名称不存在" + ";";
                    blImportResult = false;
                    keyImp.ImportResult = false;
                    keyImp.FailedReason = "推广组名称不存在";
                    // Clearing groupName makes the next row look the group up again.
                    groupName = string.Empty;
                    continue;
                }
                else if (groups[0] != null)
                {
                    // A row is rejected when an earlier row in this file had the same repeat tag,
                    // or when the database already holds it.
                    if (repeatTagSet.Contains(keyImp.ReaptTag) || IsHaveSameKeyInOneGroup(key, keyImp.Keyword, groups[0]))
                    {
                        imp.FailedReason = imp.FailedReason + "同组内关键词已经存在" + ";";
                        blImportResult = false;
                        keyImp.ImportResult = false;
                        keyImp.FailedReason = "同组内关键词已经存在";
                        continue;
                    }
                }
                // Only the first matching plan is used.
                MPlan plan = plans[0];
                // A second guard against duplicates within this batch, comparing plan, group and
                // text.
                if (door.Exists(model => model.Planuuid.Equals(plan.Planuuid) && model.Groupuuid.Equals(groups[0].Groupuuid) && model.Cpc.Equals(keyImp.Keyword)))
                {
                    imp.FailedReason = imp.FailedReason + "同组内关键词已经存在" + ";";
                    blImportResult = false;
                    keyImp.ImportResult = false;
                    keyImp.FailedReason = "同组内关键词已经存在";
                    continue;
                }

                // plans is never null here, because of the earlier check.
                if (plans != null)
                {
                    // The negative-word check runs when either the phrase or the exact list is
                    // non-empty.
                    if ((plan.NegativeWords != null && plan.NegativeWords.Length > 0) || (plan.ExactNegativeWords != null && plan.ExactNegativeWords.Length > 0))
                    {
                        // Array.IndexOf compares whole entries with string equality, so with
                        // NegativeWords [a, b] the keyword a is rejected and ab is not.
                        if ((plan.NegativeWords != null && Array.IndexOf<string>(plan.NegativeWords, keyImp.Keyword) >= 0) || (plan.ExactNegativeWords != null && Array.IndexOf<string>(plan.ExactNegativeWords, keyImp.Keyword) >= 0))
                        {
                            imp.FailedReason = imp.FailedReason + "关键词已经属于该组下的否定词/精确否定词" + ";";
                            blImportResult = false;
                            keyImp.ImportResult = false;
                            keyImp.FailedReason = "关键词已经属于该组下的否定词/精确否定词";
                            continue;
                        }
                    }
                }

                //根据匹配方式获取匹配类型
                int matchType = 0;
                // Text labels map to match type: broad gives 1, exact gives 0, phrase gives 2 for
                // accounts in DicSmallAccounts and 0 otherwise. An unrecognised label stays 0.
                if (keyImp.MatchType.Equals("广泛") || keyImp.MatchType.Equals("广泛匹配"))
                {
                    // keyImp.MatchType must be non-null, because Equals is called on it.
                    matchType = 1;
                }
                else if (keyImp.MatchType.Equals("精确") || keyImp.MatchType.Equals("精确匹配"))
                {
                    matchType = 0;
                }
                else if (keyImp.MatchType.Equals("词组") || keyImp.MatchType.Equals("词组匹配"))
                {
                    // Whether phrase becomes 2 depends on the account id being listed in
                    // DicSmallAccounts.
                    if (MelrorixEnum.MySmallAccount.DicSmallAccounts.ContainsKey(Convert.ToInt64(imp.AccountID)))
                    {
                        matchType = 2;
                    }
                    else
                    {
                        matchType = 0;
                    }
                }

                //根据是否使用分组默认价格来获取价格
                double price = 0;
                // The group's MaxPrice is taken when the row asks for the group price.
                if (keyImp.IsUseGroupPrice)
                {
                    price = groups[0].MaxPrice;
                }
                // An explicit bid overrides the group price. For example, IsUseGroupPrice true
                // with KeywordPrice "1.2" stores 1.2 and clears the group-price flag.
                if (!string.IsNullOrEmpty(keyImp.KeywordPrice))
                {
                    price = Convert.ToDouble(keyImp.KeywordPrice);
                    keyImp.IsUseGroupPrice = false;
                }

                // New models get a generated uuid and Tag Add, with CpcId and qualities at 0, so
                // they count as local additions not yet on the server. The RepeatTag is computed
                // from the group uuid and text, the same inputs as IsHaveSameKeyInOneGroup.
                door.Add(new MKeyWord()
                {
                    KeyWorduuid = NewUUID(key),                    
                    Planuuid = plan.Planuuid,                    
                    Groupuuid = groups[0].Groupuuid,                    
                    Cpc = keyImp.Keyword,
                    CpcId = 0,
                    CpcQuality = 0,
                    CpcMobileQuality = 0,
                    CreateTime =DateTime.Now,
                    GroupID = groups[0].GroupID,
                    IsShow = 1,
                    MatchType = (MelrorixEnum.MatchType)matchType,
                    Pause = keyImp.Pause,
                    CpcPlanId = plan.CpcPlanId,
                    Price = price,
                    Status = (MelrorixEnum.StatusAll)keyImp.Status,
                    Tag = MelrorixEnum.OnlineType.Add,
                    UpdateTime =DateTime.Now,
                    VisitUrl = keyImp.NavigateUrl,
                    MobileVisitUrl = keyImp.MobileNavigateUrl,
                    IsGroupPrice = (bool)(keyImp.IsUseGroupPrice),
                    LocalState = default(MelrorixEnum.ErrorCode),
                    RepeatTag = ModelService.KeywordValue.GetKeywordRepeatTag(groups[0].Groupuuid, keyImp.Keyword)
                });
                // The tag is recorded only after the model is added, so rows rejected above never
                // block later ones.
                if (!repeatTagSet.Contains(keyImp.ReaptTag))
                {
                    repeatTagSet.Add(keyImp.ReaptTag);
                }
            }
            sw.Stop();
            // The count logged is every row, not only the accepted ones.
            MyLog.TimeLog.Print.Debug(String.Format("解析新增的关键词：{0}个，{1}毫秒", liKeywords.Count, sw.ElapsedMilliseconds));
            MyLog.Bll.Print.Debug("解析文件完成");
            sw.Reset();
            sw.Start();
            // Accepted rows are inserted together after the loop, so a row that fails validation
            // never stops the others.
            Insert(key, door, null);
            // The insert has no callback.
            sw.Stop();
            MyLog.TimeLog.Print.Debug(String.Format("入库新增的关键词：{0}个，{1}毫秒", liKeywords.Count, sw.ElapsedMilliseconds));
            // Clears the local reference to the stopwatch.
            sw = null;
            MyLog.Bll.Print.Debug("保存数据库操作完成");
            // Failure on any single row marks the whole import as failed.
            imp.OpResult = blImportResult ? "导入成功" : "导入失败";
            // The same list is returned with ImportResult and FailedReason filled per row.
            return liKeywords;
        }

        /// <summary>
        /// 修改关键词导入
        /// </summary>
        /// <param name="liKeywords"></param>
        /// <param name="imp"></param>
        /// <returns></returns>
        public static List<ModelImpKeywordDTO> ModifyKeywordFromExcel(DBKey key, List<ModelImpKeywordDTO> liKeywords, ref ImportResultDTO imp,
          AsyncCallback Import_Callback)
        {
            // Starts true and only turns false, as in ImportKeywordFromExcel.
            bool blImportResult = true;
            Stopwatch sw = new Stopwatch();
            // A null list reports failure and returns null.
            if (liKeywords == null)
            {
                blImportResult = false;
                imp.OpResult = blImportResult ? "导入成功" : "导入失败";
                return null;
            }
            sw.Reset();
            sw.Start();
            // The conversion runs before any lookup, so plan, group and keyword matching use
            // simplified text.
            ConvertKeywords(liKeywords);
            // door holds the models that will be written.
            List<MKeyWord> door = new List<MKeyWord>();
            foreach (ModelImpKeywordDTO keyImp in liKeywords)
            {
                // m starts as a blank model and is replaced by the stored keyword only when plan,
                // group and keyword all resolve.
                MKeyWord m = new MKeyWord();
                if (!string.IsNullOrEmpty(keyImp.PlanName))
                {
                    // The plan is looked up for every row, with no caching by name.
                    List<MPlan> lstPlans = BPlan.GetPlansByName(key,new string[] { keyImp.PlanName });
                    // A missing plan skips the row.
                    if (lstPlans == null || lstPlans.Count < 1)
                    {
                        imp.FailedReason = imp.FailedReason + "推广计划名称不存在" + ";";
                        blImportResult = false;
                        keyImp.ImportResult = false;
                        keyImp.FailedReason = "推广计划名称不存在";
                        continue;
                    }

                    if (!string.IsNullOrEmpty(keyImp.GroupName))
                    {
                        // The plan is looked up a second time here instead of reusing lstPlans.
                        List<MGroup> lstGroups = BGroup.GetGroupsByName(key, new string[] { keyImp.GroupName }, BPlan.GetPlansByName(key, new string[] { keyImp.PlanName })[0].Planuuid);

                        // A missing group skips the row, and the group table is not queried again
                        // for it.
                        if (lstGroups == null || lstGroups.Count < 1)
                        {
                            imp.FailedReason = imp.FailedReason + "推广组名称不存在" + ";";
                            blImportResult = false;
                            keyImp.ImportResult = false;
                            keyImp.FailedReason = "推广组名称不存在";
                            continue;
                        }

                        // When the plan, group or keyword column is empty, m stays a fresh model.
                        // It is then validated and kept only if its Tag ends up Updated.
                        if (!string.IsNullOrEmpty(keyImp.Keyword))
                        {
                            // Only the first matching plan is checked for negative words.
                            MPlan plan = lstPlans[0];

                            // The negative-word check is the same exact-entry test as in the
                            // insert path.
                            if (plan != null)
                            {
                                if ((plan.NegativeWords != null && plan.NegativeWords.Length > 0) || (plan.ExactNegativeWords != null && plan.ExactNegativeWords.Length > 0))
                                {
                                    if ((plan.NegativeWords != null && Array.IndexOf<string>(plan.NegativeWords, keyImp.Keyword) >= 0) || (plan.ExactNegativeWords != null && Array.IndexOf<string>(plan.ExactNegativeWords, keyImp.Keyword) >= 0))
                                    {
                                        imp.FailedReason = imp.FailedReason + "关键词已经属于该组下的否定词/精确否定词" + ";";
                                        blImportResult = false;
                                        keyImp.ImportResult = false;
                                        keyImp.FailedReason = "关键词已经属于该组下的否定词/精确否定词";
                                        continue;
                                    }
                                }
                            }
                            // Matches by group uuid and exact text.
                            List<MKeyWord> lstKewords = GetSameNameKeywords(key, lstGroups[0].Groupuuid, keyImp.Keyword);
                            if (lstKewords == null || lstKewords.Count < 1)
                            {
                                imp.FailedReason = imp.FailedReason + "推广组中不存在该关键字" + ";";
                                blImportResult = false;
                                keyImp.ImportResult = false;
                                keyImp.FailedReason = "推广组中不存在该关键字";
                                continue;
                            }
                            // The first match is edited. Other rows with the same text in the
                            // group are left as they are.
                            m = lstKewords[0];
                        }
                    }
                }

                // errorMessage is new for each row.
                List<string> errorMessage = new List<string>();
                // Uses the current account's domains, not an account looked up from imp as the
                // insert path does.
                keyImp.DomainUrls = BAccount.CurrentAccount.domains;

                // UpdateValidate fills errorMessage, joined into the reasons as in the insert
                // path.
                if (!keyImp.UpdateValidate(ref errorMessage))
                {
                    blImportResult = false;
                    imp.FailedReason = imp.FailedReason + string.Join(";", errorMessage.ToArray());
                    keyImp.ImportResult = false;
                    keyImp.FailedReason = string.Join(";", errorMessage.ToArray());
                    continue;
                }

                // The match-type mapping is the same as in ImportKeywordFromExcel.
                int matchType = 0;
                if (keyImp.MatchType.Equals("广泛") || keyImp.MatchType.Equals("广泛匹配"))
                {
                    matchType = 1;
                }
                else if (keyImp.MatchType.Equals("精确") || keyImp.MatchType.Equals("精确匹配"))
                {
                    matchType = 0;
                }
                else if (keyImp.MatchType.Equals("词组") || keyImp.MatchType.Equals("词组匹配"))
                {
                    if (MelrorixEnum.MySmallAccount.DicSmallAccounts.ContainsKey(Convert.ToInt64(imp.AccountID)))
                    {
                        matchType = 2;
                    }
                    else
                    {
                        matchType = 0;
                    }
                }
                // When the row neither uses the group price nor gives a bid, price stays 0 and is
                // written as the keyword's bid.
                double price = 0;
 
                //当提交“使用组出价”时
                if (keyImp.IsUseGroupPrice)
                {
                    // A third lookup of plan and group to read the group's MaxPrice.
                    price = BGroup.GetGroupsByName(key,new string[] { keyImp.GroupName }, BPlan.GetPlansByName(key, new string[] { keyImp.PlanName })[0].Planuuid)[0].MaxPrice;
                }
                //自定义出价时
                if (!string.IsNullOrEmpty(keyImp.KeywordPrice))
                {
                    // Parsed with the current culture, so a bid that does not parse throws out of
                    // the loop.
                    price = Convert.ToDouble(keyImp.KeywordPrice);
                    keyImp.IsUseGroupPrice = false;
                }


                // For a found keyword this equals the stored text, since the keyword was matched
                // on it.
                m.Cpc = keyImp.Keyword;
                m.MatchType = (Model.MelrorixEnum.MatchType)matchType;
                // The bid is written without comparing to the old value. UpdateKeywprdsTag later
                // decides whether it changed.
                m.Price = price;
                // The group-price flag comes from the row after any explicit bid cleared it.
                m.IsGroupPrice = keyImp.IsUseGroupPrice;
                // UpdateTime is set for every processed row, written or not.
                m.UpdateTime = DateTime.Now;
                // An empty cell keeps the current URL, and the literal 删除 clears it.
                m.VisitUrl = string.IsNullOrEmpty(keyImp.NavigateUrl) ? m.VisitUrl : keyImp.NavigateUrl.Equals("删除") ? "" : keyImp.NavigateUrl;                
                // Same empty-keeps and delete-clears rule as the desktop URL.
                m.MobileVisitUrl = string.IsNullOrEmpty(keyImp.MobileNavigateUrl) ? m.MobileVisitUrl : keyImp.MobileNavigateUrl.Equals("删除") ? "" : keyImp.MobileNavigateUrl;
                // Validate recomputes the local state from the edited model. Its second argument
                // is null.
                m.LocalState = ModelService.KeywordValue.Validate(m, null);
                // Added rows keep Added. Others get their Tag recomputed from the change.
                MelrorixEnum.OnlineType storedTag = m.Tag;
                // Rows tagged Add keep that tag.
                if (MelrorixEnum.OnlineType.Add != m.Tag)
                {
                    // ValidateTag derives the new row Tag from the edited model.
                    m.Tag = ModelService.KeywordValue.ValidateTag(m);
                }
                // Only rows that come out Added or Updated, or that put a locally edited keyword back
                // to its downloaded values while its pause is as downloaded (the recomputed tag does
                // not compare the pause), are written. They are evicted from bindingDataKey so that
                // the price lookups read fresh data.
                if (m.Tag == MelrorixEnum.OnlineType.Update || m.Tag == MelrorixEnum.OnlineType.Add || storedTag == MelrorixEnum.OnlineType.Update && m.Pause == m.PauseBackup)
                {
                    // Only rows that pass the check above are written.
                    door.Add(m);
                    // Evicting the cached row keeps the price lookups from serving the pre-edit
                    // values.
                    if (bindingDataKey.ContainsKey(m.KeyWorduuid))
                    {
                        bindingDataKey.Remove(m.KeyWorduuid);
                    }
                    // Rows that pass validation but change nothing are not written, and their
                    // ImportResult is left as it was.
                    keyImp.ImportResult = true;
                }


            }
            // Parsing time covers the lookups and validation for every row.
            sw.Stop();
            MyLog.TimeLog.Print.Debug(String.Format("解析修改的关键词：{0}个，{1}毫秒", liKeywords.Count, sw.ElapsedMilliseconds));
            sw.Reset();
            sw.Start();
            // The column tags are recomputed from the backups before writing, which can demote a
            // row to NoChanged.
            UpdateKeywprdsTag(door);
            // Writes the models with the caller's callback.
            Update(key, door, Import_Callback);
            sw.Stop();
            MyLog.TimeLog.Print.Debug(String.Format("入库修改的关键词：{0}个，{1}毫秒", liKeywords.Count, sw.ElapsedMilliseconds));
            sw = null;
            // Any failed row makes the whole operation report failure.
            imp.OpResult = blImportResult ? "导入成功" : "导入失败";
            // Returns the input list with per-row results filled in.
            return liKeywords;
        }

        /// <summary>
        /// Converts traditional characters to simplified in the keyword and both URLs, in place.
        /// </summary>
        public static void ConvertKeywords(List<ModelImpKeywordDTO> liKeywords)
        {
            // A null list returns without doing anything.
            if (liKeywords == null)
            {
                return;
            }

            // The count is read once, and entries are replaced by index.
            int keywordCount = liKeywords.Count;
            for (int i = 0; i < keywordCount; i++)
            {
                // Each field is replaced with its converted form, so the caller's objects change.
                liKeywords[i].Keyword = CommonConvert.ConvertCHTToCHS(liKeywords[i].Keyword);
                liKeywords[i].NavigateUrl = CommonConvert.ConvertCHTToCHS(liKeywords[i].NavigateUrl);
                liKeywords[i].MobileNavigateUrl = CommonConvert.ConvertCHTToCHS( liKeywords[i].MobileNavigateUrl);
            }
        }

        public static bool IsHaveSameKeyInOneGroup(DBKey key, string cpc, MGroup originGroup)
        {
            // RepeatTag encodes group and text, so counting it answers whether the group already
            // has this keyword.
            int repeatTag = ModelService.KeywordValue.GetKeywordRepeatTag(originGroup.Groupuuid, cpc);
            // repeatTag is an int, so it is placed in the SQL text unquoted.
            string sql = "select count(1) from [keyword] where RepeatTag=" + repeatTag;
            int count = Convert.ToInt32(Setting.iKeyWord.ExecuteScalarCustom(key, sql));
            // Any count above zero means the group already has this keyword.
            if (count <= 0)
            {
                return false;
            }
            else { return true; }
        }

        /// <summary>
        /// Same check as the MGroup overload, taking the group uuid directly.
        /// </summary>
        public static bool IsHaveSameKeyInOneGroup(DBKey key, string cpc, string groupUuid)
        {
            int repeatTag = ModelService.KeywordValue.GetKeywordRepeatTag(groupUuid, cpc);
            string sql = "select count(1) from [keyword] where RepeatTag=" + repeatTag;
            int count = Convert.ToInt32(Setting.iKeyWord.ExecuteScalarCustom(key, sql));
            if (count <= 0)
            {
                return false;
            }
            else { return true; }
        }
        /// <summary>
        ///  将导入文件转换成DataTabel
        /// </summary>
        /// <param name="liKeyword"></param>
        /// <returns></returns>
        public static DataTable ConvertImpDTOToDataTable(List<ModelImpKeywordDTO> liKeyword)
        {
            // The first eight columns follow the positions GetKeywordImportDTO reads, 0 plan to 7
            // group price, so an exported file can be read back. The last two hold the result and
            // failure reason.
            DataTable dtImportExcel = new DataTable("Keywords");
            dtImportExcel.Columns.Add("推广计划名称（必填）");
            dtImportExcel.Columns.Add("推广组（必填）");
            dtImportExcel.Columns.Add("关键词（必填）");
            dtImportExcel.Columns.Add("匹配方式（必填）");
            dtImportExcel.Columns.Add("默认访问url（选填）");
            dtImportExcel.Columns.Add("移动访问URL（选填）");
            dtImportExcel.Columns.Add("出价（选填）");
            dtImportExcel.Columns.Add("是否使用组出价（必填）");
            dtImportExcel.Columns.Add("导入结果");
            dtImportExcel.Columns.Add("失败原因");
            // A null list returns null instead of an empty table.
            if (liKeyword != null)
            {
                foreach (ModelImpKeywordDTO keyword in liKeyword)
                {
                    double price = 0;
                    // A bid that is missing or empty is shown as 0.
                    if (keyword.KeywordPrice != null && keyword.KeywordPrice.Length > 0)
                    {
                        // A bid that does not parse is shown as 0 rather than failing the export.
                        try
                        {
                            price = Convert.ToDouble(keyword.KeywordPrice);
                        }
                        catch { }
                    }
                    DataRow drNew = dtImportExcel.NewRow();
                    drNew["推广计划名称（必填）"] = keyword.PlanName;
                    drNew["推广组（必填）"] = keyword.GroupName;
                    drNew["关键词（必填）"] = keyword.Keyword;
                    drNew["匹配方式（必填）"] = keyword.MatchType;
                    drNew["默认访问url（选填）"] = keyword.NavigateUrl;
                    drNew["移动访问URL（选填）"] = keyword.MobileNavigateUrl;
                    // The parsed number is written rather than the original text.
                    drNew["出价（选填）"] = price;
                    // The flag is written as the same text GetKeywordImportDTO treats as true, and
                    // anything else as its opposite.
                    drNew["是否使用组出价（必填）"] = keyword.IsUseGroupPrice ? "是" : "否";
                    drNew["导入结果"] = keyword.ImportResult? "导入成功" : "导入失败";
                    // Successful rows get an empty reason even if FailedReason holds text.
                    drNew["失败原因"] = keyword.ImportResult ? "" : keyword.FailedReason;
                    dtImportExcel.Rows.Add(drNew);
                }
            }
            else
            {
                return null;
            }

            return dtImportExcel;
        }

        /// <summary>
        /// 导入文件关键词列表集合
        /// </summary>
        /// <returns></returns>
        public static List<ModelImpKeywordDTO> GetKeywordImportDTO(DataTable dtKeyword)
        {
            // Reads columns by position: 0 plan, 1 group, 2 keyword, 3 match type, 4 URL, 5 mobile
            // URL, 6 bid, 7 use group price. Each cell is converted to half width, simplified and
            // cleaned. Rows start as successful and not paused.
            List<ModelImpKeywordDTO> keywordImportDTO = new List<ModelImpKeywordDTO>();
            // Every row of the table becomes a DTO, with no skipping. The table needs at least
            // eight columns.
            foreach (DataRow item in dtKeyword.Rows)
            {
                // The group name is trimmed and cleaned but not converted to half width or
                // simplified, unlike the keyword.
                string groupName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(item[1].ToString().Trim()));
                ModelImpKeywordDTO keyImpDto = new ModelImpKeywordDTO()
                {
                    GroupName = groupName,
                    IsGroupPriceEmpty = string.IsNullOrEmpty(item[7].ToString().Trim()),
                    IsUseGroupPrice = (MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(item[7].ToString()))) == "是" ? true : false),
                    Keyword = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(item[2].ToString().Trim())))),
                    KeywordPrice = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(item[6].ToString().Replace("<", "").Replace(">", ""))),
                    MatchType = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(item[3].ToString()))),
                    NavigateUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(item[4].ToString().Trim()))).Replace('。', '.'),
                    MobileNavigateUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace((item[5].ToString().Trim())))).Replace('。', '.'),
                    PlanName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(item[0].ToString().Trim())),
                    FailedReason = string.Empty,
                    ImportResult = true,
                    Pause = false
                };
                // Rows are added in table order.
                keywordImportDTO.Add(keyImpDto);
            }
            return keywordImportDTO;
        }

        /// <summary>
        /// 获取服务器KeywordIDS
        /// </summary>
        /// <returns>服务器KeywordID集合</returns>
        public static List<long> GetKeywordIDsServer(DBKey key)
        {
            // Values come back in the data layer's order.
            List<long> keywordIDs = new List<long>();

            // Only CpcId is loaded. Keywords inserted by ImportKeywordFromExcel carry CpcId 0
            // until set otherwise.
            List<MKeyWord> liKeyWord = Setting.iKeyWord.GetList(key, null, null, null, null, EKeyWord.CpcId);

            foreach (MKeyWord model in liKeyWord)
            {
                keywordIDs.Add(model.CpcId);
            }

            return keywordIDs;
        }

        /// <summary>
        /// 获取计划关键词重复数据
        /// </summary>
        /// <param name="matching">查询词匹配方式</param>
        /// <returns>重复数据集合</returns>
        public static List<String> GetPlanRepeateKeywords(DBKey key, MelrorixEnum.SearchMatching matching)
        {
            // Passes the match setting to the data layer, which returns the repeated keywords
            // within plans.
            return Setting.iKeyWord.GetPlanRepeateKeywords(key, matching);
        }
        /// <summary>
        /// 获取组关键词重复数据
        /// </summary>
        /// <param name="matching">查询词匹配方式</param>
        /// <returns>重复数据集合</returns>
        public static List<String> GetGroupRepeateKeywords(DBKey key, MelrorixEnum.SearchMatching matching)
        {
            // Same as GetPlanRepeateKeywords, at group level.
            return Setting.iKeyWord.GetGroupRepeateKeywords(key, matching);
        }

        /// <summary>
        /// 获取账户关键词重复数据
        /// </summary>
        /// <param name="matching">查询词匹配方式</param>
        /// <returns>重复数据集合</returns>
        public static List<String> GetAccountRepeateKeywords(DBKey key, MelrorixEnum.SearchMatching matching)
        {
            // Same, across the whole account.
            return Setting.iKeyWord.GetAccountRepeateKeywords(key, matching);
        }

        /// <summary>
        /// 获得关键词总条数
        /// </summary>
        /// <returns>关键词总条数</returns>
        public static int GetTotalKeywordCount(DBKey key)
        {
            // The raw scalar goes through MyTools.MyToInt32.
            object obj = Setting.iKeyWord.ExecuteScalarCustom(key, "SELECT count(1) From KeyWord");
            return MyTools.MyToInt32(obj);
        }

        public static void CreateCpcIndex(DBKey key)
        {
            // IF NOT EXISTS makes the index creation repeatable.
            Setting.iKeyWord.ExecuteNonQuery(key, "CREATE INDEX IF NOT EXISTS i_cpc ON KeyWord (cpc)");
        }

        /// <summary>
        /// 账户导入优化 新加索引
        /// </summary>
        /// <param name="key"></param>
        public static void CreatePlanuuidAndTagIndex(DBKey key)
        {
            // One index on Planuuid and Tag, the pair GetUploadKeywordsAll filters on.
            Setting.iKeyWord.ExecuteNonQuery(key, "CREATE INDEX IF NOT EXISTS keyword_index_tag ON KeyWord (Planuuid,Tag)");
        }

        /// <summary>
        /// 账户导入优化
        /// </summary>
        /// <param name="key"></param>
        public static void PreCountQuery(DBKey key)
        {

            // The result is discarded; the query is run only to warm the database before an
            // import.
            Setting.iKeyWord.ExecuteScalarCustom(key, "SELECT Groupuuid, count(CpcId) FROM KeyWord GROUP BY Groupuuid");
        }

        public static void UpdateKeywordPlanId(DBKey key, string planuuid, long planid)
        {
            // Copies a server plan id onto every keyword of one local plan.
            StringBuilder strSql = new StringBuilder("UPDATE KeyWord SET CpcPlanId = " + planid.ToString());
            // The uuid is quoted with doubled single quotes, and null becomes an empty literal
            // that matches no normal uuid.
            strSql.Append(" WHERE Planuuid = '" + (planuuid ?? string.Empty).Replace("'", "''") + "'");
            Setting.iKeyWord.ExecuteNonQuery(key, strSql.ToString());
        }

        public static void UpdateKeywordGroupId(DBKey key, Dictionary<string, long> grpUuidAndIdDic)
        {
            // One UPDATE per group, all in one batch.
            StringBuilder strSql = new StringBuilder();
            foreach (var k in grpUuidAndIdDic)
            {
                // Dictionary keys cannot be null, so Replace is always safe to call here.
                strSql.Append("UPDATE KeyWord SET GroupId = " + k.Value.ToString() + " WHERE Groupuuid = '" + k.Key.Replace("'", "''") + "';");
            }
            // An empty dictionary sends an empty string.
            Setting.iKeyWord.ExecuteNonQuery(key, strSql.ToString());
        }

        /// <summary>
        /// 更新关键词搜狗质量得分／状态信息
        /// </summary>
        /// <param name="aDbkey">数据库Key</param>
        /// <param name="cpcIdList">cpcid集合</param>
        /// <param name="qualityList">搜狗质量得分集合 </param>
        /// <param name="mbQualityList">搜狗移动质量得分集合 </param>
        /// <param name="statusList">关键词状态集合</param>
        /// <param name="pauseList">暂停状态集合</param>
        /// <param name="notShowReasonList">非展现原因集合</param>
        /// <param name="auditFailedReasonList">审核失败原因集合</param>
        public static void updateQualityAndStatus(DBKey aDbkey, List<long> cpcIdList, List<long> qualityList, List<long> mbQualityList, List<int> statusList,
            List<int> pauseList, List<string> notShowReasonList, List<string> auditFailedReasonList)
        {
            // Builds per-keyword UPDATE statements keyed by cpcid. All lists must be indexed in
            // parallel with cpcIdList and be at least as long.
            if (cpcIdList == null || cpcIdList.Count == 0)
            {
                return;
            }

            StringBuilder strSql = new StringBuilder();
            int i = 0;

            // i runs over cpcIdList, which sets the count for all other lists.
            for (i = 0; i < cpcIdList.Count; i++)
            {
                strSql.Append("update Keyword set CpcQuality=");
                // Numbers are appended as integers.
                strSql.Append(qualityList[i]);
                strSql.Append(", CpcMobileQuality=");
                strSql.Append(mbQualityList[i]);
                strSql.Append(", status=");
                strSql.Append(statusList[i]);
                strSql.Append(", pause=");
                strSql.Append(pauseList[i]);
                strSql.Append(",notshowreason=");
                // Text goes into double-quoted literals with embedded quotes doubled. SQLite falls
                // back to treating a double-quoted token as a string when no column has that name.
                strSql.Append("\"" + (notShowReasonList[i] ?? string.Empty).Replace("\"", "\"\"") + "\"");
                strSql.Append(",auditFailedReason=");
                strSql.Append("\"" + (auditFailedReasonList[i] ?? string.Empty).Replace("\"", "\"\"") + "\"");
                strSql.Append(" where cpcid=");
                // Rows are matched on cpcid.
                strSql.Append(cpcIdList[i]);
                strSql.Append(";");

                // Flushes every 1000 statements; the first flush happens at i = 1000 and carries
                // 1001 statements. The remainder is sent after the loop, even when it is empty.
                if (i != 0 && (i % 1000 == 0))
                {
                    Setting.iKeyWord.ExecuteNonQuery(aDbkey, strSql.ToString());
                    strSql = new StringBuilder();
                }
            }
            // Sends whatever remains after the last flush.
            Setting.iKeyWord.ExecuteNonQuery(aDbkey, strSql.ToString());
        }

        public static void advancedUpdate(DBKey aDbkey, string sql)
        {
            // The SQL text goes to the data layer unchanged.
            Setting.iKeyWord.ExecuteNonQuery(aDbkey, sql);
        }


        public static List<MKeyWord> GetModifiableKeywords(DBKey aDBKey, List<string> selectedKwdUuidList)
        {
            // Only selected keywords still tagged Add are returned.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = Model.EKeyWord.Tag.ToString();
            where1.Search = Model.SearchSign.Equal;
            // The Add tag is compared as an int.
            where1.Value = Convert.ToInt32(Model.MelrorixEnum.OnlineType.Add);
            wheres.Add(where1);
            SqlWhere where2 = new SqlWhere();
            where2.Connection = ConnectionSign.And;
            where2.ColumnName = Model.EKeyWord.KeyWorduuid.ToString();
            where2.Search = Model.SearchSign.Contain;
            where2.Value = selectedKwdUuidList.ToArray();
            wheres.Add(where2);
            return Setting.iKeyWord.GetList(aDBKey, wheres, null, null, null);


        }

        public static List<MKeyWord> GetKeywordByKeyworduuids(DBKey aDBKey, List<string> selectedKwdUuidList)
        {
            // Loads complete rows for the listed uuids.
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere where2 = new SqlWhere();
            where2.ColumnName = Model.EKeyWord.KeyWorduuid.ToString();
            where2.Search = Model.SearchSign.Contain;
            where2.Value = selectedKwdUuidList.ToArray();
            wheres.Add(where2);
            return Setting.iKeyWord.GetList(aDBKey, wheres, null, null, null);
        }


        public static List<MGroup> GetDistinctGroups(DBKey aDbkey, List<string> selectedKwdUuidList)
        {
            // An empty or null selection returns an empty list without querying.
            if (selectedKwdUuidList == null || selectedKwdUuidList.Count == 0)
            {
                return new List<MGroup>();
            }
            // For uuids [a, b] the text ends with in ('a','b')). The inner select finds each group
            // once, the outer loads its row.
            StringBuilder sql = new StringBuilder("select * from [Group] where Groupuuid in (select distinct Groupuuid from Keyword where keyworduuid in ('");
            // Quotes are doubled inside each uuid before the values are joined into the IN list.
            sql.Append(string.Join("','", selectedKwdUuidList.Select(u => (u ?? string.Empty).Replace("'", "''")).ToArray()));
            sql.Append("'))");

            // Runs through the group accessor, since the rows are groups.
            return Setting.iGroup.ExecuteQueryGroup(aDbkey, sql.ToString());
        }

        public static List<String> GetDistinctGroupUuids(DBKey aDbkey, List<SqlWhere> wheres)
        {
            // Passes the conditions straight through.
            return Setting.iKeyWord.GetDistinctGroupUuids(aDbkey, wheres);
        }

        public static List<string> GetDistinctPlanUuids(DBKey aDbkey, List<string> selectedKwdUuidList)
        {
            if (selectedKwdUuidList == null || selectedKwdUuidList.Count == 0)
            {
                return new List<string>();
            }
            // Same quoting as GetDistinctGroups, returning plan uuids.
            StringBuilder sql = new StringBuilder("select distinct Planuuid from Keyword where keyworduuid in ('");
            sql.Append(string.Join("','", selectedKwdUuidList.Select(u => (u ?? string.Empty).Replace("'", "''")).ToArray()));
            sql.Append("')");
            return Setting.iKeyWord.GetDistinctPlanUuids(aDbkey, sql.ToString());
        }

        public static void ExecuteNonQuery(DBKey aDbkey, string sql)
        {
            // Raw SQL is passed through unchanged.
            Setting.iKeyWord.ExecuteNonQuery(aDbkey, sql);
        }



        public static List<string> GetKeywordUuidsByRepeatTags(DBKey key, string[] repeatTags)
        {
            // Maps repeat tags back to keyword uuids. Several uuids can share one tag.
            SqlWhere where = new SqlWhere();
            where.ColumnName = Model.EKeyWord.RepeatTag.ToString();
            where.Search = Model.SearchSign.Contain;
            where.Value = repeatTags;

            // Only the uuid column is loaded.
            List<MKeyWord> list = Setting.iKeyWord.GetList(key, new List<SqlWhere> { where }, null, null, null, EKeyWord.KeyWorduuid);
            List<string> uuidList = new List<string>();
            list.ForEach(i =>
            {
                uuidList.Add(i.KeyWorduuid);
            });
            return uuidList;
        }

        public static List<string> GetRepeatTagsByKeywordUuids(DBKey key, string[] uuids)
        {
            SqlWhere where = new SqlWhere();
            where.ColumnName = Model.EKeyWord.KeyWorduuid.ToString();
            where.Search = Model.SearchSign.Contain;
            where.Value = uuids;

            // Only RepeatTag is loaded, and each tag is returned as a decimal string.
            List<MKeyWord> list = Setting.iKeyWord.GetList(key, new List<SqlWhere> { where }, null, null, null, EKeyWord.RepeatTag);
            List<string> repTagList = new List<string>();
            list.ForEach(i =>
            {
                repTagList.Add(i.RepeatTag.ToString());
            });
            return repTagList;
        }

        public static HashSet<int> GetDistinctColumnValuesByUuids(DBKey dBKey, List<String> keywordUuids, EKeyWord column)
        {
            // Passes the uuids and column to the data layer.
            return Setting.iKeyWord.GetDistinctColumnValuesByUuids(dBKey,keywordUuids,column);
        }

        public static bool idHaveOtherLocalState(DBKey dBKey, MelrorixEnum.ErrorCode errorCode)
        {
            // True when any keyword has a local state greater than errorCode, which depends on the
            // numeric order of ErrorCode values.
            StringBuilder sql = new StringBuilder("select localstate from keyword where localstate > ");
            sql.Append((int)errorCode);
            // limit 1 stops the query at the first row.
            sql.Append(" limit 1");
            // Runs through the idea accessor with raw SQL.
            var idox = Setting.iIdea.GetCustomQueryLocalState(dBKey, sql.ToString());
            if (idox .Count> 0)
                return true;
            return false;
        }

        public static List<String> GetDistinctPlanuuidAndGrpuuid(DBKey dBKey, List<String> uuids)
        {
            // Builds one Contain condition on the uuids and returns the data layer's
            // GetDistinctGroupUuids result.
            SqlWhere where = new SqlWhere();
            where.ColumnName = Model.EKeyWord.KeyWorduuid.ToString();
            where.Search = Model.SearchSign.Contain;
            where.Value = uuids.ToArray();
            return Setting.iKeyWord.GetDistinctGroupUuids(dBKey, new List<SqlWhere>() { where });
        }

        /// <summary>
        /// Sets each column tag by comparing the value with its backup. A row that is not Added and
        /// has every tag Normal drops to NoChanged. Rows that do differ keep their current Tag.
        /// </summary>
        public static void UpdateKeywprdsTag(List<MKeyWord> keywords)
        {
            // Each model's tags are set in place.
            foreach (MKeyWord m in keywords)
            {
                if (m.MatchTypeBackup != m.MatchType)
                {
                    m.MatchTypeTag = MelrorixEnum.ColumnState.Changed;
                }
                else
                {
                    m.MatchTypeTag = MelrorixEnum.ColumnState.UnChanged;
                }
                if (m.MobileVisitUrlBackup != m.MobileVisitUrl)
                {
                    m.MobileVisitUrlTag = MelrorixEnum.ColumnState.Changed;
                }
                else
                {
                    m.MobileVisitUrlTag = MelrorixEnum.ColumnState.UnChanged;
                }
                if (m.VisitUrlBackup != m.VisitUrl)
                {
                    m.VisitUrlTag = MelrorixEnum.ColumnState.Changed;
                }
                else
                {
                    m.VisitUrlTag = MelrorixEnum.ColumnState.UnChanged;
                }
                // Doubles are compared exactly, so any difference marks the price Changed.
                if (m.PriceBackup != m.Price)
                {
                    m.PriceTag = MelrorixEnum.ColumnState.Changed;
                }
                else
                {
                    m.PriceTag = MelrorixEnum.ColumnState.UnChanged;
                }
                if (m.PauseBackup != m.Pause)
                {
                    m.PauseTag = MelrorixEnum.ColumnState.Changed;
                }
                else
                {
                    m.PauseTag = MelrorixEnum.ColumnState.UnChanged;
                }
                // IsGroupPriceTag is set here and also takes part in the Default check below.
                if (m.IsGroupPriceBackup != m.IsGroupPrice)
                {
                    m.IsGroupPriceTag = MelrorixEnum.ColumnState.Changed;
                }
                else
                {
                    m.IsGroupPriceTag = MelrorixEnum.ColumnState.UnChanged;
                }
                // For example, an Update row whose price was put back to its backup, with nothing
                // else differing, becomes Default.
                if (m.Tag != MelrorixEnum.OnlineType.Add && m.MatchTypeTag == MelrorixEnum.ColumnState.UnChanged
                    && m.VisitUrlTag == MelrorixEnum.ColumnState.UnChanged && m.MobileVisitUrlTag == MelrorixEnum.ColumnState.UnChanged
                    && m.PauseTag == MelrorixEnum.ColumnState.UnChanged && m.PriceTag == MelrorixEnum.ColumnState.UnChanged
                    && m.IsGroupPriceTag == MelrorixEnum.ColumnState.UnChanged)
                {
                    // Rows tagged Add are never demoted.
                    m.Tag = MelrorixEnum.OnlineType.Default;
                }
            }
        }


        public static string NewUUID(DBKey key)
        {
            // Each call asks the generator for a new keyword uuid for this database.
            return RENNOTIA.DalSqlite.Common.UUIDGenerator.NewUUID(key, MelrorixEnum.UUIDGeneratorType.Keyword);
        }

        /// <summary>
        /// Runs one search per filter and intersects the resulting uuid sets.
        /// </summary>
        private static HashSet<string> Getuuids(List<BCommon.ParameterType> parameters)
        {
            // hs_return ends up holding the intersection of every filter's results.
            HashSet<string> hs_return = new HashSet<string>();
            HashSet<string> hstemp = new HashSet<string>();
            // isFirst marks that no non-empty set has been taken yet.
            bool isFirst = true;

            // A null or empty parameter list returns the empty set.
            if (parameters != null && parameters.Count > 0)
            {
                foreach (BCommon.ParameterType parameter in parameters)
                {
                    // Both parameter objects are built each time, and only one is used per filter.
                    Interface.JoinParameterType jParameter = new Interface.JoinParameterType();
                    Interface.NonJoinParameterType nParameter = new Interface.NonJoinParameterType();
                    // Works on a clone so that value scaling does not change the stored filter.
                    BCommon.ParameterType pk = parameter.Clone();

                    // result is assigned in every branch before use.
                    Interface.ColumnSearchRst result;

                    // Group status, group name and plan name are matched by joining to the group
                    // or plan table on the uuid.
                    if (pk.Name == "GroupStatus")
                    {
                        // Selects keyword uuids whose group's Status matches.
                        jParameter.SelectName = "Keyworduuid";
                        jParameter.TabName = "Keyword";
                        jParameter.WhereName = "Groupuuid";
                        // The group table name is passed quoted, while Plan below is passed bare.
                        jParameter.JoinTabName = "'Group'";
                        jParameter.Condition = Model.ColumnSearchCondition.Equal;
                        // Status always uses Equal, ignoring pk.Condition. The name searches use
                        // the filter's own condition.
                        jParameter.lstJoinElemt = new List<Interface.JoinElementType>() { new Interface.JoinElementType("Status", Model.ColumnSearchCondition.Equal, pk.listValue, false) };
                        result = new Interface.ColumnSearchRst(aDBKey, new Interface.JoinNameColumnSearch(jParameter));
                    }
                    else if (pk.Name == "GroupName")
                    {
                        jParameter.SelectName = "Keyworduuid";
                        jParameter.TabName = "Keyword";
                        jParameter.WhereName = "Groupuuid";
                        jParameter.JoinTabName = "'Group'";
                        jParameter.Condition = Model.ColumnSearchCondition.Equal;
                        // Searches group names with the filter's condition and values.
                        jParameter.lstJoinElemt = new List<Interface.JoinElementType>() { new Interface.JoinElementType("GroupName", pk.Condition, pk.listValue, true) };
                        result = new Interface.ColumnSearchRst(aDBKey, new Interface.JoinNameColumnSearch(jParameter));
                    }
                    else if (pk.Name == "CpcPlanName")
                    {
                        jParameter.SelectName = "Keyworduuid";
                        jParameter.TabName = "Keyword";
                        jParameter.WhereName = "Planuuid";
                        // Plan names are reached through the plan uuid.
                        jParameter.JoinTabName = "Plan";
                        jParameter.Condition = Model.ColumnSearchCondition.Equal;
                        // The plan name is searched with the filter's condition.
                        jParameter.lstJoinElemt = new List<Interface.JoinElementType>() { new Interface.JoinElementType("CpcPlanName", pk.Condition, pk.listValue, true) };
                        result = new Interface.ColumnSearchRst(aDBKey, new Interface.JoinNameColumnSearch(jParameter));
                    }
                    else if (numberTypeSet.Contains(pk.Name.ToLower()))
                    {
                        // Name matching against the number and string sets ignores case through
                        // ToLower. The join names above must match exactly.
                        nParameter.SelectName = "keyworduuid";
                        nParameter.TabName = "Keyword";
                        nParameter.WhereName = pk.Name;
                        // Xes takes two bounds.
                        if (pk.Condition == Model.ColumnSearchCondition.Xes)
                        {
                            double d1, d2;
                            // A between filter without two parseable numbers is skipped with
                            // continue, so it neither narrows nor empties the result.
                            if (pk.listValue == null || pk.listValue.Count < 2 || !double.TryParse(pk.listValue[0].ToString(), out d1) || !double.TryParse(pk.listValue[1].ToString(), out d2))
                                continue;
                            // Only these two names are scaled.
                            if (pk.Name.ToLower() == "rctr" || pk.Name.ToLower() == "rcpc")
                            {
                                // rctr and rcpc are compared at a scale of one million. For
                                // example, a filter value of 0.05 is searched as 50000.
                                d1 *= 1000000;
                                d2 *= 1000000;
                            }
                            // Clear runs on the new object's list before the bounds are added.
                            nParameter.ListValue.Clear();
                            nParameter.ListValue.Add(d1);
                            nParameter.ListValue.Add(d2);
                            nParameter.Condition = Model.ColumnSearchCondition.Xes;
                        }
                        else if (pk.Condition == Model.ColumnSearchCondition.LessOrEq)
                        {
                            double d;
                            // A non-numeric value skips the filter.
                            if (pk.listValue == null || pk.listValue.Count < 1 || !double.TryParse(pk.listValue[0].ToString(), out d))
                                continue;
                            if (pk.Name.ToLower() == "rctr" || pk.Name.ToLower() == "rcpc")
                            {
                                d *= 1000000;
                            }
                            nParameter.ListValue.Clear();
                            nParameter.ListValue.Add(d);
                            nParameter.Condition = Model.ColumnSearchCondition.LessOrEq;
                        }
                        else
                        {
                            // Every other condition is treated as greater-or-equal on the first
                            // value.
                            double d;
                            if (pk.listValue == null || pk.listValue.Count < 1 || !double.TryParse(pk.listValue[0].ToString(), out d))
                                continue;
                            if (pk.Name.ToLower() == "rctr" || pk.Name.ToLower() == "rcpc")
                            {
                                d *= 1000000;
                            }
                            nParameter.ListValue.Clear();
                            nParameter.ListValue.Add(d);
                            // The condition is set explicitly, whatever pk.Condition held.
                            nParameter.Condition = Model.ColumnSearchCondition.MoreOrEq;
                        }
                        // Number searches use the generic column search.
                        result = new Interface.ColumnSearchRst(aDBKey, new Interface.ColumnSearchForOther(nParameter));
                    }
                    else
                    {
                        // Filters outside the join names and the number set search their column
                        // directly.
                        nParameter.SelectName = "Keyworduuid";
                        nParameter.TabName = "Keyword";
                        nParameter.WhereName = pk.Name;
                        nParameter.Condition = pk.Condition;
                        // The clone's list is used as is.
                        nParameter.ListValue = pk.listValue;
                        // Names in the string set use the string search. Anything else uses the
                        // generic one.
                        if (strTypeSet.Contains(pk.Name.ToLower()))
                            result = new Interface.ColumnSearchRst(aDBKey, new Interface.ColumnSearchForString(nParameter));
                        else
                            result = new Interface.ColumnSearchRst(aDBKey, new Interface.ColumnSearchForOther(nParameter));
                    }

                    // Each filter runs its own query.
                    hstemp = result.GetValues();
                    // Any filter that matches nothing makes the whole result empty. An empty
                    // intersection also returns early.
                    if (hstemp != null && hstemp.Count > 0)
                    {
                        // The first non-empty set starts the result.
                        if (isFirst)
                        {
                            isFirst = false;
                            // The set is taken without a copy, so the IntersectWith calls change
                            // that returned set.
                            hs_return = hstemp;
                        }
                        else
                        {
                            // For example, {a, b, c} then {b, c, d} leaves {b, c}.
                            hs_return.IntersectWith(hstemp);
                        }
                        // An empty intersection returns at once, skipping the remaining filters.
                        if (hs_return.Count == 0)
                            return hs_return;
                    }
                    else
                    {
                        // A filter with no matches ends the search with an empty set.
                        return new HashSet<string>();
                    }
                }
            }
            // With no usable filters this is empty, which GetBindingDataIndex then treats as no
            // matches.
            return hs_return;
        }

        private static HashSet<string> GetuuidsbyFilters()
        {
            // The order follows the dictionary. The intersection does not depend on it, only how
            // early a search can stop.
            List<BCommon.ParameterType> lst = currentFilters.Values.ToList();
            // The stored filters are passed to Getuuids, which clones each before scaling.
            return Getuuids(lst);
        }
    }
}
