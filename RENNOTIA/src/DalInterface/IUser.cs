/*
 * Declares the data-access contract for user records. Reads come back as MUser lists, binding
 * lists, a DataTable or one scalar value, each shaped by where, sort, group and limit helpers.
 * Writes are insert, update and delete calls that each take an AsyncCallback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using RENNOTIA.Model;

namespace RENNOTIA.DalInterface
{
    
    /// <summary>
    /// Every member takes a DBKey as its first argument, so a caller needs one before any read or
    /// write.
    /// </summary>
    public interface IUser{
        /// <summary>
        ///  获取用户列表,同时必须指定key中的source_device_id, target_device_id将获取第source_device_id到target_device_id之内的列表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <param name="limit"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        List<MUser> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit, params EUser[] columns);

        /// <summary>
        /// 获取用户列表,同时必须指定key中的source_device_id, target_device_id将获取第source_device_id到target_device_id之内的列表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <param name="limit"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        BindingList<MUser> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit, params EUser[] columns);

        /// <summary>
        /// Takes the same query arguments as GetList, but returns rows as a DataTable instead of
        /// MUser objects.
        /// </summary>
        DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit, params EUser[] columns);

        /// <summary>
        /// The column is a plain string here rather than an EUser value, so its name is not checked
        /// against the enum at compile time.
        /// </summary>
        Object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group,
            SqlLimit limit);

        void Insert(DBKey key, List<MUser> list, AsyncCallback InsertAsyncCallbackEvent);

        void Update(DBKey key, List<MUser> list, AsyncCallback UpdateAsyncCallbackEvnet);

        /// <summary>
        /// Rows to delete are chosen by SqlWhere conditions, not by passing MUser objects as Insert
        /// and Update do.
        /// </summary>
        void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet);
    }
}
