/*
 * Keeps the local ExtraShadowIdea rows and the ShadowPicStatus and ShadowSubchainStatus columns of
 * the Extraidea table in step. Batch inserts go through Setting.iExtraShadowIdea and are followed
 * by one UPDATE that copies PicStatus and SubchainStatus across by ExtraideaId. The status updates
 * write values taken from parallel lists, and deleting by id sets the copied Extraidea columns
 * back to NULL. The other deletes remove ExtraShadowIdea rows by plan, group or uuid and do not
 * touch Extraidea. Every method is static and takes the DBKey that picks the database.
 */
using RENNOTIA.DalSqlite;
using RENNOTIA.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace RENNOTIA.Bll
{
    public class BExtraShadowIdea
    {
        public static Dictionary<string, MExtraShadowIdea> extraideaDic = new Dictionary<string, MExtraShadowIdea>();
        public static Dictionary<string, DataRow> bindingDataKey = new Dictionary<string, DataRow>();
        /// <summary>
        /// Starts as null, not as an empty list, so a reader must check for null before indexing
        /// it.
        /// </summary>
        public static List<string> extraIdeaIndexList = null;

        private static DBKey aDBKey = null;
        /// <summary>
        /// Wraps the model in a one-item list for the batch insert and returns the first item of
        /// the result, or null when the DAL returns null or an empty list. Unlike the list
        /// overload, it does not run the Extraidea status copy afterwards.
        /// </summary>
        public static MExtraShadowIdea Insert(DBKey key, MExtraShadowIdea model, AsyncCallback InsertAsyncCallbackEvent)
        {
            List<MExtraShadowIdea> rst = Setting.iExtraShadowIdea.Insert(key, new List<MExtraShadowIdea>() { model }, InsertAsyncCallbackEvent);
            if (rst != null && rst.Count > 0)
                return rst[0];
            else
                return null;

        }

        /// <summary>
        /// After the batch insert, the status copy runs over every Extraidea row, not only over the
        /// rows just inserted.
        /// </summary>
        public static void Insert(DBKey key, List<MExtraShadowIdea> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            Setting.iExtraShadowIdea.Insert(key, list, InsertAsyncCallbackEvent);
            //批量更新Extraidea表的ShadowPicStatus和ShadowSubchainStatus字段
            StringBuilder updateSqlBuilder = new StringBuilder();
            // Each correlated subquery looks up the ExtraShadowIdea row that has the same
            // ExtraideaId. Example: Extraidea 5 whose shadow row has PicStatus 2 and
            // SubchainStatus 1 gets ShadowPicStatus 2 and ShadowSubchainStatus 1. Extraidea 6,
            // which has no shadow row, gets NULL in both columns.
            updateSqlBuilder.Append("UPDATE Extraidea SET ShadowPicStatus = (SELECT PicStatus FROM ExtraShadowIdea WHERE Extraidea.ExtraideaId = ExtraShadowIdea.ExtraideaId),ShadowSubchainStatus = (SELECT SubchainStatus FROM ExtraShadowIdea WHERE Extraidea.ExtraideaId = ExtraShadowIdea.ExtraideaId)");
            // The statement is sent through ExecuteScalarCustom and the returned value is
            // discarded.
            Setting.iExtraidea.ExecuteScalarCustom(key, updateSqlBuilder.ToString());
        }

        public static List<long> GetShadowIdeaIDs(DBKey key)
        {
            // The list from the shadow DAL is passed through unchanged, so null or empty results
            // reach the caller as they are.
            List<long> ids = Setting.iExtraShadowIdea.GetList(key);
            return ids;
        }


        /// <summary>
        /// 更新所有推广组下的创意状态
        /// </summary>
        /// <param name="aDbkey"></param>
        /// <param name="cpcShadowIdeaIdList">推广组下的创意ID列表</param>
        /// <param name="picStatusList">推广组下的创意图片状态列表</param>
        /// <param name="subchainStatusList">推广组下的创意子链状态列表</param>
        private static void updateStatus(DBKey aDbkey, List<long> cpcShadowIdeaIdList, List<int> picStatusList, List<int> subchainStatusList)
        {
            // A null or empty id list returns before any SQL is built, so no empty statement
            // reaches the database.
            if (cpcShadowIdeaIdList == null || cpcShadowIdeaIdList.Count == 0)
            {
                return;
            }
            StringBuilder sbSql = new StringBuilder();
            #region 表ExtraShadowIdea
            // The id list sets the loop count, and the status lists are read by the same index, so
            // each must hold at least as many entries or the indexer throws. Example: ids [10,
            // 11], pic [1, 0], subchain [2, 2] give "update Extraidea set ShadowPicStatus=1,
            // ShadowSubchainStatus=2 where ExtraideaId=10;" followed by the same statement with 0,
            // 2 and 11.
            for (int i = 0; i < cpcShadowIdeaIdList.Count; i++)
            {
                sbSql.Append("update Extraidea set ShadowPicStatus=");
                sbSql.Append(picStatusList[i]);
                sbSql.Append(", ShadowSubchainStatus=");
                sbSql.Append(subchainStatusList[i]);
                sbSql.Append(" where ExtraideaId=");
                sbSql.Append(cpcShadowIdeaIdList[i]);
                sbSql.Append(";");
            }
            // All the semicolon-separated statements go to the database in one ExecuteNonQuery
            // call.
            Setting.iExtraidea.ExecuteNonQuery(aDbkey, sbSql.ToString());
            #endregion
        }

        /// <summary>
        /// In this overload subchainStatusList comes before picStatusList, the reverse of the
        /// private overload, so callers must pass the lists in this order.
        /// </summary>
        public static void updateStatus(DBKey aDbkey, List<long> cpcExtraideaIdList, List<int> subchainStatusList, List<int> picStatusList, List<int> pauseList)
        {
            if (cpcExtraideaIdList == null || cpcExtraideaIdList.Count == 0)
            {
                return;
            }
            StringBuilder sbSql = new StringBuilder();
            #region 表ExtraShadowIdea
            // The pic, subchain and pause lists are indexed in step with the id list and must be
            // at least as long as it.
            for (int i = 0; i < cpcExtraideaIdList.Count; i++)
            {
                sbSql.Append("update ExtraShadowIdea set PicStatus=");
                sbSql.Append(picStatusList[i]);
                sbSql.Append(", SubchainStatus=");
                sbSql.Append(subchainStatusList[i]);
                sbSql.Append(", Pause=");
                sbSql.Append(pauseList[i]);
                sbSql.Append(" where ExtraideaId=");
                sbSql.Append(cpcExtraideaIdList[i]);
                sbSql.Append(";");
            }
            // This first batch writes only ExtraShadowIdea, including the Pause column, which has
            // no copy in Extraidea.
            Setting.iExtraShadowIdea.ExecuteNonQuery(aDbkey, sbSql.ToString());
            // A fresh builder keeps the ExtraShadowIdea statements out of the second batch.
            sbSql = new StringBuilder();
            for (int i = 0; i < cpcExtraideaIdList.Count; i++)
            {
                sbSql.Append("update Extraidea set ShadowPicStatus=");
                sbSql.Append(picStatusList[i]);
                sbSql.Append(", ShadowSubchainStatus=");
                sbSql.Append(subchainStatusList[i]);
                sbSql.Append(" where ExtraideaId=");
                sbSql.Append(cpcExtraideaIdList[i]);
                sbSql.Append(";");
            }
            // The same pic and subchain values go into the Extraidea copy columns in a separate
            // call, so both tables show the same status per id.
            Setting.iExtraidea.ExecuteNonQuery(aDbkey, sbSql.ToString());
            #endregion
        }
        /// <summary>
        /// 根据 exShadowIdeaIds 删除本地扩展创意,并更新扩展创意表中创意的图片状态和子链状态
        /// </summary>
        /// <param name="key"></param>
        /// <param name="exShadowIdeaIds"></param>
        /// <param name="DeleteAsyncCallbackEvnet"></param>
        public static void DeleteById(DBKey key, string[] exShadowIdeaIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // The ids are joined without quotes, so each string must be a numeric literal.
            // Example: ["7", "9"] gives " where ExtraideaId in (7,9)".
            var whereSql = new StringBuilder(" where ExtraideaId in (").Append(string.Join(",", exShadowIdeaIds)).Append(")");
            Setting.iExtraShadowIdea.Delete(key, whereSql.ToString(), DeleteAsyncCallbackEvnet);
            //更新扩展创意表中创意的图片状态和子链状态
            StringBuilder sbSql = new StringBuilder();
            // Each deleted id gets its own UPDATE that sets both copy columns to NULL. This
            // matches what the status copy in Insert gives an Extraidea row that has no shadow
            // row.
            for (int i = 0; i < exShadowIdeaIds.ToList().Count; i++)
            {
                sbSql.Append("update Extraidea set ShadowPicStatus=NULL");
                sbSql.Append(", ShadowSubchainStatus=NULL ");
                sbSql.Append(" where ExtraideaId=");
                sbSql.Append(exShadowIdeaIds[i]);
                sbSql.Append(";");
            }
            // The reset batch runs after the delete call.
            Setting.iExtraidea.ExecuteNonQuery(key, sbSql.ToString());

        }

        public static void DeleteAll(DBKey key, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            List<MPlan> list = BPlan.GetListIndex(key, null);
            // No WHERE string is passed, unlike the filtered deletes below. The Extraidea copy
            // columns are not reset here.
            Setting.iExtraShadowIdea.Delete(key, null, DeleteAsyncCallbackEvnet);
        }

        public static void DeleteByCpcPlanuuid(DBKey key, string[] planuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Each plan uuid is quoted, and its single quotes are doubled. A null entry is left as
            // null, which string.Join writes as empty, giving ''. Example: ["a'b", "c"] gives "
            // where Planuuid in ('a''b','c')".
            var whereSql = new StringBuilder(" where Planuuid in ('").Append(string.Join("','", planuuids.Select(p => p == null ? p : p.Replace("'", "''")))).Append("')");
            Setting.iExtraShadowIdea.Delete(key, whereSql.ToString(), DeleteAsyncCallbackEvnet);
        }
        public static void DeleteByGroupIds(DBKey key, string[] cpcGroupIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Group ids are joined without quotes, like ExtraideaId in DeleteById. Example: ["3",
            // "4"] gives " where GroupId in (3,4)".
            StringBuilder stData = new StringBuilder(" where GroupId in (").Append(string.Join(",", cpcGroupIds)).Append(")");
            Setting.iExtraShadowIdea.Delete(key, stData.ToString(), DeleteAsyncCallbackEvnet);
        }

        public static void DeleteByGroupuuids(DBKey key, string[] cpcGroupuuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Group uuids are quoted like plan uuids above, with single quotes doubled so each
            // value stays inside its SQL literal.
            StringBuilder stData = new StringBuilder(" where Groupuuid in ('").Append(string.Join("','", cpcGroupuuids.Select(g => g == null ? g : g.Replace("'", "''")))).Append("')");
            Setting.iExtraShadowIdea.Delete(key, stData.ToString(), DeleteAsyncCallbackEvnet);
        }
        public static void DeleteByCpcPlanId(DBKey key, string[] cpcPlanIds, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // CpcPlanId values are joined without quotes, so each entry must be numeric text.
            StringBuilder stData = new StringBuilder(" where CpcPlanId in (").Append(string.Join(",", cpcPlanIds)).Append(")");
            Setting.iExtraShadowIdea.Delete(key, stData.ToString(), DeleteAsyncCallbackEvnet);
        }
    }
}
