using System;
using System.Collections.Generic;
using System.IO;
using RENNOTIA.Model;

// One test at a time: under Mono, threads that load SQLite's native library at the same moment
// can miss its dllmap (DllNotFoundException e_sqlite3), and the forms' tests share one display.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests.Dal
{
    /// <summary>
    /// Points the per-user database folder (LocalApplicationData under Mono) at a temp folder and
    /// hands out a fresh account database key per test.
    /// </summary>
    public static class DalDb
    {
        public static readonly string Root;

        static DalDb()
        {
            Root = Path.Combine(Path.GetTempPath(), "dal009_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root);
        }

        public static DBKey NewKey(DBType type = DBType.Melrorix)
        {
            return new DBKey { Type = type, Key = Guid.NewGuid().ToString("N").Substring(0, 12) };
        }

        public static List<SqlWhere> Where(string column, object value, SearchSign sign = SearchSign.Equal)
        {
            return new List<SqlWhere> { new SqlWhere { ColumnName = column, Value = value, Search = sign } };
        }
    }
}
