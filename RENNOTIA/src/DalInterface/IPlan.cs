using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using RENNOTIA.Model;

namespace RENNOTIA.DalInterface
{
    
    /// <summary>
    /// Data-access contract for inspection plans. Every call takes a DBKey that selects the target
    /// database, and the list queries need the source and target device ids set in that key.
    /// </summary>
    public interface IPlan{
        /// <summary>
        ///  获取巡视计划列表,同时必须指定key中的source_device_id, target_device_id将获取第source_device_id到target_device_id之内的列表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <param name="limit"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        List<MPlan> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit, params EPlan[] columns);

        /// <summary>
        /// 获取巡视计划列表,同时必须指定key中的source_device_id, target_device_id将获取第source_device_id到target_device_id之内的列表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <param name="limit"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        BindingList<MPlan> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit, params EPlan[] columns);

        /// <summary>
        /// Takes the same filter, sort, group, limit and column arguments as GetList, but returns
        /// the rows as a DataTable instead of MPlan objects.
        /// </summary>
        DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit, params EPlan[] columns);

        /// <summary>
        /// Returns a single value from the named column under the given filters, so the caller must
        /// cast the returned object to the expected type.
        /// </summary>
        Object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit);

        /// <summary>
        /// Reports completion through the supplied AsyncCallback rather than a return value, so
        /// callers must not assume the rows exist when this returns.
        /// </summary>
        void Insert(DBKey key, List<MPlan> list, AsyncCallback InsertAsyncCallbackEvent);

        /// <summary>
        /// Updates the given plans and signals completion through the AsyncCallback, matching the
        /// pattern used by Insert.
        /// </summary>
        void Update(DBKey key, List<MPlan> list, AsyncCallback UpdateAsyncCallbackEvnet);

        /// <summary>
        /// Deletes the rows that match the conditions and reports completion through the callback.
        /// </summary>
        void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet);

        /// <summary>
        /// Validates the listed columns of plan data in the database that the key selects.
        /// </summary>
        void DataValidation(DBKey key, params EValidationcolumn[] columns);
        /// <summary>
        /// This overload limits validation to the given plan uuids and to the two sets of report
        /// tags.
        /// </summary>
        void DataValidation(DBKey key, string[] planuuids, string[] aRepTags, string[] bRepTags, params EValidationcolumn[] columns);

        /// <summary>
        /// Runs the SQL text as given with no parameters, so callers are responsible for what the
        /// string contains.
        /// </summary>
        void ExecuteNonQuery(DBKey key, string sqlString);

        /// <summary>
        /// 根据sql来查询列名一列的数组
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sqlstring"></param>
        /// <returns></returns>
        List<string> GetCustomQuery(DBKey key, string sqlstring);
        /// <summary>
        /// 根据<paramref name="planUuids"/>集合从plan数据中获取<paramref name="column"/>字段的不重复值（限定colum是int类型）的集合
        /// </summary>
        /// <param name="dBKey"></param>
        /// <param name="planUuids"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        HashSet<int> GetDistinctColumnValuesByUuids(DBKey dBKey,  List<string> planUuids, EPlan column);
    }
}
