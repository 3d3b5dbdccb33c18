using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using RENNOTIA.Model;

namespace RENNOTIA.DalInterface
{
    /// <summary>
    /// 创意实体数据库接口
    /// </summary>
    public interface IIdea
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
        List<MIdea> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EIdea[] columns);

        /// <summary>
        /// 增加返回typeifo
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        List<string> getIndexes(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit);


        /// <summary>
        /// 通过条件，得到Binding列表
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        BindingList<MIdea> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EIdea[] columns);

        /// <summary>
        /// 通过条件，得到数据表
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EIdea[] columns);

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
        /// 通过条件，得到一个数值
        /// </summary>
        /// <param name="col">列</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit);

        /// <summary>
        /// 执行自定义数据库文本查询语句，得到一个值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        object ExecuteScalarCustom(DBKey key, string queryString);
        #endregion

        #region 更新

        /// <summary>
        /// 插入数据集
        /// </summary>
        /// <param name="list">数据集</param>
        void Insert(DBKey key, List<MIdea> list, AsyncCallback InsertAsyncCallbackEvent);

        /// <summary>
        /// 更新数据集
        /// </summary>
        /// <param name="list">数据集</param>
        void Update(DBKey key, List<MIdea> list, AsyncCallback UpdateAsyncCallbackEvnet);

        /// <summary>
        /// 删除条件数据
        /// </summary>
        /// <param name="wheres">条件集</param>
        void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet);
        #endregion


        /// <summary>
        /// Validation is limited to the given group UUIDs and tag arrays.
        /// </summary>
        void DataValidation(DBKey key, string[] groupuuids, string[] aRepTags, string[] bRepTags, params EValidationcolumn[] columns);

        void ExecuteNonQuery(DBKey key, string sqlString);

        HashSet<int> GetCustomQueryLocalState(DBKey dBKey, string sql);

        List<string> GetCustomQuery(DBKey key, string sqlstring);

        /// <summary>
        /// Returns the distinct group UUIDs among the creatives matching the conditions.
        /// </summary>
        List<string> GetDistinctGroupUuids(DBKey aDBKey, List<SqlWhere> wheres);
    }
}
