/*
 * Declares data access for MExtraShadowIdea records: a batch Insert that takes an async callback
 * and returns a list, a key-only GetList yielding long values, raw SQL execution, and Delete
 * driven by a where string.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Model;

namespace RENNOTIA.DalInterface
{
    /// <summary>
    /// 影子附加创意实体数据库接口
    /// </summary>
    public interface IExtraShadowIdea
    {
        /// <summary>
        /// 插入数据集
        /// </summary>
        /// <param name="list">数据集</param>
        List<MExtraShadowIdea> Insert(DBKey key, List<MExtraShadowIdea> list, AsyncCallback InsertAsyncCallbackEvent);

        List<long> GetList(DBKey key);

        void ExecuteNonQuery(DBKey key, string sqlString);

        /// <summary>
        /// 删除条件数据
        /// </summary>
        /// <param name="wheres">条件集</param>
        void Delete(DBKey key, string wheres, AsyncCallback DeleteAsyncCallbackEvnet);
    }
}
