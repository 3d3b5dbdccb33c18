/*
 * Does for ordinary ideas what the extended-idea helper does: it keeps the IdeaShadow rows handled
 * by Setting.iShadowIdea and the ShadowStatus column of Idea in step. A batch insert is followed
 * by a statement that copies STATUS into Idea.ShadowStatus for every Idea row. The public status
 * update writes both tables in one batch, and deleting by id sets ShadowStatus back to NULL.
 * Deletes pass SqlWhere filter objects with SearchSign.Contain to the DAL instead of hand-built
 * WHERE strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENNOTIA.Model;
using RENNOTIA.API.Melrorix;
using RENNOTIA.DalSqlite;
using System.Data;

namespace RENNOTIA.Bll
{
    public class BShadowIdea
    {
        public static Dictionary<string, BindingKey> BindingDataKey = new Dictionary<string, BindingKey>();

        public static Dictionary<string, System.Data.DataRow> bindingDataKey = new Dictionary<string, System.Data.DataRow>();

        public static List<string> ideaIndexList = null;

        private static DBKey aDBKey = null;

        /// <summary>
        /// Inserts one model through the batch insert but, unlike the list overload, does not
        /// refresh Idea.ShadowStatus.
        /// </summary>
        public static void Insert(DBKey key, MShadowIdea model, AsyncCallback InsertAsyncCallbackEvent)
        {
            Setting.iShadowIdea.Insert(key, new List<MShadowIdea>() { model }, InsertAsyncCallbackEvent);
        }

        public static void Insert(DBKey key, List<MShadowIdea> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            Setting.iShadowIdea.Insert(key, list, InsertAsyncCallbackEvent);
            //批量更新idea表的shadowstatus字段
            StringBuilder updateSqlBuilder = new StringBuilder();
            // The correlated subquery takes STATUS from the IdeaShadow row with the same IdeaID.
            // Example: an Idea whose shadow row has STATUS 3 gets ShadowStatus 3, and an Idea with
            // no shadow row gets NULL.
            updateSqlBuilder.Append("UPDATE Idea SET ShadowStatus = (SELECT STATUS FROM IdeaShadow WHERE IdeaShadow.IdeaID = Idea.IdeaID)");
            // The statement runs through ExecuteScalarCustom, and its result is discarded.
            Setting.iIdea.ExecuteScalarCustom(key, updateSqlBuilder.ToString());
        }

        public static List<long> GetShadowIdeaIDs(DBKey key)
        {
            List<long> ids = Setting.iShadowIdea.GetList(key);
            return ids;
        }

        private static void updateStatus(DBKey aDbkey, List<long> cpcShadowIdeaIdList, List<int> statusList)
        {
            // A null or empty id list ends the call before any SQL is built.
            if (cpcShadowIdeaIdList == null || cpcShadowIdeaIdList.Count == 0)
            {
                return;
            }
            StringBuilder sbSql = new StringBuilder();
            #region 表ideashadow
            // statusList is read at the same index as the id list and must be at least as long as
            // it.
            for (int i = 0; i < cpcShadowIdeaIdList.Count; i++)
            {
                sbSql.Append("update Idea set ShadowStatus=");
                sbSql.Append(statusList[i]);
                sbSql.Append(" where IdeaID=");
                sbSql.Append(cpcShadowIdeaIdList[i]);
                sbSql.Append(";");
            }
            // Only Idea is written here, through the Idea DAL.
            Setting.iIdea.ExecuteNonQuery(aDbkey, sbSql.ToString());
            #endregion
        }

        public static void updateStatus(DBKey aDbkey, List<long> cpcShadowIdeaIdList, List<int> statusList, List<int> pauseList)
        {
            if (cpcShadowIdeaIdList == null || cpcShadowIdeaIdList.Count == 0)
            {
                return;
            }
            StringBuilder sbSql = new StringBuilder();
            #region 表ideashadow
            // For each id, the IdeaShadow update and the Idea update are placed next to each other
            // in the same batch. Example: id 42, status 1, pause 0 gives "update IdeaShadow set
            // status=1, pause=0 where ideaid=42;update Idea set ShadowStatus=1 where ideaid=42;".
            for (int i = 0; i < cpcShadowIdeaIdList.Count; i++)
            {
                sbSql.Append("update IdeaShadow set status=");
                sbSql.Append(statusList[i]);
                sbSql.Append(", pause=");
                sbSql.Append(pauseList[i]);
                sbSql.Append(" where ideaid=");
                sbSql.Append(cpcShadowIdeaIdList[i]);
                sbSql.Append(";");

                sbSql.Append("update Idea set ShadowStatus=");
                sbSql.Append(statusList[i]);
                sbSql.Append(" where ideaid=");
                sbSql.Append(cpcShadowIdeaIdList[i]);
                sbSql.Append(";");
            }
            // Both tables' statements go through the shadow DAL in one call, even though half of
            // them target Idea.
            Setting.iShadowIdea.ExecuteNonQuery(aDbkey, sbSql.ToString());
            #endregion
        }

        public static void DeleteById(DBKey key, string[] ideaids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // The filter names the IdeaID column and hands over the whole id array with
            // SearchSign.Contain, leaving the DAL to build the condition.
            SqlWhere sqlParms = new SqlWhere();
            sqlParms.ColumnName = "IdeaID";
            sqlParms.Search = SearchSign.Contain;
            sqlParms.Value = ideaids;

            Setting.iShadowIdea.Delete(key, new List<SqlWhere> { sqlParms }, DeleteAsyncCallbackEvnet);

            StringBuilder sbSql = new StringBuilder();
            #region 表ideashadow
            // The ids are appended without quotes, one UPDATE per id, so each must be numeric
            // text. Each statement sets ShadowStatus to NULL, matching what Insert's copy gives an
            // Idea with no shadow row.
            for (int i = 0; i < ideaids.Length; i++)
            {
                sbSql.Append("update Idea set ShadowStatus=NULL");
                sbSql.Append(" where IdeaID=");
                sbSql.Append(ideaids[i]);
                sbSql.Append(";");
            }
            Setting.iIdea.ExecuteNonQuery(key, sbSql.ToString());
            #endregion

        }

        public static void DeleteByCpcPlanuuid(DBKey key, string[] planuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere sqlParms = new SqlWhere();
            sqlParms.ColumnName = "Planuuid";
            sqlParms.Search = SearchSign.Contain;
            sqlParms.Value = planuuids;

            Setting.iShadowIdea.Delete(key, new List<SqlWhere> { sqlParms }, DeleteAsyncCallbackEvnet);
        }

        public static void DeleteByGroupIdS(DBKey key, string[] cpcGroupIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere sqlParms = new SqlWhere();
            // The column name comes from the name of the EIdea.Grpid enum member, while the
            // Groupuuid delete below takes its name from EShadowIdea.
            sqlParms.ColumnName = EIdea.Grpid.ToString();
            sqlParms.Search = SearchSign.Contain;
            sqlParms.Value = cpcGroupIds;

            Setting.iShadowIdea.Delete(key, new List<SqlWhere> { sqlParms }, DeleteAsyncCallbackEvnet);

        }

        public static void DeleteByGroupuuids(DBKey key, string[] groupuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere sqlParms = new SqlWhere();
            sqlParms.ColumnName = Model.ColumnName.EShadowIdea.Groupuuid.ToString();
            sqlParms.Search = SearchSign.Contain;
            sqlParms.Value = groupuuids;

            Setting.iShadowIdea.Delete(key, new List<SqlWhere> { sqlParms }, DeleteAsyncCallbackEvnet);
        }
        public static void DeleteByCpcPlanId(DBKey key, string[] cpcPlanIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            SqlWhere sqlParms = new SqlWhere();
            sqlParms.ColumnName = "CpcPlanId";
            sqlParms.Search = SearchSign.Contain;
            sqlParms.Value = cpcPlanIds;

            Setting.iShadowIdea.Delete(key, new List<SqlWhere>() { sqlParms }, DeleteAsyncCallbackEvnet);
        }
        public static void DeleteALL(DBKey key, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Passes null instead of a filter list. Idea.ShadowStatus is not reset here.
            Setting.iShadowIdea.Delete(key, null, DeleteAsyncCallbackEvnet);
        }
    }
}
