using System;
using System.Collections.Generic;
using System.Data;
using RENNOTIA.Model;

namespace RENNOTIA.DalInterface
{
    /// <summary>
    /// 附加创意实体数据库接口
    /// </summary>
    public interface IExtraidea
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
        List<MExtraidea> GetList(DBKey key, string wheres, List<SqlSort> sorts, SqlGroup group,SqlLimit limit);

        /// <summary>
        /// 通过条件，得到数据集
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        List<MExtraidea> GetList(DBKey key, string wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, EExtraidea[] columns, EExtraideaSubchain[] subChainColumns, EExtraideaPic[] picColumns);

        /// <summary>
        /// 通过条件，得到数据表
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        DataTable GetTableALL(DBKey key, string wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit);

        /// <summary>
        /// 通过条件，得到一个数值
        /// </summary>
        /// <param name="col">列</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit);

        /// <summary>
        /// 执行定制Sql，得到一个数值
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
        List<MExtraidea> Insert(DBKey key, List<MExtraidea> list, AsyncCallback InsertAsyncCallbackEvent);

        /// <summary>
        /// 更新数据集
        /// </summary>
        /// <param name="list">数据集</param>
        void Update(DBKey key, List<MExtraidea> list, AsyncCallback UpdateAsyncCallbackEvent);

        /// <summary>
        /// 删除条件数据
        /// </summary>
        /// <param name="wheres">条件集</param>
        void Delete(DBKey key, string wheres, AsyncCallback DeleteAsyncCallbackEvnet);

        /// <summary>
        /// Runs the given SQL text directly.
        /// </summary>
        void ExecuteNonQuery(DBKey key, string sqlString);

        HashSet<int> GetCustomQueryLocalState(DBKey dBKey, string sql);

        List<string> GetCustomQuery(DBKey key, string sqlstring);

        #endregion

        /// <summary>
        /// Validation is restricted to the listed group UUIDs and device types.
        /// </summary>
        void DataValidation(DBKey key, string[] groupuuids, params RENNOTIA.Model.MelrorixEnum.DeviceType[] deviceTypes);

        List<string> GetDistinctGroupUuids(DBKey aDBKey, List<SqlWhere> wheres);
    }
}
