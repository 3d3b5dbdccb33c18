using System;
using System.Collections.Generic;
using RENNOTIA.Model;
using RENNOTIA.Model.ColumnName;

namespace RENNOTIA.DalInterface
{
    /// <summary>
    /// 图像分析文件接口
    /// </summary>
   public interface IShadowIdea
    {
        /// <summary>
        /// 把集合插入指定数据库
        /// </summary>
        /// <param name="key"></param>
        /// <param name="list"></param>
        /// <param name="InsertAsyncCallbackEvent"></param>
        void Insert(DBKey key, List<MShadowIdea> list, AsyncCallback InsertAsyncCallbackEvent);

        /// <summary>
        /// This overload takes no filters and returns only long values, so it needs nothing beyond
        /// the key.
        /// </summary>
        List<long> GetList(DBKey key);

        /// <summary>
        /// 获取实体类集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <param name="limit"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        List<MShadowIdea> GetList(DBKey key,List<SqlWhere> wheres,List<SqlSort> sorts, SqlGroup group, SqlLimit limit,params EShadowIdea[] columns);
        /// <summary>
        /// 提交非查询语句
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sqlString"></param>
        void ExecuteNonQuery(DBKey key, string sqlString);
        /// <summary>
        /// 按条件删除
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="DeleteAsyncCallbackEvnet"></param>
        void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet);
       
    }
}
