using System;
using System.Collections.Generic;
using RENNOTIA.Model;

namespace RENNOTIA.DalInterface
{
    /// <summary>
    /// 其它接口杂项
    /// </summary>
    public interface IOther
    {
        /// <summary>
        /// Returns the set of group identifiers in the local database selected by this query.
        /// </summary>
        HashSet<String> GetErrorGroups(DBKey key);//400 查询错误单元用
        HashSet<String> GetUpdateGroups(DBKey key);//401查询要更新的单元组

        /// <summary>
        /// 获取计划的状态码及数量
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        Dictionary<String, int> GetAllErrorCodePlan(DBKey key);
        /// <summary>
        /// 根据计划ID 获取单元的状态码及数量
        /// </summary>
        /// <param name="key"></param>
        /// <param name="planuuid"></param>
        /// <returns></returns>
        Dictionary<string, int> GetAllErrorCodeGroup(DBKey key, String planuuid);

        /// <summary>
        /// 获取计划的投放状态及数量
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        Dictionary<string, int> GetAllOnlineTypePlan(DBKey key);

        /// <summary>
        /// 根据计划ID 获取单元的投放状态及数量
        /// </summary>
        /// <param name="key"></param>
        /// <param name="planuuid"></param>
        /// <returns></returns>
        Dictionary<string, int> GetAllOnlineTypeGroup(DBKey key, String planuuid);
    }
}
