/*
 * Reads, filters and writes idea rows of the Idea table for one account database, mostly by
 * building SqlWhere lists that go to Setting.iIdea, with raw SQL strings for some counts and batch
 * updates. GetBindingDataIndex stores its DBKey in a static field that Getuuids searches with,
 * then intersects a custom query's ordered uuids with those matched by the filters in
 * currentFilters. Edits compare each column with its Backup copy to set Changed or UnChanged tags,
 * and an idea not tagged Add whose tags are all UnChanged goes back to Tag Default. Spreadsheet
 * rows become DTOs, are validated, matched to plans and groups, then inserted or updated in one
 * batch.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using RENNOTIA.Model;
using RENNOTIA.DalInterface;
using System.Data;
using static RENNOTIA.Model.MelrorixEnum;
using Melrorix.Language;
using System.Diagnostics;
using RENNOTIA.DalSqlite.Common;
using RENNOTIA.Log;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using RENNOTIA.API.Melrorix;

using MyTools = RENNOTIA.Common.MyTools;
namespace RENNOTIA.Bll
{
    public class BIdea
    {
        /// <summary>
        /// Key of the database last passed to GetBindingDataIndex; every column search built in
        /// Getuuids runs against it, so a filter search before any GetBindingDataIndex call uses a
        /// null key.
        /// </summary>
        static DBKey aDBKey;
        /// <summary>
        /// Only stored and read through FilterEnabled; no method in this class reads it.
        /// </summary>
        private static bool filterEnabled = false;
        /// <summary>
        /// Active filters keyed by name. AddFilters keeps only entries whose listValue holds at
        /// least one value, and GetBindingDataIndex filters in memory whenever this map is not
        /// empty.
        /// </summary>
        private static Dictionary<string, BCommon.ParameterType> currentFilters = new Dictionary<string, BCommon.ParameterType>();
        public static bool FilterEnabled { get { return filterEnabled; } set { filterEnabled = value; } }
        public static Dictionary<string, BCommon.ParameterType> CurrentFilters { get { return currentFilters; } }
        /// <summary>
        /// Merges filters into currentFilters: a value with a non-empty listValue adds or replaces
        /// its key, while a null value or empty list removes an existing key and is ignored for a
        /// new one. For example, merging {Title: ["a"], Pause: []} into {Pause: [x]} leaves only
        /// Title.
        /// </summary>
        public static void AddFilters(Dictionary<string, BCommon.ParameterType> filters)
        {
            foreach (var item in filters)
            {
                if (!currentFilters.ContainsKey(item.Key))
                {
                    if (item.Value != null && item.Value.listValue != null && item.Value.listValue.Count > 0)
                    {
                        currentFilters.Add(item.Key, item.Value);
                    }
                }
                else
                {
                    if (item.Value != null && item.Value.listValue != null && item.Value.listValue.Count > 0)
                    {
                        currentFilters[item.Key] = item.Value;
                    }
                    else
                    {
                        currentFilters.Remove(item.Key);
                    }
                }
            }
        }

        /// <summary>
        /// DataRows cached by idea uuid. GetBindingDataIndex clears it, and Update and
        /// ModifyIdeaFromExcel remove the uuids they save so no row cached before an edit is found
        /// for them. No method in this class adds entries.
        /// </summary>
        public static Dictionary<string,DataRow> bindingDataKey = new Dictionary<string,DataRow>();
        /// <summary>
        /// Ordered uuids picked by the last GetBindingDataIndex call. That method clears the list
        /// and then may assign a different list object, so a caller holding the earlier reference
        /// can be left with a cleared list that is no longer the field's value.
        /// </summary>
        public static List<string> ideaIndexList = new List<string>();
        
        /// <summary>
        /// Runs the given SQL through GetCustomQuery to get ordered idea uuids and, when filters
        /// are active, keeps only those also returned by the filter search, in query order. For
        /// example, a query result of [a, b, c] with filter uuids {c, a} gives [a, c]. The key is
        /// stored first because GetuuidsbyFilters reaches the database through aDBKey.
        /// </summary>
        public static void GetBindingDataIndex(DBKey key,string sql)
        {
            MyLog.Bll.Print.Debug("Begin GetBindingDataIndex Idea");
            aDBKey = key;
            SqlLimit limit = new SqlLimit();
            limit.EndLine = 1000;
            // Both caches are emptied before querying so no entry from an earlier query survives
            // into this one.
            if (bindingDataKey != null && bindingDataKey.Count > 0) bindingDataKey.Clear();
            if (ideaIndexList != null && ideaIndexList.Count > 0) ideaIndexList.Clear();
            //按过滤器在内存中过滤查询数据
            if (CurrentFilters.Count > 0)
            { 
                //先找出符合条件的UUID
                HashSet<string> hUUIDsByFilter = GetuuidsbyFilters();
                List<string> ls = Setting.iIdea.GetCustomQuery(key, sql);
                // When the filters match no uuid, nothing can pass, so the index becomes empty
                // even if the query returned rows; an empty query result gives an empty index too.
                if (ls != null && ls.Count > 0 &&  hUUIDsByFilter.Count>0)
                {
                    foreach (string s in ls)
                    {
                        if (hUUIDsByFilter.Contains(s))
                        {
                            ideaIndexList.Add(s);
                        }
                    } 
                }
                else
                { 
                    ideaIndexList = new List<string>();
                }
            }
            else
            {
                // Without filters the query result becomes the index list as returned.
                ideaIndexList = Setting.iIdea.GetCustomQuery(key, sql);
            }
            MyLog.Bll.Print.Debug("End GetBindingDataIndex Idea");
        }

        /// <summary>
        /// Answers whether any idea among the given uuids has the given Tag. Only IdeaID is read
        /// and the limit's EndLine is 1, since one matching row settles the answer.
        /// </summary>
        public static bool isHaveTag(DBKey key, OnlineType tag,List<string> uuids)
        {
            SqlLimit limit = new SqlLimit();
            limit.EndLine = 1;
            var wheres = new List<SqlWhere>() 
            { 
                new SqlWhere() { ColumnName = EIdea.Ideauuid.ToString(), Search = SearchSign.Contain, Value = uuids.ToArray() }, 
                new SqlWhere() { Connection = ConnectionSign.And, ColumnName = EIdea.Tag.ToString(), Search = SearchSign.Equal, Value = (short)tag }, 
            };
            var array = Setting.iIdea.GetList(key, wheres, null, null, limit, new EIdea[] { EIdea.IdeaID });
            return array != null && array.Count > 0;
        }

        /// <summary>
        /// Answers whether any idea among the given uuids holds, in column col, a value different
        /// from value. col is used as the column name exactly as passed; the read is limited the
        /// same way as in isHaveTag.
        /// </summary>
        public static bool isHaveOtherValue(DBKey key, string col,string value ,List<string> uuids)
        {
            SqlLimit limit = new SqlLimit();
            limit.EndLine = 1;
            var wheres = new List<SqlWhere>() 
            { 
                new SqlWhere() { ColumnName = col, Search = SearchSign.UnEqual, Value = value }, 
                new SqlWhere() { Connection = ConnectionSign.And, ColumnName = EIdea.Ideauuid.ToString(), Search = SearchSign.Contain, Value = uuids.ToArray() }, 
            };
            var array = Setting.iIdea.GetList(key, wheres, null, null, limit, new EIdea[] { EIdea.Ideauuid });
            return array != null && array.Count > 0;
        }

        /// <summary>
        /// Loads a DataTable of the ideas whose uuid is in indexs, ordered by sorts, through one
        /// Contain condition on Ideauuid.
        /// </summary>
        public static DataTable GetTableALL(DBKey key, List<SqlSort> sorts, string[] indexs)
        {
            SqlWhere selectIdea = new SqlWhere();
            selectIdea.ColumnName = EIdea.Ideauuid.ToString();
            selectIdea.Search = SearchSign.Contain;
            selectIdea.Value = indexs;
            return Setting.iIdea.GetTableALL(key,new List<SqlWhere>() { selectIdea }, sorts, null, null);
        }


        /// <summary>
        /// Collects the uuids of ideas whose RepeatTag is among repeatTags, reading only the uuid
        /// column. RepeatTag is the value that Restore, IsHaveSameIdeaInOneGroup and
        /// ImportIdeaFromExcel compute from group and content.
        /// </summary>
        public static List<String> GetIdeaUuidsByRepeatTags(DBKey key, string[] repeatTags)
        {
            SqlWhere selectIdea = new SqlWhere();
            selectIdea.ColumnName = EIdea.RepeatTag.ToString();
            selectIdea.Search = SearchSign.Contain;
            selectIdea.Value = repeatTags;
            List<MIdea> listIdea = Setting.iIdea.GetList(key, new List<SqlWhere>() { selectIdea }, null, null, null, new EIdea[] { EIdea.Ideauuid });
            List<String> uuidList = new List<String>();
            listIdea.ForEach(i => uuidList.Add(i.Ideauuid.ToString()));
            return uuidList;
        }
        /// <summary>
        /// Loads only ideas whose Tag is not zero, with the columns and their backups that Restore
        /// compares.
        /// </summary>
        public static List<MIdea> GetListRestoreByIndex(DBKey key, string[] indexs)
        {
            List<SqlWhere> wheres = new List<SqlWhere>();
            SqlWhere selectIdea = new SqlWhere();
            selectIdea.ColumnName = EIdea.Ideauuid.ToString();
            selectIdea.Search = SearchSign.Contain;
            selectIdea.Value = indexs;
            wheres.Add(selectIdea);
            SqlWhere selectIdeaTag = new SqlWhere();
            selectIdeaTag.Connection = ConnectionSign.And;
            selectIdeaTag.ColumnName = EIdea.Tag.ToString();
            selectIdeaTag.Search = SearchSign.UnEqual;
            selectIdeaTag.Value = 0;
            wheres.Add(selectIdeaTag);
            List<MIdea> list = Setting.iIdea.GetList(key, wheres, null, null, null, new EIdea[] {  EIdea.Ideauuid,
                                                                                                   EIdea.Planuuid,
                                                                                                   EIdea.Tag,
                                                                                                   EIdea.Groupuuid,
                                                                                                   EIdea.Title,
                                                                                                   EIdea.TitleBackup,
                                                                                                   EIdea.Description1,
                                                                                                   EIdea.Description1Backup,
                                                                                                   EIdea.Description2,
                                                                                                   EIdea.Description2Backup,
                                                                                                   EIdea.Pause,
                                                                                                   EIdea.PauseBackup,
                                                                                                   EIdea.ShowUrl,
                                                                                                   EIdea.ShowUrlBackup,
                                                                                                   EIdea.VisitUrl,
                                                                                                   EIdea.VisitUrlBackup,
                                                                                                   EIdea.MobileShowUrl,
                                                                                                   EIdea.MobileShowUrlBackup,
                                                                                                   EIdea.MobileVisitUrl,
                                                                                                   EIdea.MobileVisitUrlBackup,
                                                                                                   EIdea.TagBackup,
                                                                                                   EIdea.RepeatTag});
            return list;
        }

        public static void DataValidation( DBKey key, string[] groupuuids, string[] aRepTags, string[] bRepTags, params EValidationcolumn[] columns)
        {
            Setting.iIdea.DataValidation(key, groupuuids, aRepTags, bRepTags, columns);
        }
        /// <summary>
        /// Returns ideas, holding only their RepeatTag, whose RepeatTag is among the given ones; a
        /// null or empty list returns an empty list without a query.
        /// </summary>
        public static List<MIdea> GetExistRepeatTags(DBKey key, List<string> repleatTags)
        {
            if (repleatTags == null || repleatTags.Count == 0) return new List<MIdea>();
            SqlWhere selectIdeaTag = new SqlWhere();
            selectIdeaTag.ColumnName = EIdea.RepeatTag.ToString();
            selectIdeaTag.Search = SearchSign.Contain;
            selectIdeaTag.Value = repleatTags.ToArray();
            List<MIdea> listIdea = Setting.iIdea.GetList(key, new List<SqlWhere>() { selectIdeaTag }, null, null, null, new EIdea[] { EIdea.RepeatTag });
            return listIdea ;
        }


        /// <summary>
        /// Wraps the single idea in a list so both overloads go through the same batch insert and
        /// report through the same callback.
        /// </summary>
        public static void Insert(DBKey key, MIdea model, AsyncCallback InsertAsyncCallbackEvent)
        {
            Setting.iIdea.Insert(key, new List<MIdea>() { model }, InsertAsyncCallbackEvent);
        }

        public static void Insert(DBKey key, List<MIdea> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            Setting.iIdea.Insert(key, list, InsertAsyncCallbackEvent);
        }


        /// <summary>
        /// Saves only through the data layer; unlike the list overload it leaves bindingDataKey as
        /// it is.
        /// </summary>
        public static void Update(DBKey key, MIdea model, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            Setting.iIdea.Update(key, new List<MIdea>() { model }, UpdateAsyncCallbackEvnet);
        }

        /// <summary>
        /// Saves the ideas, then drops the bindingDataKey entry of each saved uuid so a later
        /// lookup does not return the DataRow cached before the edit. Restore, UpdateStateByIDs,
        /// UpdateUrl, UpdateMisc and ModifyIdeaFromExcel all save through this overload.
        /// </summary>
        public static void Update(DBKey key, List<MIdea> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            Setting.iIdea.Update(key, list, UpdateAsyncCallbackEvnet);
            //如果数据录入编辑区修改了创意值，在界面上更新值
            string c = string.Empty;
            foreach (MIdea item in list)
            {
                c = item.Ideauuid.ToString();
                if (bindingDataKey.ContainsKey(c))
                {
                    bindingDataKey.Remove(c);
                }
            }
        }

        /// <summary>
        /// The delete methods below differ only in the column matched, CpcPlanId, Planuuid, GroupID
        /// or Groupuuid, each with one Contain condition over the given array.
        /// </summary>
        public static void DeleteByCpcPlanId(DBKey key, string[] cpcPlanIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere selectIdea = new SqlWhere();
            selectIdea.ColumnName = EIdea.CpcPlanId.ToString();
            selectIdea.Search = SearchSign.Contain;
            selectIdea.Value = cpcPlanIds;
            Setting.iIdea.Delete(key, new List<SqlWhere>() { selectIdea }, DeleteAsyncCallbackEvnet);
        }


        public static void DeleteByCpcPlanuuid(DBKey key, string[] planuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere selectIdea = new SqlWhere();
            selectIdea.ColumnName = EIdea.Planuuid.ToString();
            selectIdea.Search = SearchSign.Contain;
            selectIdea.Value = planuuids;
            Setting.iIdea.Delete(key, new List<SqlWhere>() { selectIdea }, DeleteAsyncCallbackEvnet);

        }

        public static void DeleteByGroupIdS(DBKey key, string[] cpcGroupIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere selectIdea = new SqlWhere();
            selectIdea.ColumnName = EIdea.GroupID.ToString();
            selectIdea.Search = SearchSign.Contain;
            selectIdea.Value = cpcGroupIds;
            Setting.iIdea.Delete(key, new List<SqlWhere>() { selectIdea }, DeleteAsyncCallbackEvnet);
        }

        public static void DeleteByGroupuuids(DBKey key, string[] groupuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere selectIdea = new SqlWhere();
            selectIdea.ColumnName = EIdea.Groupuuid.ToString();
            selectIdea.Search = SearchSign.Contain;
            selectIdea.Value = groupuuids;
            Setting.iIdea.Delete(key, new List<SqlWhere>() { selectIdea }, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// Passes a null where list instead of any condition.
        /// </summary>
        public static void DeleteALL(DBKey key, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            Setting.iIdea.Delete(key, null, DeleteAsyncCallbackEvnet);
        }

        public static object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            return Setting.iIdea.ExecuteScalar(key, column, wheres, sorts, group, limit);
        }


        /// <summary>
        /// Returns the first idea whose uuid equals the given one, or null when none matches.
        /// </summary>
        public static MIdea GetIdeaByID(DBKey key, string uuid)
        {
            List<SqlWhere> selectIdeauuid = new List<SqlWhere>();
            SqlWhere ideauuid = new SqlWhere();
            ideauuid.ColumnName = EIdea.Ideauuid.ToString();
            ideauuid.Search = SearchSign.Equal;
            ideauuid.Value = uuid;
            selectIdeauuid.Add(ideauuid);
            List<MIdea> array = Setting.iIdea.GetList(key, selectIdeauuid, null, null, null, new EIdea[] { });
            if (array.Count > 0)
            {
                return array[0];
            }
            return null;
        }

        /// <summary>
        /// Maps server idea ids to ideas for ids given as strings. Ideas created by
        /// ImportIdeaFromExcel start with IdeaID 0, and rows with IdeaID 0 are left out here, so an
        /// id "0" never gets an entry; ModifyIdeaFromExcel looks such rows up by content instead.
        /// Dictionary.Add throws if two rows share a nonzero IdeaID.
        /// </summary>
        public static Dictionary<long, MIdea> GetIdeaByIdeaIds(DBKey key, string[] ideaids)
        {
            List<SqlWhere> selectIdea = new List<SqlWhere>();
            SqlWhere ideaid = new SqlWhere();
            ideaid.ColumnName = EIdea.IdeaID.ToString();
            ideaid.Search = SearchSign.Contain;
            ideaid.Value = ideaids;
            selectIdea.Add(ideaid);
            List<MIdea> modelIdeaArray = Setting.iIdea.GetList(key, selectIdea, null, null, null, new EIdea[] { });
            Dictionary<long, MIdea> dictAllIdeas = new Dictionary<long, MIdea>();
            foreach (var item in modelIdeaArray)
            {
                if (item.IdeaID != 0)
                {
                    dictAllIdeas.Add(item.IdeaID, item);
                }
            }
            return dictAllIdeas;
        }
        /// <summary>
        /// A null or empty id list returns an empty list without a query.
        /// </summary>
        public static List<MIdea> GetIdeaByIDs(DBKey key, List<string> ids)
        {
            List<SqlWhere> selectIdea = null;
            if (ids == null || ids.Count == 0) return new List<MIdea>();
            selectIdea = new List<SqlWhere>();
            SqlWhere ideauuid = new SqlWhere();
            ideauuid.ColumnName = EIdea.Ideauuid.ToString();
            ideauuid.Search = SearchSign.Contain;
            ideauuid.Value = ids.ToArray();
            selectIdea.Add(ideauuid);
            return Setting.iIdea.GetList(key, selectIdea, null, null, null, new EIdea[] { });
        }

        /// <summary>
        /// Groups ideas under their Groupuuid. The group clause on Groupuuid and Ideauuid yields
        /// one row per idea, and the loop appends each row to its group's list, creating that list
        /// on first sight. For example, rows (g1, i1), (g2, i2), (g1, i3) give {g1: [i1, i3], g2:
        /// [i2]}. An empty array returns an empty map, and a group without ideas gets no key.
        /// </summary>
        public static Dictionary<string, List<MIdea>> GetIdeasByGroupId(DBKey key, string[] groupUuids)
        {
            if (groupUuids.Length == 0) return new Dictionary<string, List<MIdea>>();
            List<SqlWhere> selectIdea = new List<SqlWhere>();
            SqlWhere groupId = new SqlWhere();
            groupId.ColumnName = EIdea.Groupuuid.ToString();
            groupId.Search = SearchSign.Contain;
            groupId.Value = groupUuids;
            selectIdea.Add(groupId);
            SqlGroup group = new SqlGroup();
            group.ColumnName = new string[] { EIdea.Groupuuid.ToString(), EIdea.Ideauuid.ToString() };

            List<MIdea> listAllIdea = Setting.iIdea.GetList(key, selectIdea, null, group, null, new EIdea[] { });
            Dictionary<string, List<MIdea>> dict = new Dictionary<string, List<MIdea>>();
            foreach (var item in listAllIdea)
            {
                List<MIdea> listIdeaTem = null;
                if (dict.ContainsKey(item.Groupuuid))
                {
                    dict.TryGetValue(item.Groupuuid, out listIdeaTem);
                }
                if (listIdeaTem == null)
                {
                    listIdeaTem = new List<MIdea>();
                    listIdeaTem.Add(item);
                    dict.Add(item.Groupuuid, listIdeaTem);
                }
                else
                {
                    dict[item.Groupuuid].Add(item);
                }
            }
            return dict;
        }


        public static List<MIdea> GetIdeaByGroupuuid(DBKey key, string groupuuid)
        {
            List<SqlWhere> selectIdea = new List<SqlWhere>();
            SqlWhere groupid = new SqlWhere();
            groupid.ColumnName = EIdea.Groupuuid.ToString();
            groupid.Search = SearchSign.Equal;
            groupid.Value = groupuuid;
            selectIdea.Add(groupid);
            return Setting.iIdea.GetList(key, selectIdea, null, null, null, new EIdea[] { });
        }
        /// <summary>
        /// A null or empty planuuid returns an empty list before any query.
        /// </summary>
        public static List<MIdea> GetIdeaByPlanuuid(DBKey key, string planuuid)
        {
            if (string.IsNullOrEmpty(planuuid)) return new List<MIdea>();
            List<SqlWhere> selectIdea = new List<SqlWhere>();
            SqlWhere planid = new SqlWhere();
            planid.ColumnName = EIdea.Planuuid.ToString();
            planid.Search = SearchSign.Equal;
            planid.Value = planuuid;
            selectIdea.Add(planid);
            return Setting.iIdea.GetList(key, selectIdea, null, null, null, new EIdea[] { });
        }
        /// <summary>
        /// Counts every idea row with count(1), passing no conditions.
        /// </summary>
        public static int IdeaCount(DBKey key)
        {
            return Convert.ToInt32(Setting.iIdea.ExecuteScalar(key, "count(1)", null, null, null, null));
        }
        /// <summary>
        /// Counts ideas whose Pause column equals 0, that is, ideas that are not paused.
        /// </summary>
        public static int EnabledIdeaCount(DBKey key)
        {
            SqlWhere unOnline = new SqlWhere();
            unOnline.ColumnName = EIdea.Pause.ToString();
            unOnline.Value = 0;
            unOnline.Search = SearchSign.Equal;
            return Convert.ToInt32(Setting.iIdea.ExecuteScalar(key, "count(1)", new List<SqlWhere>() { unOnline }, null, null, null));
        }

        /// <summary>
        /// Counts a plan's ideas with a raw SQL string; EscapeSql doubles quotes, so a planuuid
        /// such as a'b is written as 'a''b' inside the literal. A null or empty planuuid returns 0
        /// without a query.
        /// </summary>
        public static int GetIdeaCountByPlanuuid(DBKey key, string planuuid)
        {
            if (string.IsNullOrEmpty(planuuid)) return 0;
            StringBuilder queryIdeaCount = new StringBuilder();
            queryIdeaCount.Append(@"select count(1) from Idea where ");
            queryIdeaCount.Append(EIdea.Planuuid.ToString());
            queryIdeaCount.Append("='");
            queryIdeaCount.Append(EscapeSql(planuuid));
            queryIdeaCount.Append("'");
            return Convert.ToInt32(Setting.iIdea.ExecuteScalarCustom(key, queryIdeaCount.ToString()));
        }

        /// <summary>
        /// Same grouping as GetIdeasByGroupId, limited to one plan and to the given groups: the
        /// where list is Planuuid Equal And Groupuuid Contain. A null or empty planUuid returns an
        /// empty map before any query.
        /// </summary>
        public static Dictionary<string, List<MIdea>> GetIdeasByPlanUuid(DBKey key, string planUuid, string[] groupUuids)
        {
            if (string.IsNullOrEmpty(planUuid)) return new Dictionary<string, List<MIdea>>();
            List<SqlWhere> selectIdea = new List<SqlWhere>();
            SqlWhere plan = new SqlWhere();
            plan.ColumnName = EIdea.Planuuid.ToString();
            plan.Value = planUuid;
            plan.Search = SearchSign.Equal;
            selectIdea.Add(plan);
            SqlWhere groupWhere = new SqlWhere();
            groupWhere.Connection = ConnectionSign.And;
            groupWhere.ColumnName = EIdea.Groupuuid.ToString();
            groupWhere.Search = SearchSign.Contain;
            groupWhere.Value = groupUuids;
            selectIdea.Add(groupWhere);
            SqlGroup group = new SqlGroup();
            group.ColumnName = new string[] { EIdea.Groupuuid.ToString(), EIdea.Ideauuid.ToString() };
            Dictionary<string, List<MIdea>> dict = new Dictionary<string, List<MIdea>>();
            List<MIdea> listAllIdea = Setting.iIdea.GetList(key, selectIdea, null, group, null, new EIdea[] { });
            List<MIdea> listIdeaTem;
            foreach (MIdea idea in listAllIdea)
            {
                listIdeaTem = null;
                if (dict.ContainsKey(idea.Groupuuid))
                {
                    dict.TryGetValue(idea.Groupuuid, out listIdeaTem);
                }
                else
                {
                    listIdeaTem = new List<MIdea>();
                    dict.Add(idea.Groupuuid, listIdeaTem);
                }
                listIdeaTem.Add(idea);
            }
            return dict;
        }

        /// <summary>
        /// Deletes the ideas whose uuid is in ideaUuids, through one Contain condition.
        /// </summary>
        public static void DeleteById(DBKey key, string[] ideaUuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere ideauuid = new SqlWhere();
            ideauuid.ColumnName = EIdea.Ideauuid.ToString();
            ideauuid.Search = SearchSign.Contain;
            ideauuid.Value = ideaUuids;
            Setting.iIdea.Delete(key, new List<SqlWhere>() { ideauuid }, DeleteAsyncCallbackEvnet);
        }




        /// <summary>
        /// 获取创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="title"></param>
        /// <param name="desc1"></param>
        /// <param name="desc2"></param>
        /// <param name="visiturl"></param>
        /// <param name="showurl"></param>
        /// <param name="groupuuid"></param>
        /// <returns></returns>
        public static MIdea GetIdeaByTitle(DBKey key, string title, string desc1, string desc2, string visiturl, string showurl,
            string mobilevisiturl,string mobileshowurl, string groupuuid)
        {
            // Finds an idea by exact equality on title, both descriptions, the four urls and
            // groupuuid, all joined by And, and returns the first match or null.
            // ModifyIdeaFromExcel uses it for rows whose IdeaId is "0".
            List<SqlWhere> selectIdea = new List<SqlWhere>();
            SqlWhere tit = new SqlWhere();
            tit.ColumnName = EIdea.Title.ToString();
            tit.Search = SearchSign.Equal;
            tit.Value = title;
            selectIdea.Add(tit);
            SqlWhere d1 = new SqlWhere();
            d1.Connection = ConnectionSign.And;
            d1.ColumnName = EIdea.Description1.ToString();
            d1.Search = SearchSign.Equal;
            d1.Value = desc1;
            selectIdea.Add(d1);
            SqlWhere d2 = new SqlWhere();
            d2.Connection = ConnectionSign.And;
            d2.ColumnName = EIdea.Description2.ToString();
            d2.Search = SearchSign.Equal;
            d2.Value = desc2;
            selectIdea.Add(d2);
            SqlWhere vis = new SqlWhere();
            vis.Connection = ConnectionSign.And;
            vis.ColumnName = EIdea.VisitUrl.ToString();
            vis.Search = SearchSign.Equal;
            vis.Value = visiturl;
            selectIdea.Add(vis);
            SqlWhere sho = new SqlWhere();
            sho.Connection = ConnectionSign.And;
            sho.ColumnName = EIdea.ShowUrl.ToString();
            sho.Search = SearchSign.Equal;
            sho.Value = showurl;
            selectIdea.Add(sho);
            SqlWhere mvis = new SqlWhere();
            mvis.Connection = ConnectionSign.And;
            mvis.ColumnName = EIdea.MobileVisitUrl.ToString();
            mvis.Search = SearchSign.Equal;
            mvis.Value = mobilevisiturl;
            selectIdea.Add(mvis);
            SqlWhere msho = new SqlWhere();
            msho.Connection = ConnectionSign.And;
            msho.ColumnName = EIdea.MobileShowUrl.ToString();
            msho.Search = SearchSign.Equal;
            msho.Value = mobileshowurl;
            selectIdea.Add(msho);
            SqlWhere groupi = new SqlWhere();
            groupi.Connection = ConnectionSign.And;
            groupi.ColumnName = EIdea.Groupuuid.ToString();
            groupi.Search = SearchSign.Equal;
            groupi.Value = groupuuid;
            selectIdea.Add(groupi);
            List<MIdea> modIdeaArray = Setting.iIdea.GetList(key, selectIdea, null, null, null, new EIdea[] { });
            if (modIdeaArray == null || modIdeaArray.Count < 1)
            {
                return null;
            }
            return modIdeaArray[0];
        }

        /// <summary>
        /// 还原修改项
        /// </summary>
        /// <param name="key"></param>
        /// <param name="restoreIdeas"></param>
        /// <param name="RestoreCompleted"></param>
        public static void Restore(DBKey key, List<MIdea> restoreIdeas, AsyncCallback RestoreCompleted)
        {
            // For each column that differs from its Backup, the backup value is copied back, the
            // column's IsEnabled flag is set and its tag becomes UnChanged; columns already equal
            // are left alone. Tag also goes back to TagBackup. For example, an idea whose title
            // and visit url were edited gets both restored and both tags UnChanged, while its
            // descriptions are untouched.
            foreach (var item in restoreIdeas)
            {
                if (item.Title != item.TitleBackup)
                {
                    item.Title = item.TitleBackup;
                    item.TitleTag = ColumnState.UnChanged;
                }
                if (item.Description1 != item.Description1Backup)
                {
                    item.Description1 = item.Description1Backup;
                    item.IsEnabled_Description1 = true;
                    item.Description1Tag = ColumnState.UnChanged;
                }
                if (item.Description2 != item.Description2Backup)
                {

                    item.Description2 = item.Description2Backup;
                    item.IsEnabled_Description2 = true;
                    item.Description2Tag = ColumnState.UnChanged;
                }
                if (item.Pause != item.PauseBackup)
                {

                    item.Pause = item.PauseBackup;
                    item.IsEnabled_Pause = true;
                    item.PauseTag = ColumnState.UnChanged;
                }
                if (item.ShowUrl != item.ShowUrlBackup)
                {
                    item.ShowUrl = item.ShowUrlBackup;
                    item.IsEnabled_ShowUrl = true;
                    item.ShowUrlTag = ColumnState.UnChanged;
                }
                if (item.VisitUrl != item.VisitUrlBackup)
                {
                    item.VisitUrl = item.VisitUrlBackup;
                    item.IsEnabled_VisitUrl = true;
                    item.VisitUrlTag = ColumnState.UnChanged;
                }
                if (item.MobileShowUrl != item.MobileShowUrlBackup)
                {
                    item.MobileShowUrl = item.MobileShowUrlBackup;
                    item.IsEnabled_MobileShowUrlTag = true;
                    item.MobileShowUrlTag = ColumnState.UnChanged;
                }
                if (item.MobileVisitUrl != item.MobileVisitUrlBackup)
                {
                    item.MobileVisitUrl = item.MobileVisitUrlBackup;
                    item.IsEnabled_MobileVisitUrl = true;
                    item.MobileVisitUrlTag = ColumnState.UnChanged;
                }
                if (item.Tag != item.TagBackup)
                {
                    item.Tag = item.TagBackup;
                    item.IsEnabled_Tag = true;
                }
                // RepeatTag is recomputed after every column is restored, so it is derived from
                // the restored group, title, descriptions, show url and visit url; the mobile urls
                // are not inputs to it.
                item.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(item.Groupuuid, item.Title, item.Description1, item.Description2, item.ShowUrl, item.VisitUrl);
            }
            // Saving through the list Update also drops these uuids from bindingDataKey.
            Update(key, restoreIdeas, RestoreCompleted);
        }


        /// <summary>
        /// 创意上线操作
        /// </summary>
        /// <param name="key"></param>
        /// <param name="ideas"></param>
        /// <param name="tag"></param>
        /// <param name="UpdateStateCompleted"></param>
        public static void UpdateStateByIDs(DBKey key, List<MIdea> ideas, OnlineType tag, AsyncCallback UpdateStateCompleted)
        {
            // Sets the same Tag on every idea and marks Tag enabled before one batch Update; the
            // per-column tags are left as they are.
            foreach (var item in ideas)
            {
                item.Tag = tag;
                item.IsEnabled_Tag = true;
            }
            Update(key, ideas, UpdateStateCompleted);
        }

        /// <summary>
        /// 验证状态值
        /// </summary>
        /// <param name="ideas"></param>
        /// <param name="updateCallBack"></param>
        public static void UpdateUrl(DBKey key, List<MIdea> ideas, AsyncCallback updateCallBack)
        {
            // Retags the four url columns against their backups and marks each enabled. Then, by
            // the same rule as UpdateMisc and UpdateIdeasTag, a non-Add idea whose eight column
            // tags are all UnChanged gets Tag Default. For example, an Update idea whose only edit
            // was a visit url typed back to its backup ends as Default; an Add idea keeps Add
            // whatever its tags.
            foreach (var item in ideas)
            {
                if (item.VisitUrl == item.VisitUrlBackup)
                {
                    item.VisitUrlTag = ColumnState.UnChanged;
                }
                else
                {
                    item.VisitUrlTag = ColumnState.Changed;
                }
                item.IsEnabled_VisitUrl = true;
                if (item.ShowUrl == item.ShowUrlBackup)
                {
                    item.ShowUrlTag = ColumnState.UnChanged;
                }
                else
                {
                    item.ShowUrlTag = ColumnState.Changed;
                }
                item.IsEnabled_ShowUrl = true;
                if (item.MobileVisitUrl == item.MobileVisitUrlBackup)
                {
                    item.MobileVisitUrlTag = ColumnState.UnChanged;
                }
                else
                {
                    item.MobileVisitUrlTag = ColumnState.Changed;
                }
                item.IsEnabled_MobileVisitUrl = true;
                if (item.MobileShowUrl == item.MobileShowUrlBackup)
                {
                    item.MobileShowUrlTag = ColumnState.UnChanged;
                }
                else
                {
                    item.MobileShowUrlTag = ColumnState.Changed;
                }
                item.IsEnabled_MobileShowUrl = true;
                if (item.Tag!= OnlineType.Add
                   && item.Description1Tag == ColumnState.UnChanged
                   && item.Description2Tag == ColumnState.UnChanged
                   && item.PauseTag == ColumnState.UnChanged
                   && item.ShowUrlTag == ColumnState.UnChanged
                   && item.TitleTag == ColumnState.UnChanged
                   && item.VisitUrlTag == ColumnState.UnChanged
                   && item.MobileShowUrlTag == ColumnState.UnChanged
                   && item.MobileVisitUrlTag == ColumnState.UnChanged)
                {
                    item.Tag = OnlineType.Default;
                } 
            }
            Update(key, ideas, updateCallBack);
        }

        /// <summary>
        /// 获取待上传创意
        /// </summary>
        /// <param name="planSelect"></param>
        /// <param name="failedPlan"></param>
        /// <param name="failedGroup"></param>
        /// <returns></returns>
        public static List<MIdea> GetUploadIdeas(DBKey key, List<MPlan> planSelect, List<string> failedPlan, List<string> failedGroup)
        {
            // Gathers ideas waiting to upload from the selected plans that are not in failedPlan:
            // first those tagged Add, then Update, then Delete, so the result is ordered by that
            // kind. Ideas of groups in failedGroup are left out.
            List<MIdea> list = new List<MIdea>();
            List<string> planuuidS = new List<string>();
            foreach (var item in planSelect)
            {
                if (!failedPlan.Contains(item.Planuuid))
                {
                    planuuidS.Add(item.Planuuid);
                }
            }
            List<SqlWhere> selectIdea = new List<SqlWhere>();
            SqlWhere planuuid = new SqlWhere();
            planuuid.ColumnName = EIdea.Planuuid.ToString();
            planuuid.Search = SearchSign.Contain;
            planuuid.Value = planuuidS.ToArray();
            selectIdea.Add(planuuid);
            SqlWhere tag = new SqlWhere();
            tag.Connection = ConnectionSign.And;
            tag.ColumnName = EIdea.Tag.ToString();
            tag.Search = SearchSign.Equal;
            // The tag is compared with the enum's integer value in string form.
            tag.Value = MyTools.MyToInt32(OnlineType.Add).ToString();
            selectIdea.Add(tag);
            SqlWhere notInGroupuuid = new SqlWhere();
            notInGroupuuid.Connection = ConnectionSign.And;
            notInGroupuuid.ColumnName = EIdea.Groupuuid.ToString();
            notInGroupuuid.Search = SearchSign.NotContain;
            // The NotContain condition joins the where list only for a non-empty failedGroup, so a
            // null or empty list excludes no group.
            if (failedGroup != null && failedGroup.Count > 0)
            {
                notInGroupuuid.Value = failedGroup.ToArray();
                selectIdea.Add(notInGroupuuid);
            }
            list.AddRange(Setting.iIdea.GetList(key, selectIdea, null, null, null, new EIdea[] { }));
            // selectIdea holds this same tag object, so changing its Value before each GetList
            // reruns the same query for the next kind.
            tag.Value = MyTools.MyToInt32(OnlineType.Update).ToString();
            list.AddRange(Setting.iIdea.GetList(key, selectIdea, null, null, null, new EIdea[] { }));
            tag.Value = MyTools.MyToInt32(OnlineType.Delete).ToString();
            list.AddRange(Setting.iIdea.GetList(key, selectIdea, null, null, null, new EIdea[] { }));
            return list;
        }

        /// <summary>
        /// Writes report figures onto ideas matched by IdeaID, one update statement per report
        /// entry, all joined by semicolons and sent in one ExecuteNonQuery call; two entries give
        /// two statements in one string. A null or empty report returns without touching the
        /// database. The numbers are appended in their default string form.
        /// </summary>
        public static void UpdateReport(DBKey key, List<MReportDay> report)
        {
            if (report == null || report.Count == 0)
            {
                return;
            }
            StringBuilder sqlSB = new StringBuilder();
            foreach (var i in report)
            {
                sqlSB.Append("update Idea set RClick=");
                sqlSB.Append(i.RClick);
                sqlSB.Append(",RCost=");
                sqlSB.Append(i.RCost);
                sqlSB.Append(",RCpc=");
                sqlSB.Append(i.RCpc);
                sqlSB.Append(",RCtr=");
                sqlSB.Append(i.RCtr);
                sqlSB.Append(",RImpression=");
                sqlSB.Append(i.RImpression);
                sqlSB.Append(" where ideaid=");
                sqlSB.Append(i.IdeaID);
                sqlSB.Append(";");
            }
            Setting.iKeyWord.ExecuteNonQuery(key, sqlSB.ToString());
        }

        /// <summary>
        /// 判断同一组内是否有相同创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="idea"></param>
        /// <param name="groupuuid"></param>
        /// <returns></returns>
        public static bool IsHaveSameIdeaInOneGroup(DBKey key, ModelImpIdeaDTO idea, string groupuuid)
        {
            // Computes the RepeatTag the idea would have in groupuuid and counts stored ideas with
            // that tag; any count above zero counts as a duplicate. The group uuid is one of the
            // tag's inputs, the mobile urls are not, and the integer goes into the SQL without
            // quoting.
            int repeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(groupuuid, idea.IdeaTitle, idea.IdeaDescp1, idea.IdeaDescp2, idea.DisplayUrl, idea.NavigateUrl);
            string sql=@"select count(1) from [Idea] where RepeatTag="+repeatTag;
            int isHaveCount = Convert.ToInt32(Setting.iIdea.ExecuteScalarCustom(key, sql));
            if (isHaveCount <= 0)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Turns validated spreadsheet rows into new ideas. Each row needs an existing plan by
        /// name, a passing InsertValidate against the account's domains, an existing group by name
        /// within that plan, and no duplicate. A failing row gets ImportResult false and its
        /// reason, which is also appended to imp.FailedReason. Passing rows are inserted in one
        /// batch after the loop, and the same DTO list is returned carrying each row's result.
        /// </summary>
        public static List<RENNOTIA.Model.ModelImpIdeaDTO> ImportIdeaFromExcel(DBKey key, List<RENNOTIA.Model.ModelImpIdeaDTO> liIdeas, ref ImportResultDTO imp, AsyncCallback Import_Callback)
        {
            bool opResult = true;
            List<MIdea> listInsertIdeas = new List<MIdea>();
            List<MPlan> listPlan = new List<MPlan>();
            List<MGroup> listGroup = new List<MGroup>();
            HashSet<string> allUniqueKeys = new HashSet<string>();
            HashSet<string> allPlannames = new HashSet<string>();
            HashSet<string> allGroupnames = new HashSet<string>();
            // The domains are read once for the whole import, from the account whose id is
            // key.Key, and handed to every row before InsertValidate.
            var domainUrlsForImport = BAccount.GetAccountByAccountId(key, MyTools.MyToInt64(key.Key)).domains;

            Stopwatch stopwatch1 = new Stopwatch();
            stopwatch1.Reset();
            stopwatch1.Start();
            foreach (var item in liIdeas)
            {
                // The plan is queried on every row; allPlannames only spares the missing-plan
                // check for names already found on an earlier row.
                listPlan = BPlan.GetPlansByName(key, new string[] { item.PlanName });
                if (!allPlannames.Contains(item.PlanName))
                {
                    if (listPlan == null || listPlan.Count < 1)
                    {
                        imp.FailedReason += "推广计划不存在";
                        opResult = false;
                        item.ImportResult = false;
                        item.FailedReason = "推广计划不存在";
                        continue;
                    }
                    else { allPlannames.Add(item.PlanName); }
                }

                List<string> failedReasons = new List<string>();
                item.DomainUrls = domainUrlsForImport;
                // Validation runs after the plan check and before the group check, so a row with
                // an unknown plan reports only the plan reason.
                if (!item.InsertValidate(ref failedReasons))
                {
                    opResult = false;
                    imp.FailedReason += String.Join(";", failedReasons.ToArray());
                    item.ImportResult = false;
                    item.FailedReason = String.Join(";", failedReasons.ToArray());
                    continue;
                }

                listGroup = BGroup.GetGroupsByName(key, new string[] { item.GroupName }, listPlan[0].Planuuid);
                // Groups are remembered as planuuid|group name, so the same group name under two
                // plans, P1|G and P2|G, is tracked separately.
                if (!allGroupnames.Contains(listPlan[0].Planuuid + "|" + item.GroupName))
                {
                    if (listGroup == null || listGroup.Count < 1)
                    {
                        imp.FailedReason += "推广组不存在;";
                        opResult = false;
                        item.ImportResult = false;
                        item.FailedReason = "推广组不存在";
                        continue;
                    }
                    else
                    {
                        allGroupnames.Add(listPlan[0].Planuuid + "|" + item.GroupName);
                    }
                }


                if (listPlan != null && listPlan.Count >= 1 && listGroup != null && listGroup.Count >= 1)
                {
                    // uniqueKey catches duplicates inside this batch by plan, group and title,
                    // while IsHaveSameIdeaInOneGroup checks stored ideas by RepeatTag. So two rows
                    // in one group with the same title but different descriptions fail on the
                    // second row as a batch duplicate.
                    string uniqueKey = listPlan[0].Planuuid + "|" + listGroup[0].Groupuuid + "|" + item.IdeaTitle;
                    bool isHaveSameIdeaInOneGroup = IsHaveSameIdeaInOneGroup(key, item, listGroup[0].Groupuuid);
                    if (isHaveSameIdeaInOneGroup || allUniqueKeys.Contains(uniqueKey))
                    {
                        imp.FailedReason += "同组内创意已经存在;";
                        opResult = false;
                        item.ImportResult = false;
                        item.FailedReason = "同组内创意已经存在";
                        continue;
                    }
                    else
                    {
                        allUniqueKeys.Add(uniqueKey);
                        // New ideas start with Tag Add and IdeaID 0, and every Backup equals its
                        // current value, so comparing columns with their backups reads UnChanged
                        // until an edit.
                        MIdea tmpModelIdea = new MIdea
                        {
                            Ideauuid = NewUUID(key),
                            Planuuid = listPlan[0].Planuuid,
                            Groupuuid = listGroup[0].Groupuuid,
                            CreateTime = DateTime.Now,
                            Description1 = item.IdeaDescp1,
                            Description2 = item.IdeaDescp2,
                            GroupID = listGroup.Count < 1 ? 0 : listGroup[0].GroupID,
                            IdeaID = 0,
                            Pause =Convert.ToBoolean( item.Pause),
                            CpcPlanId = listPlan[0].CpcPlanId,
                            ShowUrl = item.DisplayUrl,
                            Tag = OnlineType.Add,
                            Title = item.IdeaTitle,
                            UpdateTime = DateTime.Now,
                            VisitUrl = item.NavigateUrl,
                            MobileShowUrl=item.MobileDisplayUrl,
                            MobileVisitUrl=item.MobileNavigateUrl,
                            LocalState = ErrorCode.Succeed,
                            // 赋值基准属性, as a single add sets them
                            TitleBackup = item.IdeaTitle, Description1Backup = item.IdeaDescp1, Description2Backup = item.IdeaDescp2,
                            VisitUrlBackup = item.NavigateUrl, ShowUrlBackup = item.DisplayUrl,
                            MobileVisitUrlBackup = item.MobileNavigateUrl, MobileShowUrlBackup = item.MobileDisplayUrl, PauseBackup = Convert.ToBoolean(item.Pause),
                            RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(listGroup[0].Groupuuid, item.IdeaTitle, item.IdeaDescp1, item.IdeaDescp2, item.DisplayUrl, item.NavigateUrl)
                        };
                        listInsertIdeas.Add(tmpModelIdea);
                    }
                }

            }
            stopwatch1.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("解析新增的推广创意：{0}个，{1}毫秒", liIdeas.Count, stopwatch1.ElapsedMilliseconds));
            stopwatch1.Reset();
            stopwatch1.Start();
            // Nothing is written before this point; every row that passed is inserted here in one
            // call, with no callback.
            Insert(key, listInsertIdeas, null);

            stopwatch1.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("入库新增的推广创意：{0}个，{1}毫秒", liIdeas.Count, stopwatch1.ElapsedMilliseconds));

            // OpResult holds the success text only if no row failed.
            imp.OpResult = (opResult ? "导入成功" : "导入失败");
            return liIdeas;
        }

        /// <summary>
        /// Applies spreadsheet edits to existing ideas, found by IdeaId, or by exact content when
        /// IdeaId is "0". Only ideas whose Tag ends up as OnlineManual, or that are put back to their
        /// downloaded text, are written. The result for each row goes onto its DTO, and OpResult
        /// reports failure if any row failed. A null list returns null and reports failure.
        /// </summary>
        public static List<RENNOTIA.Model.ModelImpIdeaDTO> ModifyIdeaFromExcel(DBKey key, List<RENNOTIA.Model.ModelImpIdeaDTO> liIdeas, ref ImportResultDTO imp, AsyncCallback Import_Callback)
        {
            bool opResult = true;
            if (liIdeas == null)
            {
                opResult = false;
                imp.OpResult = opResult ? "导入成功" : "导入失败";
                return null;
            }
            Stopwatch stopwatch1 = new Stopwatch();
            stopwatch1.Reset();
            stopwatch1.Start();
            List<MIdea> listUpdateIdeas = new List<MIdea>();
            HashSet<string> allIdeaids = new HashSet<string>();
            // Every IdeaId is gathered first so all rows are matched through one GetIdeaByIdeaIds
            // query instead of one per row; the HashSet drops repeated ids.
            foreach (var item in liIdeas)
            {
                allIdeaids.Add(item.IdeaId.ToString());
            }
            Dictionary<long, MIdea> dictAllIdeas = GetIdeaByIdeaIds(key, allIdeaids.ToArray<string>());
            foreach (var item in liIdeas)
            {
                // A row without an IdeaId fails before any plan, group or idea lookup.
                if (string.IsNullOrEmpty(item.IdeaId))
                {
                    imp.FailedReason += "创意ID未填写";
                    opResult = false;
                    item.ImportResult = false;
                    item.FailedReason = "创意ID未填写";
                    continue;
                }
                // mPlan and mGroup start as fresh objects, so a row without plan or group names
                // still has a group object whose Groupuuid the content lookup below reads.
                MPlan mPlan = new MPlan();
                MGroup mGroup = new MGroup();
                MIdea modelToUpdateIdea = null;
                if (!string.IsNullOrEmpty(item.PlanName))
                {
                    List<MPlan> listPlan = BPlan.GetPlansByName(key, new string[] { item.PlanName });
                    if (listPlan.Count < 1)
                    {
                        imp.FailedReason += "推广计划不存在";
                        opResult = false;
                        item.ImportResult = false;
                        item.FailedReason = "推广计划不存在";
                        continue;
                    }
                    mPlan = listPlan[0];
                    if (!string.IsNullOrEmpty(item.GroupName))
                    {
                        List<MGroup> listGroup = BGroup.GetGroupsByName(key, new string[] { item.GroupName }, mPlan.Planuuid);
                        if (listGroup == null || listGroup.Count < 1)
                        {
                            imp.FailedReason += "推广组不存在;";
                            opResult = false;
                            item.ImportResult = false;
                            item.FailedReason = "推广组不存在";
                            continue;
                        }
                        mGroup = listGroup[0];
                    }
                }
                // A nonzero IdeaId must be one of the ids loaded above; "0" is looked up by exact
                // content within the named group instead, since GetIdeaByIdeaIds leaves out rows
                // with IdeaID 0.
                if (item.IdeaId != "0")
                {
                    if (!dictAllIdeas.TryGetValue(MyTools.MyToInt64(item.IdeaId), out modelToUpdateIdea))
                    {
                        imp.FailedReason += "创意ID不存在";
                        opResult = false;
                        item.ImportResult = false;
                        item.FailedReason = "创意ID不存在";
                        continue;
                    }
                }
                else
                {
                    modelToUpdateIdea = BIdea.GetIdeaByTitle(key, item.IdeaTitle, item.IdeaDescp1, item.IdeaDescp2, item.NavigateUrl, item.DisplayUrl,item.MobileNavigateUrl,item.MobileDisplayUrl, mGroup.Groupuuid);
                }
                // Also covers the content lookup finding no idea.
                if (modelToUpdateIdea == null)
                {
                    imp.FailedReason += "创意ID不存在";
                    opResult = false;
                    item.ImportResult = false;
                    item.FailedReason = "创意ID不存在";
                    continue;
                }
                List<string> failedReasons = new List<string>();
                // Unlike the insert path, the domains come from BAccount.CurrentAccount rather
                // than from the account of key.
                item.DomainUrls = RENNOTIA.Bll.BAccount.CurrentAccount.domains;
                if (!item.UpdateValidate(ref failedReasons))
                {
                    opResult = false;
                    imp.FailedReason += String.Join(";", failedReasons.ToArray());
                    item.ImportResult = false;
                    item.FailedReason = String.Join(";", failedReasons.ToArray());
                    continue;
                }
                // Title, both descriptions and visit url are always replaced by the row's values;
                // the show and mobile urls follow the rules below.
                modelToUpdateIdea.Title = item.IdeaTitle;
                modelToUpdateIdea.Description1 = item.IdeaDescp1;
                modelToUpdateIdea.Description2 = item.IdeaDescp2;
                // The check puts http:// before a show url written without it: the same url stays as stored.
                modelToUpdateIdea.ShowUrl = MyTools.AddHttpHeader(modelToUpdateIdea.ShowUrl) == item.DisplayUrl ? modelToUpdateIdea.ShowUrl : item.DisplayUrl;
                modelToUpdateIdea.VisitUrl = item.NavigateUrl;
                // An empty mobile url cell keeps the stored value, as does the same show url. A cell
                // holding the literal "删除" clears it. Any other text replaces it.
                modelToUpdateIdea.MobileShowUrl = string.IsNullOrEmpty(item.MobileDisplayUrl) || MyTools.AddHttpHeader(modelToUpdateIdea.MobileShowUrl) == item.MobileDisplayUrl ? modelToUpdateIdea.MobileShowUrl : (item.MobileDisplayUrl.Equals("删除") ? "" : item.MobileDisplayUrl);
                modelToUpdateIdea.MobileVisitUrl = string.IsNullOrEmpty(item.MobileNavigateUrl) ? modelToUpdateIdea.MobileVisitUrl : (item.MobileNavigateUrl.Equals("删除") ? "" : item.MobileNavigateUrl);
                modelToUpdateIdea.UpdateTime = DateTime.Now;
                // LocalState is recomputed from the edited values so it matches what this row
                // wrote.
                modelToUpdateIdea.LocalState = ModelService.IdeaValue.Validate(modelToUpdateIdea, null);
                // The stored Tag is kept before ValidateTag replaces it, for the save check below.
                // Ideas still tagged Add skip ValidateTag and keep Add.
                OnlineType storedTag = modelToUpdateIdea.Tag;
                if (OnlineType.Add != modelToUpdateIdea.Tag)
                {
                    modelToUpdateIdea.Tag = RENNOTIA.Bll.ModelService.IdeaValue.ValidateTag(modelToUpdateIdea);
                }
                // Rows whose tag is OnlineManual are saved, and so are rows that put a locally
                // edited idea back to its downloaded text while its pause is as downloaded (the
                // recomputed tag does not compare the pause). Other rows are not saved and keep the
                // initial ImportResult that the DTO conversion set.
                if (modelToUpdateIdea.Tag == OnlineType.Update || storedTag == OnlineType.Update && modelToUpdateIdea.Pause == modelToUpdateIdea.PauseBackup)
                {
                    listUpdateIdeas.Add(modelToUpdateIdea);
                    if (BIdea.bindingDataKey.ContainsKey(modelToUpdateIdea.Ideauuid.ToString()))
                    {
                        BIdea.bindingDataKey.Remove(modelToUpdateIdea.Ideauuid.ToString());
                    }
                    item.ImportResult = true;
                }
            }
            stopwatch1.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("解析修改的推广创意：{0}个，{1}毫秒", liIdeas.Count, stopwatch1.ElapsedMilliseconds));
            stopwatch1.Reset();
            stopwatch1.Start();
            // Column tags are recomputed from the backups just before saving, which also turns a
            // non-Add idea with nothing changed back to Default.
            UpdateIdeasTag(listUpdateIdeas);
            BIdea.Update(key, listUpdateIdeas, null);
            stopwatch1.Stop();
            MyLog.TimeLog.Print.Debug(string.Format("入库修改的推广创意：{0}个，{1}毫秒", liIdeas.Count, stopwatch1.ElapsedMilliseconds));
            stopwatch1 = null;
            imp.OpResult = (opResult ? "导入成功" : "导入失败");
            return liIdeas;
        }
        /// <summary>
        /// The index on Planuuid and Tag matches the plan and tag conditions that GetUploadIdeas
        /// filters on; IF NOT EXISTS makes repeated calls harmless.
        /// </summary>
        public static void CreatePlanuuidAndTagIndex(DBKey key)
        {
            Setting.iKeyWord.ExecuteNonQuery(key, @"CREATE INDEX IF NOT EXISTS idea_index_tag ON Idea (Planuuid,Tag)");
        }


        /// <summary>
        /// Builds the result table of an import: the nine input columns in spreadsheet order plus
        /// result and failure reason columns. A null list returns null, an empty list gives a table
        /// with columns and no rows, and the reason cell is blank for successful rows.
        /// </summary>
        public static DataTable ConvertImpDTOToDataTable(List<ModelImpIdeaDTO> liIdea)
        {
            DataTable dtIdea = new System.Data.DataTable("Ideas");
            dtIdea.Columns.Add("推广计划名称（必填）", typeof(System.String));
            dtIdea.Columns.Add("推广组（必填）", typeof(System.String));
            dtIdea.Columns.Add("标题（必填）", typeof(System.String));
            dtIdea.Columns.Add("描述1（必填）", typeof(System.String));
            dtIdea.Columns.Add("描述2（选填）", typeof(System.String));
            dtIdea.Columns.Add("默认访问url（必填）", typeof(System.String));
            dtIdea.Columns.Add("默认显示url（选填）", typeof(System.String));
            dtIdea.Columns.Add("移动访问url（选填）", typeof(System.String));
            dtIdea.Columns.Add("移动显示URL（选填）", typeof(System.String));
            dtIdea.Columns.Add("导入结果", typeof(System.String));
            dtIdea.Columns.Add("失败原因", typeof(System.String));
            if (liIdea != null)
            {
                foreach (var item in liIdea)
                {
                    DataRow dr = dtIdea.NewRow();
                    dr["推广计划名称（必填）"] = item.PlanName;
                    dr["推广组（必填）"] = item.GroupName;
                    dr["标题（必填）"] = item.IdeaTitle;
                    dr["描述1（必填）"] = item.IdeaDescp1;
                    dr["描述2（选填）"] = item.IdeaDescp2;
                    dr["默认访问url（必填）"] = item.NavigateUrl;
                    dr["默认显示url（选填）"] = item.DisplayUrl;
                    dr["移动访问url（选填）"] = item.MobileNavigateUrl;
                    dr["移动显示URL（选填）"] = item.MobileDisplayUrl;
                    dr["导入结果"] = item.ImportResult ? "导入成功" : "导入失败";
                    dr["失败原因"] = item.ImportResult ? "" : item.FailedReason;
                    dtIdea.Rows.Add(dr);
                }
            }
            else
            {
                return null;
            }
            return dtIdea;
        }


        /// <summary>
        /// Reads sheet cells by position: 0 plan, 1 group, 2 title, 3 and 4 descriptions, 5 visit
        /// url, 6 show url, 7 mobile visit url, 8 mobile show url. Every cell is trimmed and passed
        /// through ReplaceSpace and ReplaceChar; title, descriptions and urls also go through
        /// ConvertFullToHalf, the title and descriptions through ConvertCHTToCHS, and in urls the
        /// ideographic full stop 。 becomes '.'. Each DTO starts with ImportResult true and Pause
        /// false.
        /// </summary>
        public static List<ModelImpIdeaDTO> GetIdeaImportDTO(DataTable dtIdea)
        {
            List<ModelImpIdeaDTO> liIdea = new List<ModelImpIdeaDTO>();
            foreach (DataRow dr in dtIdea.Rows)
            {
                liIdea.Add(new ModelImpIdeaDTO()
                {
                    DisplayUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(dr[6].ToString().Trim()))).Replace('。', '.'),
                    MobileDisplayUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(dr[8].ToString().Trim()))).Replace('。', '.'),
                    GroupName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(dr[1].ToString().Trim())),
                    IdeaDescp1 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(dr[3].ToString().Trim())))),
                    IdeaDescp2 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(dr[4].ToString().Trim())))),
                    IdeaTitle = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(dr[2].ToString().Trim())))),
                    NavigateUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(dr[5].ToString().Trim()))).Replace('。', '.'),
                    MobileNavigateUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(MyTools.ReplaceSpace(dr[7].ToString().Trim()))).Replace('。', '.'),
                    PlanName = MyConvert.ReplaceChar(MyTools.ReplaceSpace(dr[0].ToString().Trim())),
                    FailedReason = string.Empty,
                    ImportResult = true,
                    Pause=false
                });
            }
            return liIdea;
        }

        /// <summary>
        /// Same conversions as GetIdeaImportDTO shifted one column right, with column 0 read as
        /// IdeaId; here cells are neither trimmed nor passed through ReplaceSpace. ImportResult
        /// starts true, and ModifyIdeaFromExcel only sets it false on failure or true on save.
        /// </summary>
        public static List<ModelImpIdeaDTO> GetIdeaImportUpdateDTO(DataTable dtIdea)
        {
            List<ModelImpIdeaDTO> liIdea = new List<ModelImpIdeaDTO>();
            foreach (DataRow dr in dtIdea.Rows)
            {
                liIdea.Add(new ModelImpIdeaDTO()
                {
                    DisplayUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(dr[7].ToString())).Replace('。', '.'),
                    MobileDisplayUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(dr[9].ToString())).Replace('。', '.'),
                   GroupName = MyConvert.ReplaceChar(dr[2].ToString()),
                    IdeaDescp1 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(dr[4].ToString()))),
                    IdeaDescp2 = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(dr[5].ToString()))),
                    IdeaTitle = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(dr[3].ToString()))),
                    NavigateUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(dr[6].ToString())).Replace('。', '.'),
                    MobileNavigateUrl = MyConvert.ReplaceChar(MyConvert.ConvertFullToHalf(dr[8].ToString())).Replace('。', '.'),
                    PlanName = MyConvert.ReplaceChar(dr[1].ToString()),
                    IdeaId = MyConvert.ReplaceChar(dr[0].ToString()),
                    FailedReason = string.Empty,
                    ImportResult = true,
                    Pause = false
                });
            }
            return liIdea;
        }

        /// <summary>
        /// Collects the IdeaID of every stored idea, including 0 for ideas that have none yet.
        /// </summary>
        public static List<long> GetIdeaIDsServer(DBKey key)
        {
            var tmp = Setting.iIdea.GetList(key, null, null, null, null, new EIdea[] { });
            List<long> listIdeaIds = new List<long>();
            foreach (var adIdea in tmp)
            {
                listIdeaIds.Add(adIdea.IdeaID);
            }
            return listIdeaIds;
        }

        /// <summary>
        /// Counts all idea rows through a raw query, converting the returned object with MyToInt32.
        /// </summary>
        public static int GetTotalIdeaCount(DBKey key)
        {
            string ScalarStr = "SELECT count(1) From Idea";
            object obj = Setting.iIdea.ExecuteScalarCustom(key, ScalarStr);
            return MyTools.MyToInt32(obj);
        }

        /// <summary>
        /// Sets CpcPlanId on every idea of the plan; the uuid is escaped into the quoted literal.
        /// </summary>
        public static void UpdateIdeaPlanId(DBKey key, string planuuid, long planid)
        {
            StringBuilder sb = new StringBuilder("UPDATE Idea SET CpcPlanId = " + planid.ToString());
            sb.Append(" WHERE Planuuid = '" + EscapeSql(planuuid) + "'");
            Setting.iIdea.ExecuteNonQuery(key, sb.ToString());
        }

        /// <summary>
        /// One update statement per group uuid, all joined into one string and one call; an empty
        /// dictionary sends an empty string.
        /// </summary>
        public static void UpdateIdeaGroupId(DBKey key, Dictionary<string, long> grpUuidAndIdDic)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var i in grpUuidAndIdDic)
            {
                sb.Append("UPDATE Idea SET GroupId = " + i.Value.ToString() + " WHERE Groupuuid = '" + EscapeSql(i.Key) + "';");
            }
            Setting.iIdea.ExecuteNonQuery(key, sb.ToString());
        }

        /// <summary>
        /// Retags only the columns the editor choice covers, Title, Des1, Des2 or all three for
        /// TitleAndDesc; any other choice retags nothing but still applies the Default rule and
        /// saves. Each retagged column is marked enabled.
        /// </summary>
        public static void UpdateMisc(DBKey key, List<MIdea> aModelIdeas, ComBoxValue4AdvancedEditor ComBoxValue)
        {
            foreach (var item in aModelIdeas)
            {
                switch (ComBoxValue)
                {
                    case ComBoxValue4AdvancedEditor.Title:
                        // Equals is called on the backup value, so TitleBackup, and below
                        // Description1Backup and Description2Backup, must not be null here.
                        if (item.TitleBackup.Equals(item.Title))
                        {
                            item.TitleTag = ColumnState.UnChanged;
                        }
                        else
                        {
                            item.TitleTag = ColumnState.Changed;
                        }
                        item.IsEnabled_Title = true;
                        break;
                    case ComBoxValue4AdvancedEditor.Des1:
                        if (item.Description1Backup.Equals(item.Description1))
                        {
                            item.Description1Tag = ColumnState.UnChanged;
                        }
                        else
                        {
                            item.Description1Tag = ColumnState.Changed;
                        }
                        item.IsEnabled_Description1 = true;
                        break;
                    case ComBoxValue4AdvancedEditor.Des2:
                        if (item.Description2Backup.Equals(item.Description2))
                        {
                            item.Description2Tag = ColumnState.UnChanged;
                        }
                        else
                        {
                            item.Description2Tag = ColumnState.Changed;
                        }
                        item.IsEnabled_Description2 = true;
                        break;
                    case ComBoxValue4AdvancedEditor.TitleAndDesc:
                        if (item.TitleBackup.Equals(item.Title))
                        {
                            item.TitleTag = ColumnState.UnChanged;
                        }
                        else
                        {
                            item.TitleTag = ColumnState.Changed;
                        }
                        item.IsEnabled_Title = true;
                        if (item.Description1Backup.Equals(item.Description1))
                        {
                            item.Description1Tag = ColumnState.UnChanged;
                        }
                        else
                        {
                            item.Description1Tag = ColumnState.Changed;
                        }
                        item.IsEnabled_Description1 = true;
                        if (item.Description2Backup.Equals(item.Description2))
                        {
                            item.Description2Tag = ColumnState.UnChanged;
                        }
                        else
                        {
                            item.Description2Tag = ColumnState.Changed;
                        }
                        item.IsEnabled_Description2 = true;
                        break;
                    default:
                        break;
                }
                if (item.Tag != OnlineType.Add
                   && item.Description1Tag == ColumnState.UnChanged
                   && item.Description2Tag == ColumnState.UnChanged
                   && item.PauseTag == ColumnState.UnChanged
                   && item.ShowUrlTag == ColumnState.UnChanged
                   && item.TitleTag == ColumnState.UnChanged
                   && item.VisitUrlTag == ColumnState.UnChanged
                   && item.MobileVisitUrlTag == ColumnState.UnChanged
                   && item.MobileShowUrlTag == ColumnState.UnChanged)
                {
                    item.Tag = OnlineType.Default;
                }
            }
            Update(key, aModelIdeas, null);
        }
        /// <summary>
        /// Writes status, pause and audit failure reason onto ideas by server id, one statement per
        /// id, all sent in one call. The lists run in parallel, entry i of each belonging to
        /// cpcIdeaIdList[i], so every list needs at least as many entries as cpcIdeaIdList. The
        /// reason text is escaped; the numbers are appended as they are.
        /// </summary>
        public static void updateStatus(DBKey aDbkey, List<long> cpcIdeaIdList, List<int> statusList, List<int> pauseList, List<string> auditFailedReasonList)
        {
            if (cpcIdeaIdList == null || cpcIdeaIdList.Count == 0)
            {
                return;
            }
            StringBuilder sqlSB = new StringBuilder();
            for (int i = 0; i < cpcIdeaIdList.Count; i++)
            {
                sqlSB.Append("update Idea set status=");
                sqlSB.Append(statusList[i]);
                sqlSB.Append(", pause=");
                sqlSB.Append(pauseList[i]);
                sqlSB.Append(",AuditFailedReason=");
                sqlSB.Append("'" + EscapeSql(auditFailedReasonList[i]) + "'");
                sqlSB.Append(" where ideaid=");
                sqlSB.Append(cpcIdeaIdList[i]);
                sqlSB.Append(";");
            }
            Setting.iIdea.ExecuteNonQuery(aDbkey, sqlSB.ToString());
        }

        /// <summary>
        /// Returns the distinct localstate values of the given ideas through a raw IN list with
        /// each uuid escaped; uuids [a, b] give in ('a','b').
        /// </summary>
        public static HashSet<int> idHaveOtherLocalState(DBKey dBKey, ErrorCode errorCode,List<string> ideaUuids)
        {
            StringBuilder sql = new StringBuilder(@"select distinct localstate from idea where ideauuid in ('");
            sql.Append(string.Join("','", ideaUuids.Select(u => EscapeSql(u)).ToArray()));
            sql.Append("')");
            return Setting.iIdea.GetCustomQueryLocalState(dBKey, sql.ToString());            
        }

        /// <summary>
        /// True if any idea has a localstate greater than the integer value of errorCode; limit 1
        /// stops the query at the first such row.
        /// </summary>
        public static bool idHaveOtherLocalState(DBKey dBKey, ErrorCode errorCode)
        {
            StringBuilder sql = new StringBuilder(@"select localstate from idea where localstate > ");
            sql.Append((int)errorCode);
            sql.Append(" limit 1");
            HashSet<int> hashLocalstate=Setting.iIdea.GetCustomQueryLocalState(dBKey, sql.ToString());
            if (hashLocalstate.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 自定义查询
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sqlstring"></param>
        /// <returns></returns>
        public List<string> GetCustomQuery(DBKey key, string sqlstring)
        {
            return Setting.iIdea.GetCustomQuery(key, sqlstring);
        }

        /// <summary>
        /// Recomputes all eight column tags from equality with their backups, then applies the
        /// shared rule: an idea not tagged Add whose tags are all UnChanged gets Tag Default.
        /// Nothing is saved here. For example, a pause set back to PauseBackup with every other
        /// column equal turns an Update idea into Default.
        /// </summary>
        public static void UpdateIdeasTag(List<MIdea> ideas)
        {
            foreach (var item in ideas)
            {
                if (item.Description1Backup == item.Description1)
                {
                    item.Description1Tag = ColumnState.UnChanged;
                }
                else item.Description1Tag = ColumnState.Changed;
                if (item.Description2Backup == item.Description2)
                {
                    item.Description2Tag = ColumnState.UnChanged;
                }
                else item.Description2Tag = ColumnState.Changed;
                if (item.TitleBackup == item.Title)
                {
                    item.TitleTag = ColumnState.UnChanged;
                }
                else item.TitleTag = ColumnState.Changed;
                if (item.PauseBackup == item.Pause)
                {
                    item.PauseTag = ColumnState.UnChanged;
                }
                else item.PauseTag = ColumnState.Changed;

                if (item.VisitUrlBackup == item.VisitUrl)
                {
                    item.VisitUrlTag = ColumnState.UnChanged;
                }
                else item.VisitUrlTag = ColumnState.Changed;
                if (item.MobileVisitUrlBackup == item.MobileVisitUrl)
                {
                    item.MobileVisitUrlTag = ColumnState.UnChanged;
                }
                else item.MobileVisitUrlTag = ColumnState.Changed;
                if (item.ShowUrlBackup == item.ShowUrl)
                {
                    item.ShowUrlTag = ColumnState.UnChanged;
                }
                else item.ShowUrlTag = ColumnState.Changed;
                if (item.MobileShowUrlBackup == item.MobileShowUrl)
                {
                    item.MobileShowUrlTag = ColumnState.UnChanged;
                }
                else item.MobileShowUrlTag = ColumnState.Changed;
                if (item.Tag != OnlineType.Add
                   && item.Description1Tag == ColumnState.UnChanged
                   && item.Description2Tag == ColumnState.UnChanged
                   && item.PauseTag == ColumnState.UnChanged
                   && item.ShowUrlTag == ColumnState.UnChanged
                   && item.TitleTag == ColumnState.UnChanged
                   && item.VisitUrlTag == ColumnState.UnChanged
                   && item.MobileShowUrlTag == ColumnState.UnChanged
                   && item.MobileVisitUrlTag == ColumnState.UnChanged)
                {
                    item.Tag = OnlineType.Default;
                }
            }
        }

        /// <summary>
        /// New idea uuids come from the shared generator with the Idea type, for the database of
        /// key.
        /// </summary>
        public static string NewUUID(DBKey key)
        {
            return UUIDGenerator.NewUUID(key, UUIDGeneratorType.Idea);
        }

        /// <summary>
        /// Fits a value into a single-quoted SQL literal by doubling each quote, so it's becomes
        /// it''s; null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Lowercased column names that Getuuids searches with ColumnSearchForString; names in
        /// numberTypeSet are parsed as numbers instead, and all others use ColumnSearchForOther.
        /// </summary>
        private static HashSet<string> strTypeSet = new HashSet<string>() { "ideauuid", "planuuid", "groupuuid", "title", "description1", "description2", "visiturl", "mobilevisiturl", "showurl", "mobileshowurl" };
        private static HashSet<string> numberTypeSet = new HashSet<string>() { "price", "rcost", "rcpc", "rctr", "rclick", "rimpression" };

        /// <summary>
        /// Turns each filter parameter into one column search and intersects the uuid sets they
        /// return. Group status and group name filters join to the Group table through Groupuuid,
        /// plan name filters to Plan through Planuuid, numeric filters are parsed to doubles, and
        /// the rest search the Idea column of the same name. An empty intersection returns at once.
        /// Each search runs against aDBKey, so GetBindingDataIndex must have set it.
        /// </summary>
        public static HashSet<string> Getuuids(List<BCommon.ParameterType> parameters)
        {
            RENNOTIA.Interface.ColumnSearchRst rst;
            HashSet<string> hsIdeauuids;
            bool isFirstSearch=true;
            HashSet<string> hsUUIDs=new HashSet<string>();
            if (parameters != null && parameters.Count > 0)
            {
                foreach (var item in parameters)
                {
                    RENNOTIA.Interface.JoinParameterType parJ = new RENNOTIA.Interface.JoinParameterType();
                    RENNOTIA.Interface.NonJoinParameterType parC = new RENNOTIA.Interface.NonJoinParameterType();
                    var tmpParameter = item.Clone();
                    // GroupStatus keeps ideas whose group Status is among the given values, always
                    // with In whatever condition the filter carries; GroupName and CpcPlanName
                    // pass the filter's own condition.
                    if (tmpParameter.Name == "GroupStatus")
                    {
                        parJ.SelectName = "Ideauuid";
                        parJ.TabName = "Idea";
                        parJ.WhereName = "Groupuuid";
                        // Group is quoted in the join table name, unlike Plan, since GROUP is an
                        // SQL keyword.
                        parJ.JoinTabName = "'Group'";
                        parJ.Condition = RENNOTIA.Model.ColumnSearchCondition.In;
                        parJ.lstJoinElemt = new System.Collections.Generic.List<RENNOTIA.Interface.JoinElementType>()
                        {
                            new RENNOTIA.Interface.JoinElementType("Status", RENNOTIA.Model.ColumnSearchCondition.In, tmpParameter.listValue, false)
                        };
                        rst = new RENNOTIA.Interface.ColumnSearchRst(aDBKey, new RENNOTIA.Interface.JoinNameColumnSearch(parJ));
                    }
                    else if (tmpParameter.Name == "GroupName")
                    {
                        parJ.SelectName = "Ideauuid";
                        parJ.TabName = "Idea";
                        parJ.WhereName = "Groupuuid";
                        parJ.JoinTabName = "'Group'";
                        parJ.Condition = RENNOTIA.Model.ColumnSearchCondition.In;
                        parJ.lstJoinElemt = new System.Collections.Generic.List<RENNOTIA.Interface.JoinElementType>()
                        {
                            new RENNOTIA.Interface.JoinElementType("GroupName", tmpParameter.Condition, tmpParameter.listValue, true)
                        };
                        rst = new RENNOTIA.Interface.ColumnSearchRst(aDBKey, new RENNOTIA.Interface.JoinNameColumnSearch(parJ));
                    }
                    else if (tmpParameter.Name == "CpcPlanName")
                    {
                        parJ.SelectName = "Ideauuid";
                        parJ.TabName = "Idea";
                        parJ.WhereName = "Planuuid";
                        parJ.JoinTabName = "Plan";
                        parJ.Condition = RENNOTIA.Model.ColumnSearchCondition.In;
                        parJ.lstJoinElemt = new System.Collections.Generic.List<RENNOTIA.Interface.JoinElementType>()
                        {
                            new RENNOTIA.Interface.JoinElementType("CpcPlanName", tmpParameter.Condition, tmpParameter.listValue, true)
                        };
                        rst = new RENNOTIA.Interface.ColumnSearchRst(aDBKey, new RENNOTIA.Interface.JoinNameColumnSearch(parJ));
                    }
                    else if(numberTypeSet.Contains(tmpParameter.Name.ToLower()))
                    {
                        parC.SelectName = "Ideauuid";
                        parC.TabName = "Idea";
                        parC.WhereName = tmpParameter.Name;
                        if (tmpParameter.Condition == ColumnSearchCondition.Xes)
                        {
                            double min = 0, max = 0;
                            if (tmpParameter.listValue == null || tmpParameter.listValue.Count < 2
                                || !double.TryParse(tmpParameter.listValue[0].ToString(), out min)
                                || !double.TryParse(tmpParameter.listValue[1].ToString(), out max))
                            {
                                continue;
                            }
                            // rctr and rcpc bounds are multiplied by 1,000,000 before the search,
                            // so a bound of 0.05 is searched as 50000.
                            if (tmpParameter.Name.ToLower() == "rctr" || tmpParameter.Name.ToLower() == "rcpc")
                            {
                                min = min * 1000000;
                                max = max * 1000000;
                            }
                            parC.ListValue.Clear();
                            parC.ListValue.Add(min);
                            parC.ListValue.Add(max);
                            parC.Condition = ColumnSearchCondition.Xes;
                        }
                        else if (tmpParameter.Condition == ColumnSearchCondition.MoreOrEq)
                        {
                            double min = 0;
                            if (tmpParameter.listValue == null || tmpParameter.listValue.Count < 1
                                || !double.TryParse(tmpParameter.listValue[0].ToString(), out min))
                            {
                                continue;
                            }
                            if (tmpParameter.Name.ToLower() == "rctr" || tmpParameter.Name.ToLower() == "rcpc")
                            {
                                min = min * 1000000;
                            }
                            parC.ListValue.Clear();
                            parC.ListValue.Add(min);
                            parC.Condition = ColumnSearchCondition.MoreOrEq;
                        }
                        else
                        {
                            double min = 0;
                            if (tmpParameter.listValue == null || tmpParameter.listValue.Count < 1
                                || !double.TryParse(tmpParameter.listValue[0].ToString(), out min))
                            {
                                continue;
                            }
                            if (tmpParameter.Name.ToLower() == "rctr" || tmpParameter.Name.ToLower() == "rcpc")
                            {
                                min = min * 1000000;
                            }
                            parC.ListValue.Clear();
                            parC.ListValue.Add(min);
                            parC.Condition = ColumnSearchCondition.LessOrEq;
                            
                        }
                        rst = new RENNOTIA.Interface.ColumnSearchRst(aDBKey, new RENNOTIA.Interface.ColumnSearchForOther(parC));

                    }
                    else
                    {
                        parC.SelectName = "Ideauuid";
                        parC.TabName = "Idea";
                        // ShadowIdea filters on the ShadowStatus column; any other name is used as
                        // the column name as it stands.
                        if (tmpParameter.Name == "ShadowIdea")
                        {
                            parC.WhereName = "ShadowStatus";
                        }
                        else
                        {
                            parC.WhereName = tmpParameter.Name;
                        }
                        parC.Condition = tmpParameter.Condition;
                        parC.ListValue = tmpParameter.listValue;
                        if (strTypeSet.Contains(tmpParameter.Name.ToLower()))
                        {
                            rst = new RENNOTIA.Interface.ColumnSearchRst(aDBKey, new RENNOTIA.Interface.ColumnSearchForString(parC));
                        }
                        else
                        {
                            rst = new RENNOTIA.Interface.ColumnSearchRst(aDBKey, new RENNOTIA.Interface.ColumnSearchForOther(parC));
                        }
                    }
                    // The first non-empty result starts the set and later ones narrow it with
                    // IntersectWith; for example {a, b, c} then {b, c, d} leaves {b, c}.
                    hsIdeauuids = rst.GetValues();
                    if (hsIdeauuids != null && hsIdeauuids.Count > 0)
                    {
                        if (isFirstSearch)
                        {
                            isFirstSearch = false;
                            hsUUIDs = hsIdeauuids;
                        }
                        else
                        {
                            hsUUIDs.IntersectWith(hsIdeauuids);
                        }
                        if(hsUUIDs.Count==0)
                            return hsUUIDs;
                    }
                    else 
                    {
                        return hsUUIDs;
                    }
                }
            }
            return hsUUIDs;
        }

        /// <summary>
        /// Copies the filter values into a list in the dictionary's enumeration order and searches
        /// with them.
        /// </summary>
        private static HashSet<string> GetuuidsbyFilters()
        {
            BCommon.ParameterType[] tempArray = new BCommon.ParameterType[currentFilters.Count];
            currentFilters.Values.CopyTo(tempArray, 0);
            List<BCommon.ParameterType> parameters = new List<BCommon.ParameterType>(tempArray);
            return Getuuids(parameters);
        }

        public static List<string> GetDistinctGroupUuids(DBKey aDbkey, List<SqlWhere> wheres)
        {
           return Setting.iIdea.GetDistinctGroupUuids(aDbkey, wheres);
        }
    }
}
