using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using RENNOTIA.Model;

namespace RENNOTIA.DalInterface
{
    /// <summary>
    /// 单元实体数据库接口
    /// </summary>
    public interface IGroup
    {

        #region 查询
        /// <summary>
        /// 通过条件，得到数据集
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        List<MGroup> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EGroup[] columns);

        /// <summary>
        /// 通过条件，得到Binding列表
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        BindingList<MGroup> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EGroup[] columns);

        /// <summary>
        /// 通过条件，得到数据表
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EGroup[] columns);

        /// <summary>
        /// 通过条件，得到数据表
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <param name="gname">gName的值</param>
        /// <returns></returns>
        DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, string gname, params EGroup[] columns);

        /// <summary>
        /// 通过条件，得到数据表(连接)
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        DataTable GetTableALL(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EKeyWord[] columns);

        /// <summary>
        /// 通过条件，得到数据表(连接)
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <param name="gname">gName的值</param>
        /// <returns></returns>
        DataTable GetTableALL(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, string gname, params EKeyWord[] columns);




        /// <summary>
        /// 通过条件，得到一个数值
        /// </summary>
        /// <param name="col">列</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit);

        #endregion

        #region 更新

        /// <summary>
        /// 插入数据集
        /// </summary>
        /// <param name="list">数据集</param>
        void Insert(DBKey key, List<MGroup> list, AsyncCallback InsertAsyncCallbackEvent);

        /// <summary>
        /// 更新数据集
        /// </summary>
        /// <param name="list">数据集</param>
        void Update(DBKey key, List<MGroup> list, AsyncCallback UpdateAsyncCallbackEvnet);

        /// <summary>
        /// 删除条件数据
        /// </summary>
        /// <param name="wheres">条件集</param>
        void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet);
        #endregion

        #region 自定义
        /// <summary>
        /// Maps each value of the column to the number of matching rows.
        /// </summary>
        Dictionary<string, int> GetCountGroupByColumn(DBKey key, EGroup column, List<SqlWhere> wheres);

        #endregion

        /// <summary>
        /// 增加初步数据的有效性
        /// </summary>
        void DataValidation(DBKey key, string[] planuuids, string[] aRepTags, string[] bRepTags, params EValidationcolumn[] columns);

        void ExecuteNonQuery(DBKey key, string sqlString);

        List<MGroup> ExecuteQueryGroup(DBKey key, string sql);

        List<string> GetCustomQuery(DBKey key, string sqlstring);

        /// <summary>
        /// Returns the distinct values of an integer column for the given group UUIDs.
        /// </summary>
        HashSet<int> GetDistinctColumnValuesByUuids(DBKey dBKey, List<string> groupUuids, EGroup column);
    }
}
