using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using RENNOTIA.Model;

namespace RENNOTIA.DalInterface
{
    /// <summary>
    /// 关键词实体数据库接口
    /// </summary>
    public interface IKeyWord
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
        List<MKeyWord> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EKeyWord[] columns);

        /// <summary>
        /// 通过条件，得到Binding列表
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        BindingList<MKeyWord> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EKeyWord[] columns);

        /// <summary>
        /// 通过条件，得到数据表
        /// </summary>
        /// <param name="wheres">条件集</param>
        /// <param name="sorts">排序集</param>
        /// <param name="group">分组集</param>
        /// <param name="columns">属性列</param>
        /// <returns></returns>
        DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EKeyWord[] columns);

        /// <summary>
        /// 增加返回typeifo
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        List<string> getIndexes(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,SqlLimit limit);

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

        #endregion

        #region 更新

        /// <summary>
        /// 插入数据集
        /// </summary>
        /// <param name="list">数据集</param>
        void Insert(DBKey key, List<MKeyWord> list, AsyncCallback InsertAsyncCallbackEvent);

        /// <summary>
        /// 更新数据集
        /// </summary>
        /// <param name="list">数据集</param>
        void Update(DBKey key, List<MKeyWord> list, AsyncCallback UpdateAsyncCallbackEvnet);

        /// <summary>
        /// 删除条件数据
        /// </summary>
        /// <param name="wheres">条件集</param>
        void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet);
        #endregion

        #region 自定义

        /// <summary>
        /// Maps each value of the column to the number of matching keywords.
        /// </summary>
        Dictionary<string, int> GetCountGroupByColumn(DBKey key, EKeyWord column, List<SqlWhere> wheres);

        /// <summary>
        /// 按照指定字段分组统计关键词数量
        /// </summary>
        /// <param name="key"></param>
        /// <param name="column"></param>
        /// <param name="wheres"></param>
        /// <returns></returns>
        Dictionary<string, int> GetCountGroupByColumn2(DBKey key, EKeyWord column, List<SqlWhere> wheres);

        /// <summary>
        /// 自定义查询
        /// </summary>
        /// <param name="sqlstring"></param>
        /// <returns></returns>
        List<MKeyWord> GetCustomQuery(DBKey key, string sqlstring);

        #endregion
        /// <summary>
        /// 增加初步数据的有效性
        /// </summary>
        void DataValidation(DBKey key, string[] groupuuids, string[] aRepTags, string[] bRepTags, params EValidationcolumn[] columns);


        #region 查询重复词

        /// <summary>
        /// 得到在计划范围的关键词重复项字符串列表（以Column定义的列）
        /// </summary>
        /// <param name="key"></param>
        /// <param name="matching">匹配方式</param>
        /// <returns></returns>
        List<String> GetPlanRepeateKeywords(DBKey key, MelrorixEnum.SearchMatching matching);

        /// <summary>
        /// 得到在计划范围组的关键词重复项字符串列表（以Column定义的列）
        /// </summary>
        /// <param name="key"></param>
        /// <param name="matching">匹配方式</param>
        /// <returns></returns>
        List<String> GetGroupRepeateKeywords(DBKey key, MelrorixEnum.SearchMatching matching);

        /// <summary>
        /// 得到在账户范围的关键词重复项字符串列表（以Column定义的列）
        /// </summary>
        /// <param name="key"></param>
        /// <param name="matching">匹配方式</param>
        /// <returns></returns>
        List<String> GetAccountRepeateKeywords(DBKey key, MelrorixEnum.SearchMatching matching);

        #endregion

        object ExecuteScalarCustom(DBKey key, string queryString);

        void ExecuteNonQuery(DBKey key, string sqlString);

        /// <summary>
        /// 通过条件修改指定的列值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="startSql"></param>
        /// <param name="wheres"></param>
        void ExecuteNonQuery(DBKey key, string startSql, List<SqlWhere> wheres);


        /// <summary>
        /// 检查某些字段是否重复
        /// 此方法用于检查导入数据的正确性
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <returns></returns>
        bool isFieldDuplicated(DBKey key, List<SqlWhere> wheres,String column);

        List<string> GetDistinctPlanUuids(DBKey aDBKey, string sql);

        List<string> GetDistinctGroupUuids(DBKey aDBKey, List<SqlWhere> wheres);

        /// <summary>
        /// Returns the distinct values of an integer column for the given keyword UUIDs.
        /// </summary>
        HashSet<int> GetDistinctColumnValuesByUuids(DBKey dBKey, List<string> keywordUuids, EKeyWord column);

        List<string> GetCustomQueryString(DBKey key, string sqlstring);
    }
}
