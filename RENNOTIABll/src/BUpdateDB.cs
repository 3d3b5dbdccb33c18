/*
 * Passes update SQL, count queries and the plan and group uuid lookup straight to the static
 * DUpdateDB methods. It also seeds the data layer's UUID generator once for each current user.
 */
using System;
using System.Collections.Generic;
using RENNOTIA.Model;
using RENNOTIA.Log;

namespace RENNOTIA.Bll
{
    public class BUpdateDB
    {
        /// <summary>
        /// The SQL list and the callback are handed over unchanged, and the statements run in the
        /// DAL.
        /// </summary>
        public static void UpdateDb(DBKey key, List<string> listSql, AsyncCallback asyncUpdateCallback)
        {
           RENNOTIA.DalSqlite.DUpdateDB.UpdateDB(key, listSql, asyncUpdateCallback);
        }

        public static int SelectCount(DBKey key, string sql)
        {
            return RENNOTIA.DalSqlite.DUpdateDB.SelectCount(key, sql);
        }

        public static Dictionary<string, string> GetDistinctPlanuuidAndGrpuuid(DBKey key)
        {
            return RENNOTIA.DalSqlite.DUpdateDB.GetDistinctPlanuuidAndGrpuuid(key);
        }

        /// <summary>
        /// The whole loop sits inside one try block. An exception from one user's initialization is
        /// logged and not rethrown, and the users after it in the loop are not initialized. A null
        /// CurrentUsers skips the loop.
        /// </summary>
        public static void InitializeUUIDGenerator()
        {
            try
            {
                if (BUser.CurrentUsers != null)
                {
                    foreach (var user in BUser.CurrentUsers)
                    {
                        RENNOTIA.DalSqlite.Common.UUIDGenerator.Initialize(user);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.Bll.Print.Error("Exception appears in uuid initialization", ex);
            }
        }
    }
}
