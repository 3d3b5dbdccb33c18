/*
 * Turns the model's query descriptions into SQLite text. SqlSort lists become an ORDER BY clause
 * using the PinYin collation, and SqlWhere trees become a WHERE clause whose values go into a
 * shared SQLiteParameter list. SqlLimit and SqlGroup become LIMIT and GROUP BY fragments. The
 * WHERE builder walks the tree recursively and gives each node a positional tag, so each parameter
 * name in one clause is distinct. UUIDGenerator keeps, for each of eight ID types, a dictionary of
 * UUIDPool objects keyed by DBKey; it creates a pool the first time a key asks for an ID and drops
 * it in ClearUUIDPool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENNOTIA.DalSqlite.Common;
using RENNOTIA.Model;
using System.Data.SQLite;

namespace RENNOTIA.DalSqlite.Common
{
    /// <summary>
    /// 本类供本层调用，切勿对外提供
    /// </summary>
    public class MyTools
    {
        static object lockGuid = new object();
        public static string NewGuid()
        {
            lock (lockGuid)
            {
                // Guid.ToString() gives the 36-character hyphenated form, and removing the four
                // hyphens leaves 32 hex digits, e.g. 1b4e28ba-2fa1-11d2-883f-0016d3cca427 becomes
                // 1b4e28ba2fa111d2883f0016d3cca427.
                return Guid.NewGuid().ToString().Replace("-", "");
            }
        }

        #region Sort
        public static string SortToString(string tablename, SqlSort sort)
        {
            if (sort == null)
            {
                return string.Empty;
            }
            // Every sorted column is compared with a collation named PinYin, so the connection
            // must have that collation registered; SQLite rejects the statement with a
            // no-such-collation error otherwise.
            string zm = " COLLATE PinYin ";  //自定义拼音排序
            string result = string.Empty;
            if (string.IsNullOrEmpty(tablename))
            {
                result = sort.ColumnName + zm + sort.Order.ToString();
            }
            else
            {
                // With a table name the column is qualified: table Plan and column Name give
                // [Plan].Name COLLATE PinYin followed by the name of the Order value. The column
                // name itself is inserted as given, without brackets.
                result = "[" + tablename + "]." + sort.ColumnName + zm + sort.Order.ToString();
            }
            return result;
        }

        public static string SortToString(List<SqlSort> sorts)
        {
            return SortToString(string.Empty, sorts);
        }

        public static string SortToString(string tablename, List<SqlSort> sorts)
        {
            // A null or empty list returns an empty string, so appending the result then adds
            // nothing.
            if (sorts == null || sorts.Count == 0)
            {
                return string.Empty;
            }

            StringBuilder sql = new StringBuilder();
            sql.Append(" ORDER BY ");
            foreach (var sort in sorts)
            {
                sql.Append(SortToString(tablename, sort) + ",");
            }
            // Each sort was appended with a trailing comma; the last comma is removed, and a space
            // is added so the next clause can follow directly. Two sorts on table t give " ORDER
            // BY [t].A COLLATE PinYin <order>,[t].B COLLATE PinYin <order> ".
            if (sql.ToString().EndsWith(","))
            {
                sql.Remove(sql.Length - 1, 1);
            }
            sql.Append(" ");
            return sql.ToString();
        }
        #endregion

        #region where
        /// <summary>
        /// Quotes a value as a SQL literal by doubling single quotes, e.g. it's becomes 'it''s';
        /// null and DBNull.Value become the bare keyword NULL. getWhere uses it only to detect null
        /// values, since the values themselves are sent as parameters.
        /// </summary>
        public static string ToSqlString(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "NULL";
            }
            else
            {
                string r = value.ToString().Replace("'", "''");
                return "'" + r + "'";
            }
        }
        /// <summary>
        /// 将"列"链接成字符串
        /// </summary>
        /// <param name="where"></param>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        public static void GetWhere(List<SqlWhere> where, ref StringBuilder sql, ref List<SQLiteParameter> parameters)
        {
            // The top-level entry point uses an empty tag, no table and the WHERE prefix. When the
            // list is null or empty nothing is appended, so the SQL is left without a WHERE
            // clause.
            getWhere(string.Empty, string.Empty, where, ref sql, ref parameters, "WHERE");
        }

        public static void GetWhere(string tablename, List<SqlWhere> where, ref StringBuilder sql, ref List<SQLiteParameter> parameters)
        {
            // The tablename qualifies every column, but an item's own TableName still overrides
            // it.
            getWhere(string.Empty, tablename, where, ref sql, ref parameters, "WHERE");
        }

        /// <summary>
        /// Appends the condition for one SqlWhere node and uses tag as a suffix on its parameter
        /// names, so the same column can appear several times in one clause. A null node or a
        /// Search value not handled below appends nothing.
        /// </summary>
        private static void getWhere(string tag, string tablename, SqlWhere where, ref StringBuilder sql, ref List<SQLiteParameter> parameters)
        {
            if (where == null)
            {
                return;
            }
            string atablename = string.IsNullOrEmpty(tablename) ? string.Empty : "[" + tablename + "].";
            switch (where.Search)
            {

                case SearchSign.Equal:
                    string valueE = ToSqlString(where.Value);
                    // A null value can't be matched with =, so it becomes IS NULL and no parameter
                    // is added. Otherwise, column Name at tag _0 with value 5 gives Name = @Name_0
                    // and a parameter Name_0 holding 5.
                    if (valueE == "NULL")
                    {
                        sql.Append(atablename + where.ColumnName + " is NULL ");
                    }
                    else
                    {
                        sql.Append(atablename + where.ColumnName + " = @" + where.ColumnName + tag + " ");
                        parameters.Add(new SQLiteParameter() { ParameterName = where.ColumnName + tag, Value = where.Value });
                    }
                    break;

                case SearchSign.UnEqual:
                    string valueN = ToSqlString(where.Value);
                    if (valueN == "NULL")
                    {
                        sql.Append(atablename + where.ColumnName + " is not NULL ");
                    }
                    else
                    {
                        sql.Append(atablename + where.ColumnName + " != @" + where.ColumnName + tag + " ");
                        parameters.Add(new SQLiteParameter() { ParameterName = where.ColumnName + tag, Value = where.Value });
                    }
                    break;

                case SearchSign.Like:
                    sql.Append(atablename + where.ColumnName + " like @" + where.ColumnName + tag + " ");
                    // Unlike Equal and UnEqual, LIKE and NOT LIKE bind a null value as
                    // DBNull.Value and still emit the operator rather than switching to IS NULL.
                    // Wildcards such as % must already be part of the value.
                    parameters.Add(new SQLiteParameter() { ParameterName = where.ColumnName + tag, Value = where.Value ?? DBNull.Value });
                    break;

                case SearchSign.NotLike:
                    sql.Append(atablename + where.ColumnName + " NOT LIKE @" + where.ColumnName + tag + " ");
                    parameters.Add(new SQLiteParameter() { ParameterName = where.ColumnName + tag, Value = where.Value ?? DBNull.Value });
                    break;

                case SearchSign.Greater:
                    sql.Append(atablename + where.ColumnName + " > @" + where.ColumnName + tag + " ");
                    parameters.Add(new SQLiteParameter() { ParameterName = where.ColumnName + tag, Value = where.Value });
                    break;

                case SearchSign.Lesser:
                    sql.Append(atablename + where.ColumnName + " < @" + where.ColumnName + tag + " ");
                    parameters.Add(new SQLiteParameter() { ParameterName = where.ColumnName + tag, Value = where.Value });
                    break;

                case SearchSign.GreaterEqual:
                    sql.Append(atablename + where.ColumnName + " >= @" + where.ColumnName + tag + " ");
                    parameters.Add(new SQLiteParameter() { ParameterName = where.ColumnName + tag, Value = where.Value });
                    break;

                case SearchSign.LesserEqual:
                    sql.Append(atablename + where.ColumnName + " <= @" + where.ColumnName + tag + " ");
                    parameters.Add(new SQLiteParameter() { ParameterName = where.ColumnName + tag, Value = where.Value });
                    break;

                case SearchSign.BetweenAnd:
                    object[] bObjs = where.Value as object[];
                    // BETWEEN needs an object[] with exactly two bounds; any other value makes the
                    // node append nothing and add no parameters.
                    if (bObjs == null || bObjs.Length != 2)
                    {
                        return;
                    }
                    // The two bounds get the suffixes 1 and 2: column Day at tag _1 gives Day
                    // BETWEEN @Day_11 AND @Day_12.
                    sql.Append(atablename + where.ColumnName + " BETWEEN @" + where.ColumnName + tag + "1 AND @" + where.ColumnName + tag + "2 ");
                    parameters.Add(new SQLiteParameter() { ParameterName = where.ColumnName + tag + "1", Value = bObjs[0] });
                    parameters.Add(new SQLiteParameter() { ParameterName = where.ColumnName + tag + "2", Value = bObjs[1] });
                    break;

                case SearchSign.Contain:
                    // IN needs an object[]. Each element gets its own parameter, named column +
                    // tag + in + index, and null elements are bound as DBNull.Value.
                    object[] objs = where.Value as object[];
                    if (objs == null)
                    {
                        return;
                    }
                    StringBuilder strObjs = new StringBuilder();

                    for (int i = 0; i < objs.Length; i++)
                    {
                        string aName = where.ColumnName + tag + "in" + i.ToString();
                        strObjs.Append("@" + aName + ",");
                        parameters.Add(new SQLiteParameter() { ParameterName = aName, Value = objs[i] ?? DBNull.Value });
                    }
                    // After the trailing comma is dropped, column Id at tag _0 with three values
                    // gives Id IN (@Id_0in0,@Id_0in1,@Id_0in2 ).
                    if (strObjs.ToString().EndsWith(","))
                    {
                        strObjs.Remove(strObjs.Length - 1, 1);
                    }
                    strObjs.Append(" ");
                    sql.Append(atablename + where.ColumnName + " IN (" + strObjs.ToString() + ") ");
                    break;
                case SearchSign.NotContain:
                    // Uses the same naming as Contain, including the in infix. The names stay
                    // unique because each node has its own tag and only one Search value.
                    object[] nObjs = where.Value as object[];
                    if (nObjs == null)
                    {
                        return;
                    }
                    StringBuilder nStrObjs = new StringBuilder();

                    for (int i = 0; i < nObjs.Length; i++)
                    {
                        string aName = where.ColumnName + tag + "in" + i.ToString();
                        nStrObjs.Append("@" + aName + ",");
                        parameters.Add(new SQLiteParameter() { ParameterName = aName, Value = nObjs[i] ?? DBNull.Value });
                    }
                    if (nStrObjs.ToString().EndsWith(","))
                    {
                        nStrObjs.Remove(nStrObjs.Length - 1, 1);
                    }
                    nStrObjs.Append(" ");
                    sql.Append(atablename + where.ColumnName + " NOT IN (" + nStrObjs.ToString() + ") ");
                    break;

                case SearchSign.None:
                    // None marks a group: its child list is rendered inside parentheses with no
                    // prefix, so it joins its siblings as a single condition. A group without
                    // children appends nothing.
                    if (where.Wheres == null || where.Wheres.Count == 0)
                    {
                        return;
                    }
                    sql.Append(" (");
                    // The same tag is passed down, and the list overload appends _index for each
                    // child. Child 0 of the node tagged _2 therefore gets tag _2_0, and its
                    // parameters stay apart from the top-level ones.
                    getWhere(tag, tablename, where.Wheres, ref sql, ref parameters, string.Empty);
                    sql.Append(") ");
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Writes prefix (WHERE at the top, empty inside a group) and then each item, putting the
        /// item's own Connection value in front of every item after the first. The first item's
        /// Connection is not used.
        /// </summary>
        private static void getWhere(string tag, string tablename, List<SqlWhere> where, ref StringBuilder sql, ref List<SQLiteParameter> parameters, string prefix)
        {
            if (where == null || where.Count == 0)
            {
                return;
            }
            sql.Append(prefix + " ");

            for (int i = 0; i < where.Count; i++)
            {
                if (i > 0)
                {
                    sql.Append(where[i].Connection.ToString() + " ");
                }
                string atablename = tablename;
                // An item's TableName replaces the inherited table for that item and, through
                // recursion, for its children.
                if (!string.IsNullOrEmpty(where[i].TableName))
                {
                    atablename = where[i].TableName;
                }

                // Each item's tag is the parent tag plus _ and its position, so top-level items
                // get _0, _1, _2 and so on.
                getWhere(tag + "_" + i.ToString(), atablename, where[i], ref sql, ref parameters);    

            }
        }
        #endregion

        #region limit
        /// <summary>
        /// SQLite reads LIMIT a,b as offset a and count b, so StartLine is the number of rows
        /// skipped and EndLine the number of rows returned: 20 and 10 yield rows 21 to 30. Both
        /// zero yields empty text. The fragment has no leading space.
        /// </summary>
        public static string LimitToString(SqlLimit limit)
        {
            if (limit == null)
            {
                return string.Empty;
            }
            if (limit.StartLine == 0 && limit.EndLine == 0)
            {
                return string.Empty;
            }
            return "limit " + limit.StartLine + "," + limit.EndLine;
        }
        #endregion

        #region group

        /// <summary>
        /// GROUP BY
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public static string GroupToString(SqlGroup group)
        {
            // A null group, a null column array or an empty array yields empty text. Otherwise the
            // columns are joined with commas and no surrounding spaces, e.g. PlanID and Day give
            // GROUP BY PlanID,Day.
            if (group == null || group.ColumnName == null || group.ColumnName.Length == 0)
            {
                return string.Empty;
            }
            return "GROUP BY " + string.Join(",", group.ColumnName);
        }
        #endregion


    }

    /// <summary>
    /// Static pool registry with one dictionary per ID type, each mapping a DBKey to its UUIDPool.
    /// Lookups rely on DBKey's equality, and with only static members the struct carries no
    /// instance state.
    /// </summary>
    public struct UUIDGenerator
    {
        static Dictionary<DBKey, UUIDPool> accountUUIDPool = new Dictionary<DBKey, UUIDPool>();
        static Dictionary<DBKey, UUIDPool> planUUIDPool = new Dictionary<DBKey, UUIDPool>();
        static Dictionary<DBKey, UUIDPool> groupUUIDPool = new Dictionary<DBKey, UUIDPool>();
        static Dictionary<DBKey, UUIDPool> keywordUUIDPool = new Dictionary<DBKey, UUIDPool>();
        static Dictionary<DBKey, UUIDPool> ideaUUIDPool = new Dictionary<DBKey, UUIDPool>();
        static Dictionary<DBKey, UUIDPool> extraIdeaUUIDPool = new Dictionary<DBKey, UUIDPool>();
        static Dictionary<DBKey, UUIDPool> reportDayUUIDPool = new Dictionary<DBKey, UUIDPool>();
        static Dictionary<DBKey, UUIDPool> ideaShadowUUIDPool = new Dictionary<DBKey, UUIDPool>();

        /// <summary>
        /// Guards only the Reportday dictionary; the other seven dictionaries are read and added to
        /// without a lock.
        /// </summary>
        static object reportLock = new object();

        /// <summary>
        /// Creates all eight pools for that key and skips any already present, so calling it again
        /// for the same user keeps the existing pools.
        /// </summary>
        public static void Initialize(MUser user)
        {
            // Always uses the Melrorix type with the account ID as the key, so it only prepares the
            // pools for that key.
            DBKey key = new DBKey() { Type = DBType.Melrorix, Key = string.Empty };
            key.Key = user.AccountID.ToString();
            if (!accountUUIDPool.ContainsKey(key))
            {
                accountUUIDPool.Add(key, new UUIDPool(key, Model.MelrorixEnum.UUIDGeneratorType.Account));
            }
            if (!planUUIDPool.ContainsKey(key))
            {
                planUUIDPool.Add(key, new UUIDPool(key, Model.MelrorixEnum.UUIDGeneratorType.Plan));
            }
            if (!groupUUIDPool.ContainsKey(key))
            {
                groupUUIDPool.Add(key, new UUIDPool(key, Model.MelrorixEnum.UUIDGeneratorType.Group));
            }
            if (!keywordUUIDPool.ContainsKey(key))
            {
                keywordUUIDPool.Add(key, new UUIDPool(key, Model.MelrorixEnum.UUIDGeneratorType.Keyword));
            }
            if (!ideaUUIDPool.ContainsKey(key))
            {
                ideaUUIDPool.Add(key, new UUIDPool(key, Model.MelrorixEnum.UUIDGeneratorType.Idea));
            }
            if (!extraIdeaUUIDPool.ContainsKey(key))
            {
                extraIdeaUUIDPool.Add(key, new UUIDPool(key, Model.MelrorixEnum.UUIDGeneratorType.Extraidea));
            }
            if (!reportDayUUIDPool.ContainsKey(key))
            {
                reportDayUUIDPool.Add(key, new UUIDPool(key, Model.MelrorixEnum.UUIDGeneratorType.Reportday));
            }
            if (!ideaShadowUUIDPool.ContainsKey(key))
            {
                ideaShadowUUIDPool.Add(key, new UUIDPool(key, Model.MelrorixEnum.UUIDGeneratorType.IdeaShadow));
            }
        }

        /// <summary>
        /// Finds the pool for this key and type, creating it on first use, and asks it for the next
        /// ID; a type not handled here returns an empty string. Pools are created the same way here
        /// as in Initialize, so NewUUID also works without a prior Initialize call.
        /// </summary>
        public static string NewUUID(DBKey key, Model.MelrorixEnum.UUIDGeneratorType type)
        {
            string aResult = string.Empty;
            switch (type)
            {
                case Model.MelrorixEnum.UUIDGeneratorType.Account:
                    if (!accountUUIDPool.ContainsKey(key))
                    {
                        accountUUIDPool.Add(key, new UUIDPool(key, type));
                    }
                    aResult = accountUUIDPool[key].GenerateUUID();
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Plan:
                    if (!planUUIDPool.ContainsKey(key))
                    {
                        planUUIDPool.Add(key, new UUIDPool(key, type));
                    }
                    aResult = planUUIDPool[key].GenerateUUID();
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Group:
                    if (!groupUUIDPool.ContainsKey(key))
                    {
                        groupUUIDPool.Add(key, new UUIDPool(key, type));
                    }
                    aResult = groupUUIDPool[key].GenerateUUID();
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Keyword:
                    if (!keywordUUIDPool.ContainsKey(key))
                    {
                        keywordUUIDPool.Add(key, new UUIDPool(key, type));
                    }
                    aResult = keywordUUIDPool[key].GenerateUUID();
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Idea:
                    if (!ideaUUIDPool.ContainsKey(key))
                    {
                        ideaUUIDPool.Add(key, new UUIDPool(key, type));
                    }
                    aResult = ideaUUIDPool[key].GenerateUUID();
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Extraidea:
                    if (!extraIdeaUUIDPool.ContainsKey(key))
                    {
                        extraIdeaUUIDPool.Add(key, new UUIDPool(key, type));
                    }
                    aResult = extraIdeaUUIDPool[key].GenerateUUID();
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Reportday:
                    // Lookup, creation and generation for Reportday all run under reportLock, so
                    // concurrent Reportday requests for one key create a single pool and draw IDs
                    // one at a time.
                    lock (reportLock)
                    {
                        if (!reportDayUUIDPool.ContainsKey(key))
                        {
                            reportDayUUIDPool.Add(key, new UUIDPool(key, type));
                        }
                        aResult = reportDayUUIDPool[key].GenerateUUID();
                    }
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.IdeaShadow:
                    if (!ideaShadowUUIDPool.ContainsKey(key))
                    {
                        ideaShadowUUIDPool.Add(key, new UUIDPool(key, type));
                    }
                    aResult = ideaShadowUUIDPool[key].GenerateUUID();
                    break;
                default:
                    break;
            }
            return aResult;
        }

        /// <summary>
        /// Lets the pool clear itself and then removes it from the dictionary, so the next NewUUID
        /// for this key and type builds a new UUIDPool. A key with no pool is left alone.
        /// </summary>
        public static void ClearUUIDPool(DBKey key, Model.MelrorixEnum.UUIDGeneratorType type)
        {
            switch (type)
            {
                case Model.MelrorixEnum.UUIDGeneratorType.Account:
                    if (accountUUIDPool.ContainsKey(key))
                    {
                        accountUUIDPool[key].ClearUuidPool();
                        accountUUIDPool.Remove(key);
                    }
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Plan:
                    if (planUUIDPool.ContainsKey(key))
                    {
                        planUUIDPool[key].ClearUuidPool();
                        planUUIDPool.Remove(key);
                    }
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Group:
                    if (groupUUIDPool.ContainsKey(key))
                    {
                        groupUUIDPool[key].ClearUuidPool();
                        groupUUIDPool.Remove(key);
                    }
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Keyword:
                    if (keywordUUIDPool.ContainsKey(key))
                    {
                        keywordUUIDPool[key].ClearUuidPool();
                        keywordUUIDPool.Remove(key);

                    }
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Idea:
                    if (ideaUUIDPool.ContainsKey(key))
                    {
                        ideaUUIDPool[key].ClearUuidPool();
                        ideaUUIDPool.Remove(key);

                    }
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Extraidea:
                    if (extraIdeaUUIDPool.ContainsKey(key))
                    {
                        extraIdeaUUIDPool[key].ClearUuidPool();
                        extraIdeaUUIDPool.Remove(key);
                    }
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.Reportday:
                    if (reportDayUUIDPool.ContainsKey(key))
                    {
                        reportDayUUIDPool[key].ClearUuidPool();
                        reportDayUUIDPool.Remove(key);
                    }
                    break;

                case Model.MelrorixEnum.UUIDGeneratorType.IdeaShadow:
                    if (ideaShadowUUIDPool.ContainsKey(key))
                    {
                        ideaShadowUUIDPool[key].ClearUuidPool();
                        ideaShadowUUIDPool.Remove(key);
                    }
                    break;
                default:
                    break;
            }
        }




    }

}
