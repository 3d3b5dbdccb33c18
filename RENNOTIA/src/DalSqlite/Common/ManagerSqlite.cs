/*
 * Runs SQL against the SQLite database chosen by a DBKey. Each method gets its connection from
 * ManagerConnection.GetSQLiteConnection and binds any SQLiteParameter array to a new command.
 * Results come back as the first DataTable of a filled DataSet, as an open SQLiteDataReader, or as
 * a single scalar, and the parameterless overloads forward null parameters. Failures are logged
 * together with the SQL text. Only ExecuteNonQuery passes the exception on; the other methods
 * return null, so callers must allow for null meaning an error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RENNOTIA.DalSqlite.Common;
using System.Data.SQLite;
using RENNOTIA.Log;
using RENNOTIA.Model;


namespace RENNOTIA.DalSqlite.Common
{
    /// <summary>
    /// 服务数据层操作的帮助类
    /// </summary>
    public class ManagerSqlite
    {
        /// <summary>
        /// 执行数据查询操作
        /// </summary>
        /// <param name="key">数据库键</param>
        /// <param name="sql">SQL执行语句</param>
        /// <returns></returns>
        public static DataTable GetTable(DBKey key, string sql, SQLiteParameter[] paras)
        {
            // Returns null both when the query throws and when it yields no result set, so the
            // return value alone does not tell those two cases apart.
            try
            {
                var aconn = ManagerConnection.GetSQLiteConnection(key);
                SQLiteCommand acmd = new SQLiteCommand(sql, aconn);
                // A null paras array simply adds no parameters, which is how the parameterless
                // overloads run plain SQL.
                if (paras != null)
                {
                    acmd.Parameters.AddRange(paras);
                }
                // Fill creates one DataTable per result set, and only the first is returned, so a
                // batch of several SELECT statements loses all but the first result.
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter())
                {
                    adapter.SelectCommand = acmd;
                    DataSet tempds = new DataSet();
                    adapter.Fill(tempds);
                    if (tempds.Tables.Count > 0)
                    {
                        return tempds.Tables[0];
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("Exception Get DataTable" + sql, ex);
                return null;
            }
            finally
            {
                sql = null;
                paras = null;
            }
        }

        /// <summary>
        /// 执行数据查询操作，返回DbDataReader（无参数）
        /// </summary>
        public static SQLiteDataReader GetSQLiteDataReader(DBKey key, string sql)
        {
            return GetSQLiteDataReader(key, sql, null);
        }

        /// <summary>
        /// 执行一个无返回值的SQL语句（无参数）
        /// </summary>
        public static void ExecuteNonQuery(DBKey key, string sql)
        {
            ExecuteNonQuery(key, sql, null);
        }

        /// <summary>
        /// 执行一条含返回值的sql（无参数）
        /// </summary>
        public static object ExecuteScalar(DBKey key, string sql)
        {
            return ExecuteScalar(key, sql, (SQLiteParameter[])null);
        }

        /// <summary>
        /// 执行数据查询操作，返回DbDataReader
        /// </summary>
        /// <param name="key">数据库建</param>
        /// <param name="sql"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static SQLiteDataReader GetSQLiteDataReader(DBKey key, string sql, SQLiteParameter[] paras)
        {
            try
            {
                var aconn = ManagerConnection.GetSQLiteConnection(key);
                SQLiteCommand acmd = new SQLiteCommand(sql, aconn);
                if (paras != null)
                {
                    acmd.Parameters.AddRange(paras);
                }
                // The reader is returned still open, so the caller owns it and must close it; a
                // null return means the query threw and was logged.
                return acmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("Exception Get GetSQLiteDataReader" + sql, ex);
                return null;
            }
            finally
            {
                sql = null;
                paras = null;
            }
        }

        /// <summary>
        /// 执行一个无返回值的SQL语句
        /// </summary>
        /// <param name="key">数据库键</param>
        /// <param name="sql">SQL执行语句</param>
        /// <param name="paras">SQL执行语句参数对象</param>
        public static void ExecuteNonQuery(DBKey key, string sql, SQLiteParameter[] paras)
        {
            try
            {
                var aconn = ManagerConnection.GetSQLiteConnection(key);
                using (SQLiteCommand acmd = new SQLiteCommand(sql, aconn))
                {
                    if (paras != null)
                    {
                        acmd.Parameters.AddRange(paras);
                    }
                    acmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("Exception ExecuteNonQuery" + sql, ex);
                // The exception is logged and then thrown again, so unlike the sibling methods a
                // failed write reaches the caller as an exception.
                throw ex;
            }
            finally
            {
                sql = null;
                paras = null;
            }
        }

        /// <summary>
        /// 执行一条含返回值的sql
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sql"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static object ExecuteScalar(DBKey key, string sql, SQLiteParameter[] paras)
        {
            try
            {
                var aconn = ManagerConnection.GetSQLiteConnection(key);
                using (SQLiteCommand acmd = new SQLiteCommand(sql, aconn))
                {
                    if (paras != null)
                    {
                        acmd.Parameters.AddRange(paras);
                    }
                    // ExecuteScalar gives the first column of the first row. ADO.NET returns null
                    // when there are no rows, so null here means either no rows or a logged
                    // failure, while a SQL NULL comes back as DBNull.Value.
                    return acmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("Exception ExecuteNonQuery" + sql, ex);
                return null;
            }
            finally
            {
                sql = null;
                paras = null;
            }

        }

        /// <summary>
        /// 根据连接执行一条返回值
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="sql"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static object ExecuteScalar(SQLiteConnection conn, string sql, SQLiteParameter[] paras)
        {
            // Works like the key-based overload but uses the caller's connection directly, leaving
            // opening and closing that connection to the caller.
            try
            {
                using (SQLiteCommand acmd = new SQLiteCommand(sql, conn))
                {
                    if (paras != null)
                    {
                        acmd.Parameters.AddRange(paras);
                    }
                    return acmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("Exception ExecuteNonQuery" + sql, ex);
                return null;
            }
            finally
            {
                sql = null;
                paras = null;
            }

        }


    }
}
