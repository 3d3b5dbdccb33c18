/*
 * Applies database schema upgrades and reads the metadata the upgrade logic needs from SQLite
 * databases chosen by a DBKey. UpdateDB runs a list of SQL statements inside a transaction begun
 * on the key's connection and reports progress through an AsyncCallback. The remaining methods are
 * read helpers: one scalar count, a Groupuuid-to-Planuuid map from the Group table, and a table's
 * column names. Each read helper logs failures and returns null instead of throwing, while
 * SelectCount lets exceptions propagate.
 */
using RENNOTIA.DalSqlite.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace RENNOTIA.DalSqlite
{
    /// <summary>
    ///升级数据库
    /// </summary>
    public class DUpdateDB
    {
        /// <summary>
        /// 升级数据库
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="listSql">sql列表</param>
        /// <param name="UpdateAsyncCallbackEvent">进度回调</param>
        public static void UpdateDB(DBKey key, List<string> listSql, AsyncCallback UpdateAsyncCallbackEvent)
        {

            // A null or empty list returns at once, so the callback is never called and no
            // transaction is opened.
            if (listSql == null || listSql.Count < 1)
            {
                return;
            }

            // One result object is reused for every callback, so receivers see the same instance
            // change between calls.
            UpdateAsyncCallbackEvnetResult result = new UpdateAsyncCallbackEvnetResult();
            result.State = MyAsyncCallbackModel.StateType.Active;
            result.Totality = listSql.Count;


            SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);
            // The transaction is begun on the connection returned for this key, and all statements
            // are committed together or rolled back together.
            System.Data.Common.DbTransaction t = connection.BeginTransaction();

            try
            {

                foreach (var n in listSql)
                {
                    ManagerSqlite.ExecuteNonQuery(key, n);
                    if (UpdateAsyncCallbackEvent != null)
                    {
                        // CurrentNumber only advances when a callback exists, so after a failure
                        // it counts the statements that finished before the error.
                        result.CurrentNumber++;
                        UpdateAsyncCallbackEvent(new MyAsyncResult(result));

                    }
                }

                //提交事务
                t.Commit();
                result.State = MyAsyncCallbackModel.StateType.Succeed;
                // Forced to Totality so the final callback reports full progress, for example 5 of
                // 5.
                result.CurrentNumber = result.Totality;
                if (UpdateAsyncCallbackEvent != null)
                {
                    UpdateAsyncCallbackEvent(new MyAsyncResult(result));
                }

            }
            catch (Exception ex)
            {

                // Exceptions are logged and swallowed, so the callback's Failure state is the
                // caller's only sign that the upgrade failed.
                MyLog.DalSqlite.Print.Error("Rollback Update Database", ex);
                t.Rollback();
                result.State = MyAsyncCallbackModel.StateType.Failure;
                if (UpdateAsyncCallbackEvent != null)
                {
                    UpdateAsyncCallbackEvent(new MyAsyncResult(result));
                }
            }
            finally
            {

                listSql = null;

            }

        }

        public static int SelectCount(DBKey key, string sql)
        {
           
            object b = ManagerSqlite.ExecuteScalar(key, sql);
            // A null scalar converts to 0, while a non-numeric value throws to the caller.
            return Convert.ToInt32(b);

        }

        /// <summary>
        /// 获取所有 Planuuid 和Groupuuid
        /// </summary>
        /// <returns>返回字典 &lt;Groupuuid, Planuuid&gt;</returns>
        public static Dictionary<string, string> GetDistinctPlanuuidAndGrpuuid(DBKey key)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            // DISTINCT removes repeated pairs only, so one Groupuuid linked to two Planuuids still
            // yields two rows.
            string sql = "select DISTINCT Planuuid,Groupuuid from [Group]";

            try
            {
                using (SQLiteDataReader sqlReader = ManagerSqlite.GetSQLiteDataReader(key, sql))
                {
                    while (sqlReader.Read())
                    {
                        // A repeated Groupuuid key makes Add throw, and the catch then returns
                        // null instead of a partial map.
                        dic.Add(sqlReader["Groupuuid"].ToString(), sqlReader["Planuuid"].ToString());
                    }
                }

                return dic;

            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("ExecuteScalar UpdateDB " + sql, ex);
                return null;
            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar UpdateDB");
            }

        }

        /// <summary>
        /// 获取数据库某个表里面的 所有字段名称
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>字段列表</returns>
        public static List<string> GetTableColumns(DBKey key, string tableName)
        {
            List<string> equipments = new List<string>();

            SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);

            // Doubling any closing bracket keeps the name inside one bracketed identifier, so
            // "a]b" becomes [a]]b]. A null name becomes [].
            string sql = "PRAGMA table_info([" + (tableName ?? string.Empty).Replace("]", "]]") + "]);";

            SQLiteCommand cmd = new SQLiteCommand(sql);
            cmd.Connection = connection;
            DataTable records = new DataTable();
            SQLiteDataAdapter data = null;
            try
            {
                data = new SQLiteDataAdapter(cmd);
                data.Fill(records);

                foreach (DataRow record in records.Rows)
                {
                    equipments.Add(record["name"].ToString());
                }

                return equipments;
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("GetTableColumns Error: " + sql, ex);
                return null;
            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End GetTableColumns");
            }

        }
    }
}
