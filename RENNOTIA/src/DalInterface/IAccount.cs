using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using RENNOTIA.Model;

namespace RENNOTIA.DalInterface
{
    /// <summary>
    /// 账户实体数据库接口
    /// </summary>
    public interface IAccount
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
        List<MAccount> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EAccount[] columns);

        /// <summary>
        /// 通过条件，得到Binding列表
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        BindingList<MAccount> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EAccount[] columns);

        /// <summary>
        /// 通过条件，得到数据表
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EAccount[] columns);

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
        void Insert(DBKey key, List<MAccount> list, AsyncCallback InsertAsyncCallbackEvent);

        /// <summary>
        /// 更新数据集
        /// </summary>
        /// <param name="list">数据集</param>
        void Update(DBKey key, List<MAccount> list, AsyncCallback UpdateAsyncCallbackEvnet);

        /// <summary>
        /// 删除条件数据
        /// </summary>
        /// <param name="wheres">条件集</param>
        void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet);
        #endregion

        #region 自定义

        /// <summary>
        /// Reads an account ID from the given file path and not from a DBKey.
        /// </summary>
        object GetTempAccountID(string filePath);

        #endregion

    }
}
