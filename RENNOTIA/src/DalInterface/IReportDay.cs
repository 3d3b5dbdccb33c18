using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;

namespace RENNOTIA.DalInterface
{
    /// <summary>
    /// Data-access contract for daily reports. Every call takes a DBKey that selects the target
    /// database.
    /// </summary>
    public interface IReportDay
    {
        /// <summary>
        ///  获取报告列表,同时必须指定key中的source_device_id, target_device_id将获取第source_device_id到target_device_id之内的列表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <param name="limit"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        List<MReportDay> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit, params EReportDay[] columns);

        /// <summary>
        /// 获取报告列表,同时必须指定key中的source_device_id, target_device_id将获取第source_device_id到target_device_id之内的列表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <param name="limit"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        BindingList<MReportDay> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit, params EReportDay[] columns);

        /// <summary>
        /// Returns the same query result as GetList, but as a DataTable.
        /// </summary>
        DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit, params EReportDay[] columns);

        /// <summary>
        /// Returns a single value from the named column under the given filters, as an untyped
        /// object.
        /// </summary>
        Object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit);

        /// <summary>
        /// 提交自定义非查询语句
        /// </summary>
        /// <param name="key"></param>
        /// <param name="strSqlLiist">自定义语句列表</param>
        void ExecuteCustomNonQuery(DBKey key, List<string> strSqlLiist);

        /// <summary>
        /// Completion is reported through the AsyncCallback, so callers must not assume the rows
        /// exist when this returns.
        /// </summary>
        void Insert(DBKey key, List<MReportDay> list, AsyncCallback InsertAsyncCallbackEvent);

        /// <summary>
        /// Updates the given reports and signals completion through the callback.
        /// </summary>
        void Update(DBKey key, List<MReportDay> list, AsyncCallback UpdateAsyncCallbackEvnet);

        /// <summary>
        /// Deletes the rows that match the conditions and reports completion through the callback.
        /// </summary>
        void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet);

        /// <summary>
        /// The SQL must return columns that map onto MReportDay, because the result is read into
        /// that model rather than into a view model.
        /// </summary>
        List<MReportDay> GetCustomQuery(DBKey key, string sqlstring);

        /// <summary>
        /// 根据自定义的sql语句获取其他类型的视图实体类集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sqlString"></param>
        /// <returns></returns>
        List<MyReportModel> GetModelReportOther(DBKey key, string sqlString);

        /// <summary>
        /// 根据自定义的sql语句获取标准的报表类的视图实体类集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sqlString"></param>
        /// <returns></returns>
        List<MyReportall> GetModelReportAll(DBKey key, string sqlString);
   }
}
