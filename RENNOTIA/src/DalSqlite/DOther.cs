/*
 * Reads and refreshes per-plan and per-group status summaries kept in the SQLite [Group] table.
 * Some read methods collapse row counts into dictionaries keyed by plan or group uuid. There, 200
 * marks a nonzero LocalState count, 2 marks a nonzero Tag count, and 0 marks neither. Other read
 * methods collect the uuids of groups whose counters are positive, or reduce counts to a
 * MelrorixEnum.OnlineType. The static update methods recompute the cached tagcount and
 * localstatecount columns of [Group] from the KeyWord, Idea and Extraidea rows of each group.
 * Readers of those columns therefore reflect changes only after an update method has run for the
 * affected groups.
 */
namespace RENNOTIA.DalSqlite
{
    using RENNOTIA.DalInterface;
    using RENNOTIA.DalSqlite.Common;
    using RENNOTIA.Log;
    using RENNOTIA.Model;
    using System;
    using System.Collections.Generic;
    using System.Data.SQLite;
    using System.Text;

    /// <summary>
    /// Every query is issued through ManagerSqlite with the caller's DBKey. The reading loops guard
    /// against a null reader, so a null reader yields an empty result instead of an exception.
    /// </summary>
    public class DOther : IOther
    {
        /// <summary>
        /// Builds a plan-to-flag map in two passes over [Group]. The first pass uses live
        /// LocalState values and the second uses the cached localstatecount column. A plan ends
        /// with 200 if either pass shows a positive value.
        /// </summary>
        public Dictionary<string, int> GetAllErrorCodePlan(DBKey key)
        {
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            StringBuilder builder = new StringBuilder();
            // Rows are filtered before grouping, so each returned plan has a COUNT of at least 1.
            // Every plan from this pass therefore gets 200. For example, a plan with group rows
            // whose LocalState is 0 and 3 counts 1 and becomes 200.
            builder.Append("SELECT Planuuid, COUNT(Planuuid) AS LocalstateCount FROM [Group] WHERE LocalState != 0 GROUP BY Planuuid");
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, builder.ToString(), null))
            {
                while ((reader != null) && reader.Read())
                {
                    string str = reader["Planuuid"].ToString();
                    if (!dictionary.ContainsKey(str))
                    {
                        // GROUP BY returns each plan once per query, so the ContainsKey test only
                        // matters across the two passes.
                        dictionary.Add(str, (Convert.ToInt32(reader["LocalstateCount"]) > 0) ? 200 : 0);
                    }
                    else if ((dictionary[str] == 0) && (Convert.ToInt32(reader["LocalstateCount"]) > 0))
                    {
                        // Entries are only ever raised from 0 to 200 and never lowered, so the
                        // order of the two passes does not change the outcome.
                        dictionary[str] = 200;
                    }
                }
            }
            StringBuilder sb2 = new StringBuilder();
            // This pass also reaches plans with no nonzero LocalState rows. Such a plan gets 0
            // when its summed localstatecount is 0.
            sb2.Append("SELECT Planuuid, SUM(localstatecount) AS LocalstateCount FROM [Group] GROUP BY Planuuid");
            using (SQLiteDataReader reader2 = ManagerSqlite.GetSQLiteDataReader(key, sb2.ToString(), null))
            {
                while ((reader2 != null) && reader2.Read())
                {
                    string str2 = reader2["Planuuid"].ToString();
                    if (!dictionary.ContainsKey(str2))
                    {
                        // SUM returns NULL when every localstatecount in the plan is NULL. Such a
                        // plan is left out of the dictionary rather than stored as 0.
                        if (!Convert.IsDBNull(reader2["LocalstateCount"]))
                        {
                            dictionary.Add(str2, (Convert.ToInt32(reader2["LocalstateCount"]) > 0) ? 200 : 0);
                        }
                    }
                    else if ((dictionary[str2] == 0) && (Convert.ToInt32(reader2["LocalstateCount"]) > 0))
                    {
                        dictionary[str2] = 200;
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Same two-pass scheme as the plan version, limited to one plan and keyed by Groupuuid
        /// instead.
        /// </summary>
        public Dictionary<string, int> GetAllErrorCodeGroup(DBKey key, string planuuid)
        {
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT Groupuuid, COUNT(Groupuuid) AS LocalstateCount FROM [Group] WHERE Planuuid = @planuuid and LocalState != 0 GROUP BY Groupuuid");
            // A null planuuid is bound as an empty string, so the query then matches only rows
            // whose Planuuid is empty.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, builder.ToString(), new SQLiteParameter[] { new SQLiteParameter("@planuuid", planuuid ?? string.Empty) }))
            {
                while ((reader != null) && reader.Read())
                {
                    string str = reader["Groupuuid"].ToString();
                    if (!dictionary.ContainsKey(str))
                    {
                        dictionary.Add(str, (Convert.ToInt32(reader["LocalstateCount"]) > 0) ? 200 : 0);
                    }
                    else if ((dictionary[str] == 0) && (Convert.ToInt32(reader["LocalstateCount"]) > 0))
                    {
                        dictionary[str] = 200;
                    }
                }
            }
            StringBuilder sb2 = new StringBuilder();
            sb2.Append("SELECT Groupuuid, SUM(localstatecount) AS LocalstateCount FROM [Group] WHERE Planuuid = @planuuid GROUP BY Groupuuid");
            using (SQLiteDataReader reader2 = ManagerSqlite.GetSQLiteDataReader(key, sb2.ToString(), new SQLiteParameter[] { new SQLiteParameter("@planuuid", planuuid ?? string.Empty) }))
            {
                while ((reader2 != null) && reader2.Read())
                {
                    string str2 = reader2["Groupuuid"].ToString();
                    if (!dictionary.ContainsKey(str2))
                    {
                        if (!Convert.IsDBNull(reader2["LocalstateCount"]))
                        {
                            // A group seen only in this pass gets 200 when its cached
                            // localstatecount is positive and 0 when it is zero.
                            dictionary.Add(str2, (Convert.ToInt32(reader2["LocalstateCount"]) > 0) ? 200 : 0);
                        }
                    }
                    else if ((dictionary[str2] == 0) && (Convert.ToInt32(reader2["LocalstateCount"]) > 0))
                    {
                        dictionary[str2] = 200;
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Collects the uuids of groups whose live LocalState is positive, with duplicates dropped
        /// by the set.
        /// </summary>
        public HashSet<string> GetErrorGroups(DBKey key)
        {
            HashSet<string> set = new HashSet<string>();
            // EGroup.LocalState.ToString() yields the enum member name, which is used here as the
            // column name. The test is "> 0", so negative LocalState values are not included.
            string cmdText = "select groupuuid from [Group] where " + EGroup.LocalState.ToString() + " > 0";
            // This reader is wrapped in using, like the readers in the methods above.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, cmdText, null))
            if (reader != null)
            {
                while (reader.Read())
                {
                    string item = reader[EGroup.Groupuuid.ToString()].ToString();
                    set.Add(item);
                }
            }
            return set;
        }

        /// <summary>
        /// Reports Update when any Plan, Group, KeyWord or Idea row has a Tag of 1, 2 or 3, and
        /// None otherwise.
        /// </summary>
        public MelrorixEnum.OnlineType GetOnlineType(DBKey key)
        {
            // Concatenating the ints produces the text " in (1,2,3)". This text is appended after
            // each table's Tag column.
            string str = " in (" + 1 + "," + 2 + "," + 3 + ")";
            StringBuilder builder = new StringBuilder();
            builder.Append("select (");
            builder.Append("(select count(Planuuid) from [Plan] where  " + EPlan.Tag.ToString() + str + ")");
            builder.Append("+");
            builder.Append("(select count(Groupuuid) from [Group] where  " + EGroup.Tag.ToString() + str + " )");
            builder.Append("+");
            builder.Append("(select count(Keyworduuid) from [KeyWord]  where  " + EKeyWord.Tag.ToString() + str + ")");
            builder.Append("+");
            builder.Append("(select count(Ideauuid) from [Idea]  where  " + EIdea.Tag.ToString() + str + ")");
            // The four subquery counts are added inside one scalar select. For example, 0 plans, 2
            // groups, 0 keywords and 1 idea give num = 3, so the result is Update.
            builder.Append(") as num");
            object result = ManagerSqlite.ExecuteScalar(key, builder.ToString(), (SQLiteParameter[])null);
            int num = 0;
            // A DBNull result leaves num at 0, which yields None.
            if (!Convert.IsDBNull(result))
            {
                num = Convert.ToInt32(result);
            }
            return ((num > 0) ? MelrorixEnum.OnlineType.Update : MelrorixEnum.OnlineType.None);
        }

        /// <summary>
        /// Same two-pass scheme as GetAllErrorCodePlan, but it uses Tag and the cached tagcount
        /// column and marks positives with 2 instead of 200.
        /// </summary>
        public Dictionary<string, int> GetAllOnlineTypePlan(DBKey key)
        {
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            StringBuilder builder = new StringBuilder();
            // Each plan returned here counts at least one group with a nonzero tag, so it always
            // starts at 2.
            builder.Append("SELECT Planuuid, COUNT(Planuuid) AS TagCount FROM [Group] WHERE tag != 0 GROUP BY Planuuid");
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, builder.ToString(), null))
            {
                while ((reader != null) && reader.Read())
                {
                    string str = reader["Planuuid"].ToString();
                    if (!dictionary.ContainsKey(str))
                    {
                        dictionary.Add(str, (Convert.ToInt32(reader["TagCount"]) > 0) ? 2 : 0);
                    }
                    else if ((dictionary[str] == 0) && (Convert.ToInt32(reader["TagCount"]) > 0))
                    {
                        dictionary[str] = 2;
                    }
                }
            }
            StringBuilder sb2 = new StringBuilder();
            sb2.Append("SELECT Planuuid, SUM(tagcount) AS TagCount FROM [Group] GROUP BY Planuuid");
            using (SQLiteDataReader reader2 = ManagerSqlite.GetSQLiteDataReader(key, sb2.ToString(), null))
            {
                while ((reader2 != null) && reader2.Read())
                {
                    string str2 = reader2["Planuuid"].ToString();
                    if (!dictionary.ContainsKey(str2))
                    {
                        // A plan whose tagcount values are all NULL sums to NULL and is left out
                        // of the result.
                        if (!Convert.IsDBNull(reader2["TagCount"]))
                        {
                            dictionary.Add(str2, (Convert.ToInt32(reader2["TagCount"]) > 0) ? 2 : 0);
                        }
                    }
                    else if ((dictionary[str2] == 0) && (Convert.ToInt32(reader2["TagCount"]) > 0))
                    {
                        dictionary[str2] = 2;
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Per-group version of GetAllOnlineTypePlan for one plan. A null planuuid is bound as an
        /// empty string.
        /// </summary>
        public Dictionary<string, int> GetAllOnlineTypeGroup(DBKey key, string planuuid)
        {
            Dictionary<string, int> dictionary = new Dictionary<string, int>();
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT Groupuuid, COUNT(Groupuuid) AS TagCount FROM [Group] WHERE Planuuid = @planuuid and Tag != 0 GROUP BY Groupuuid");
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, builder.ToString(), new SQLiteParameter[] { new SQLiteParameter("@planuuid", planuuid ?? string.Empty) }))
            {
                while ((reader != null) && reader.Read())
                {
                    string str = reader["Groupuuid"].ToString();
                    if (!dictionary.ContainsKey(str))
                    {
                        dictionary.Add(str, (Convert.ToInt32(reader["TagCount"]) > 0) ? 2 : 0);
                    }
                    else if ((dictionary[str] == 0) && (Convert.ToInt32(reader["TagCount"]) > 0))
                    {
                        dictionary[str] = 2;
                    }
                }
            }
            StringBuilder sb2 = new StringBuilder();
            sb2.Append("SELECT Groupuuid, SUM(tagcount) AS TagCount FROM [Group] WHERE Planuuid = @planuuid GROUP BY Groupuuid");
            using (SQLiteDataReader reader2 = ManagerSqlite.GetSQLiteDataReader(key, sb2.ToString(), new SQLiteParameter[] { new SQLiteParameter("@planuuid", planuuid ?? string.Empty) }))
            {
                while ((reader2 != null) && reader2.Read())
                {
                    string str2 = reader2["Groupuuid"].ToString();
                    if (!dictionary.ContainsKey(str2))
                    {
                        if (!Convert.IsDBNull(reader2["TagCount"]))
                        {
                            // A group found only by the SUM pass is stored as 2 or 0 according to
                            // its cached tagcount.
                            dictionary.Add(str2, (Convert.ToInt32(reader2["TagCount"]) > 0) ? 2 : 0);
                        }
                    }
                    else if ((dictionary[str2] == 0) && (Convert.ToInt32(reader2["TagCount"]) > 0))
                    {
                        dictionary[str2] = 2;
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Decides the state of a single group from its cached tagcount column. A positive value
        /// gives Update, and zero or DBNull gives None.
        /// </summary>
        public MelrorixEnum.OnlineType GetOnlineType(DBKey key, string planuuid, string groupuuid)
        {
            StringBuilder builder = new StringBuilder();
            string[] parts = new string[] { "select tagcount from [Group] where ", EGroup.Groupuuid.ToString(), "=@groupuuid" };
            builder.Append(string.Concat(parts));
            // A null groupuuid is bound as an empty string.
            object result = ManagerSqlite.ExecuteScalar(key, builder.ToString(), new SQLiteParameter[] { new SQLiteParameter("@groupuuid", groupuuid ?? string.Empty) });
            int num = 0;
            if (!Convert.IsDBNull(result))
            {
                // Convert.ToInt32 turns a null object into 0, so a null scalar also ends in None.
                num = Convert.ToInt32(result);
            }
            return ((num > 0) ? MelrorixEnum.OnlineType.Update : MelrorixEnum.OnlineType.None);
        }

        /// <summary>
        /// Returns the groups whose cached tagcount is positive. The result is only as current as
        /// the last updateTagCount or updateTagandLocalStateCount call for those groups.
        /// </summary>
        public HashSet<string> GetUpdateGroups(DBKey key)
        {
            HashSet<string> set = new HashSet<string>();
            StringBuilder builder = new StringBuilder();
            builder.Append("select groupuuid from [Group] where  tagcount > 0");
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, builder.ToString(), null))
            if (reader != null)
            {
                while (reader.Read())
                {
                    string item = reader[EGroup.Groupuuid.ToString()].ToString();
                    set.Add(item);
                }
            }
            return set;
        }

        /// <summary>
        /// Recomputes localstatecount for each listed group, then commits once after the whole
        /// loop. A null list does nothing. Any exception is caught and written to the debug log, so
        /// callers never see a failure.
        /// </summary>
        public static void updateLocalStateCount(DBKey key, List<string> grpuuids)
        {
            try
            {
                if (grpuuids != null)
                {
                    SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);
                    // The transaction is opened on the connection from ManagerConnection. If a
                    // statement throws, Commit is skipped and the using block disposes the
                    // transaction uncommitted.
                    using (SQLiteTransaction tran = connection.BeginTransaction())
                    {
                    foreach (string str in grpuuids)
                    {
                        // The new count adds the group's KeyWord, Idea and Extraidea rows whose
                        // LocalState is nonzero. For example, 2 flagged keywords, 0 ideas and 1
                        // flagged extraidea store 3.
                        string cmdText = "update [Group] set localstatecount = (select count(1) from [KeyWord] where Groupuuid=@groupuuid and LocalState != 0)+(select count(1) from [Idea] where Groupuuid=@groupuuid and LocalState != 0)+(select count(1) from [Extraidea] where Groupuuid=@groupuuid and LocalState != 0) where Groupuuid=@groupuuid";
                        // A null entry in the list is bound as an empty string.
                        ManagerSqlite.ExecuteNonQuery(key, cmdText, new SQLiteParameter[] { new SQLiteParameter("@groupuuid", str ?? string.Empty) });
                    }
                    tran.Commit();
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.DalSqlite.Print.Debug("UpdateTagCount", exception);
            }
        }

        /// <summary>
        /// Same structure as updateLocalStateCount, but it recomputes tagcount from nonzero Tag
        /// values. Exceptions are likewise logged and swallowed.
        /// </summary>
        public static void updateTagCount(DBKey key, List<string> grpuuids)
        {
            try
            {
                if (grpuuids != null)
                {
                    SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);
                    using (SQLiteTransaction tran = connection.BeginTransaction())
                    {
                    foreach (string str in grpuuids)
                    {
                        // For example, 1 tagged keyword, 1 tagged idea and 0 tagged extraideas
                        // store tagcount 2.
                        string cmdText = "update [Group] set tagcount = (select count(1) from [KeyWord] where Groupuuid=@groupuuid and Tag != 0)+(select count(1) from [Idea] where Groupuuid=@groupuuid and Tag != 0)+(select count(1) from [Extraidea] where Groupuuid=@groupuuid and Tag != 0) where Groupuuid=@groupuuid";
                        ManagerSqlite.ExecuteNonQuery(key, cmdText, new SQLiteParameter[] { new SQLiteParameter("@groupuuid", str ?? string.Empty) });
                    }
                    tran.Commit();
                    }
                }
            }
            catch (Exception exception)
            {
                MyLog.DalSqlite.Print.Debug("UpdateTagCount", exception);
            }
        }

        /// <summary>
        /// Refreshes both cached counters for each group before a single Commit. It has no try
        /// block, so exceptions reach the caller. A null array is a no-op.
        /// </summary>
        public static void updateTagandLocalStateCount(DBKey key, string[] grpuuids)
        {
            if (grpuuids != null)
            {
                SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);
                using (SQLiteTransaction tran = connection.BeginTransaction())
                {
                foreach (string str in grpuuids)
                {
                    string cmdText = "update [Group] set tagcount = (select count(1) from [KeyWord] where Groupuuid=@groupuuid and Tag != 0)+(select count(1) from [Idea] where Groupuuid=@groupuuid and Tag != 0)+(select count(1) from [Extraidea] where Groupuuid=@groupuuid and Tag != 0) where Groupuuid=@groupuuid";
                    ManagerSqlite.ExecuteNonQuery(key, cmdText, new SQLiteParameter[] { new SQLiteParameter("@groupuuid", str ?? string.Empty) });
                    // This runs right after the tagcount update for the same group, so both
                    // columns are recomputed within one loop pass.
                    string localStateSql = "update [Group] set localstatecount = (select count(1) from [KeyWord] where Groupuuid=@groupuuid and LocalState != 0)+(select count(1) from [Idea] where Groupuuid=@groupuuid and LocalState != 0)+(select count(1) from [Extraidea] where Groupuuid=@groupuuid and LocalState != 0) where Groupuuid=@groupuuid";
                    ManagerSqlite.ExecuteNonQuery(key, localStateSql, new SQLiteParameter[] { new SQLiteParameter("@groupuuid", str ?? string.Empty) });
                }
                // Reached only when every group's two updates finish without an exception.
                tran.Commit();
                }
            }
        }
    }
}
