using System;
using System.Collections.Generic;
using System.Data;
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
        /// 是否启用了复合筛选功能
        /// </summary>
        public static bool FilterEnabled { get; set; }

        private static Dictionary<string, ParameterType> currentFilters = new Dictionary<string, ParameterType>();
        public static Dictionary<string, ParameterType> CurrentFilters
        {
            get { return currentFilters; }
        }

        public static MPlan CurrentPlan { set; get; }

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

        public static List<MPlan> GetListIndex(DBKey key, SqlSort sort)
        {
            List<SqlSort> sortList = new List<SqlSort>();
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
            wheres.Add(new SqlWhere() { ColumnName = EPlan.CpcPlanName.ToString(), Search = SearchSign.Equal, Value = originPlan.CpcPlanName });
            wheres.Add(new SqlWhere() { Connection = ConnectionSign.And, ColumnName = EPlan.Planuuid.ToString(), Search = SearchSign.UnEqual, Value = originPlan.Planuuid });
            return Setting.iPlan.GetList(key, wheres, null, null, null);
        }

        public static void UpdateStateByIDs(DBKey key, List<MPlan> plans, MelrorixEnum.OnlineType tag)
        {
            // Sets the tag on the models passed in and marks only that column for the update.
            foreach (var plan in plans)
            {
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
            Setting.iPlan.Delete(key, new List<SqlWhere>() { where1 }, DeleteAsyncCallbackEvnet);
        }

        private static List<MPlan> GetPlans(DBKey key, EPlan column, SearchSign search, object value)
        {
            SqlWhere where1 = new SqlWhere();
            where1.ColumnName = column.ToString();
            where1.Search = search;
            where1.Value = value;
            return Setting.iPlan.GetList(key, new List<SqlWhere>() { where1 }, null, null, null);
        }
    }
}
