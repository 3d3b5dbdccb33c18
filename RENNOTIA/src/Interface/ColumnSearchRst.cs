/*
 * Turns a column search description into SQL and collects the distinct values of one selected
 * column. JoinNameColumnSearch builds statements of the form "select S from T Where W IN (select W
 * from J where ...)". When a join element carries more than 50 values, it splits them into several
 * parameter copies, one statement per batch. ColumnSearchRst asks its IColumnSearch for the
 * statement list and the selected column name. It runs each statement through
 * ManagerSqlite.GetTable against its DBKey and unions the results, so the batches together behave
 * like one query.
 */
using RENNOTIA.Model;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace RENNOTIA.Interface
{
    /// <summary>
    /// Runs the statements produced by an IColumnSearch and merges their selected-column values
    /// into one set.
    /// </summary>
    public class ColumnSearchRst
    {
        protected DBKey _key;
        IColumnSearch _search;

        public ColumnSearchRst(DBKey key,IColumnSearch search)
        {
            _key = key;
            _search = search;
        }

        /// <summary>
        /// Runs one statement and returns the distinct string values of column selectedName. An
        /// empty or null sql, or a null table, yields an empty set, so empty statements from the
        /// search are skipped harmlessly. Each cell is turned into a string with ToString, so a
        /// DBNull cell becomes an empty string.
        /// </summary>
        private HashSet<string> GetOneSqlValues(string sql, string selectedName)
        {
            HashSet<string> hashRet = new HashSet<string>();
            if (!string.IsNullOrEmpty(sql))
            {
                // No parameters are bound, because the statements are built with their values
                // already written into the text.
                List<SQLiteParameter> lstParameters = new List<SQLiteParameter>();
                var dt = RENNOTIA.DalSqlite.Common.ManagerSqlite.GetTable(_key, sql.ToString(), lstParameters.ToArray());

                if (dt != null)
                {
                    string value;
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        value = dr[selectedName.ToString()].ToString();
                        if (!hashRet.Contains(value))
                            hashRet.Add(dr[selectedName.ToString()].ToString());
                    }
                }
            }

            return hashRet;
        }

        /// <summary>
        /// Calls GetOneSqlValues for each statement and unions the sets. With a null or empty
        /// statement list, the result is a new empty set.
        /// </summary>
        public HashSet<string> GetValues()
        {
            List<SQLiteParameter> lst_parameter = new List<SQLiteParameter>();
            HashSet<string> hashRet;
            HashSet<string> hashRetSum = new HashSet<string>();
            List<string> sqlstrigs = _search.GetSqlWhere();
            var selectname = _search.GetSelectName();
            bool isfirst = true;

            if (sqlstrigs != null && sqlstrigs.Count > 0) 
            {
                foreach (var sql in sqlstrigs)
                {
                    hashRet = this.GetOneSqlValues(sql, selectname);

                    // The first batch's set is taken over as the accumulator itself, and later
                    // batches are unioned into it. Example: batches returning {a,b} and {b,c} give
                    // {a,b,c}.
                    if (isfirst)
                    {
                        isfirst = false;
                        hashRetSum = hashRet;
                    }
                    else
                    {
                        hashRetSum.UnionWith(hashRet);
                    }
                }
            }

            return hashRetSum;
        }
    }

    /// <summary>
    /// Builds join-subquery SQL from the JoinParameterType held in the base type's _para.
    /// </summary>
    public class JoinNameColumnSearch : IColumnSearch
    {
        public JoinNameColumnSearch(JoinParameterType para) : base(para) { }

        /// <summary>
        /// Doubles each single quote so that a value such as O'Neil is written as 'O''Neil' inside
        /// the SQL text.
        /// </summary>
        private static string EscapeSqlString(object val)
        {
            return val.ToString().Replace("'", "''");
        }

        /// <summary>
        /// child 连接表
        /// </summary>
        /// <param name="jelem"></param>
        /// <returns></returns>
        private string GetChildSqlWhere(JoinElementType jelem)
        {
            // Builds the condition for one join element. In lists every value, Equal and Unequal
            // use the first value, Like joins its terms with or, and NotLike joins them with and.
            // For any other condition the result is an empty string.
            string sqlStrWhere = string.Empty;

            switch (jelem.JoinCondition)
            {
                case ColumnSearchCondition.In:
                    var cnt = jelem.LstJoinValue.Count;
                    sqlStrWhere += " " + jelem.JoinName + " IN(";
                    // String values are quoted and escaped, while other values are written as they
                    // stand. Example: values 1 and 2 on column c give " c IN(1,2)".
                    if (jelem.IsStringType)
                    {
                        foreach (var val in jelem.LstJoinValue)
                        {
                            sqlStrWhere += "'" + EscapeSqlString(val) + "',";
                        }
                    }
                    else
                    {
                        foreach (var val in jelem.LstJoinValue)
                        {
                            sqlStrWhere += val.ToString() + ",";
                        }
                    }
                    // Drops the comma after the last value before the list is closed.
                    sqlStrWhere = sqlStrWhere.TrimEnd(',');
                    sqlStrWhere += ")";
                    break;
                case ColumnSearchCondition.Equal:
                    if (jelem.IsStringType)
                    {
                        // Equal and Unequal use only the first value; any further values are
                        // ignored.
                        sqlStrWhere += " " + jelem.JoinName + " = " + "'" + EscapeSqlString(jelem.LstJoinValue[0]) + "'";
                    }
                    else
                    {
                        sqlStrWhere += " " + jelem.JoinName + " = " + jelem.LstJoinValue[0].ToString();
                    }
                    break;
                case ColumnSearchCondition.Unequal:
                    if (jelem.IsStringType)
                    {
                        sqlStrWhere += " " + jelem.JoinName + " <> " + "'" + EscapeSqlString(jelem.LstJoinValue[0]) + "'";
                    }
                    else
                    {
                        sqlStrWhere += " " + jelem.JoinName + " <> " + jelem.LstJoinValue[0].ToString();
                    }
                    break;
                case ColumnSearchCondition.Like:
                    sqlStrWhere += " (";

                    // Both branches quote and escape the values here, because a LIKE pattern is
                    // always written as text.
                    if (jelem.IsStringType)
                    {
                        foreach (var val in jelem.LstJoinValue)
                        {
                            sqlStrWhere += " " + jelem.JoinName + " LIKE ";
                            sqlStrWhere += "'%" + EscapeSqlString(val) + "%' or";
                        }
                    }
                    else
                    {
                        foreach (var val in jelem.LstJoinValue)
                        {
                            sqlStrWhere += " " + jelem.JoinName + " LIKE ";
                            sqlStrWhere += "'%" + EscapeSqlString(val) + "%' or";
                        }
                    }

                    // TrimEnd with "or" strips trailing 'o' and 'r' characters, which removes the
                    // final " or" and leaves the closing quote of the last pattern.
                    sqlStrWhere = sqlStrWhere.TrimEnd("or".ToCharArray());
                    sqlStrWhere += " )";
                    break;
                case ColumnSearchCondition.NotLike:
                    sqlStrWhere += " (";
                    if (jelem.IsStringType)
                    {
                        foreach (var val in jelem.LstJoinValue)
                        {
                            sqlStrWhere += " " + jelem.JoinName + " NOT LIKE ";
                            sqlStrWhere += "'%" + EscapeSqlString(val) + "%' and";
                        }
                    }
                    else
                    {
                        foreach (var val in jelem.LstJoinValue)
                        {
                            sqlStrWhere += " " + jelem.JoinName + " NOT LIKE ";
                            sqlStrWhere += "'%" + EscapeSqlString(val) + "%' and";
                        }
                    }

                    // TrimEnd strips any trailing 'a', 'n' and 'd' characters.
                    sqlStrWhere = sqlStrWhere.TrimEnd("and".ToCharArray());
                    sqlStrWhere += " )";
                    break;
            }

            return sqlStrWhere;
        }

        /// <summary>
        /// Produces "select S from T Where W IN (select W from J where ...)". It returns empty
        /// unless WhereName and JoinTabName are set and Condition is Equal or In.
        /// </summary>
        private string GetSqlWhere(JoinParameterType jpara)
        {
            // Returns an empty string when WhereName is empty, when JoinTabName is empty, or when
            // the condition is anything other than Equal or In. The outer select is added only if
            // the IN clause was built.
            string sqlStrWhere = string.Empty;

            string childField = string.Empty;

            if (!string.IsNullOrEmpty(jpara.WhereName))
            {
                switch (jpara.Condition)
                {
                    case ColumnSearchCondition.Equal:
                    case ColumnSearchCondition.In:
                        break;
                    default:
                        return string.Empty;
                }

                if (!string.IsNullOrEmpty(jpara.JoinTabName))
                {
                    sqlStrWhere += (" " + jpara.WhereName.ToString());
                    switch (jpara.Condition)
                    {
                        case ColumnSearchCondition.In:
                        case ColumnSearchCondition.Equal:
                            // Equal is also written as IN, because the subquery can return several
                            // rows.
                            sqlStrWhere += " IN ";
                            break;
                        default:
                            return string.Empty;
                    }

                    // Only elements that have a JoinName and at least one value add a condition,
                    // and each condition is followed by " And ".
                    foreach (var elemt in jpara.lstJoinElemt)
                    {
                        if (elemt.LstJoinValue != null && elemt.LstJoinValue.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(elemt.JoinName))
                            {
                                childField += this.GetChildSqlWhere(elemt);

                                childField += (" And ");
                            }
                        }
                    }

                    // This strips trailing spaces and the characters 'A', 'n' and 'd', which
                    // removes the final " And " separator.
                    childField = childField.TrimEnd(" And ".ToCharArray());

                    // If no element added a condition, the subquery has no where clause and
                    // selects WhereName from every row of the join table.
                    childField = " (select " + jpara.WhereName.ToString()
                        + " from " + jpara.JoinTabName.ToString()
                        + (string.IsNullOrEmpty(childField) ? string.Empty : " where " + childField) + " ) ";

                    sqlStrWhere += childField;

                    childField = string.Empty;
                }
            }

            if (!string.IsNullOrEmpty(sqlStrWhere))
            {
                // Example: WhereName w, SelectName s, TabName t, JoinTabName j, and element c In
                // [1,2] give "select s from t Where  w IN  (select w from j where  c IN(1,2) ) ".
                sqlStrWhere = "select " + jpara.SelectName.ToString() + " from " + jpara.TabName.ToString() + " Where " + sqlStrWhere; 
            }

            return sqlStrWhere;
        }

        /// <summary>
        /// Returns one statement, or one statement per batch when an element holds more than 50
        /// values. A non-join parameter yields an empty list. Entries can be empty strings, and
        /// GetOneSqlValues skips those.
        /// </summary>
        public override List<string> GetSqlWhere() 
        {
            List<string> lstRet = new List<string>();

            var jpara = _para as JoinParameterType;

            //有需要分开打包
            if (jpara != null)
            {
                int index = NeedToList(jpara);

                if (index != -1)
                {
                    var lst = this.OneToList(jpara, index);

                    foreach (var para in lst)
                    {
                        lstRet.Add(this.GetSqlWhere(para));
                    }
                }
                else
                {
                    lstRet.Add(this.GetSqlWhere(jpara));
                }
            }

            return lstRet;
        }

        /// <summary>
        /// The maximum number of values that one split element carries in a single statement.
        /// </summary>
        private const int MaxmumParaCountPerPack = 50;

        /// <summary>
        /// 找出列表参数中数量大于Max的列表参数
        /// </summary>
        /// <param name="jpara"></param>
        /// <returns></returns>
        private int NeedToList(JoinParameterType jpara)
        {
            // Returns the index of the first qualifying element, or -1 if there is none. Only that
            // one element is split, and any later long element keeps all its values in every
            // batch.
            int RetValue = -1;

            if (jpara != null)
            {
                var cnt = jpara.lstJoinElemt.Count;

                for (int index = 0; index < cnt; index++)
                {
                    // Elements with no value list are skipped; NOTLIKE terms are joined with "and",
                    // so their values are never split into batches whose results are unioned.
                    var elem = jpara.lstJoinElemt[index];
                    if (elem.LstJoinValue != null && elem.JoinCondition != ColumnSearchCondition.NotLike
                        && elem.LstJoinValue.Count > MaxmumParaCountPerPack)
                    {
                        RetValue = index;

                        break;
                    }
                }
            }

            return RetValue;
        }

        /// <summary>
        /// 根据数量，分开打包
        /// </summary>
        /// <param name="jpara"></param>
        /// <param name="needListIndex"></param>
        /// <returns></returns>
        private List<JoinParameterType> OneToList(JoinParameterType jpara, int needListIndex)
        {
            // Each batch is a copy of jpara in which only the element at needListIndex has a slice
            // of the values. The remainder batch comes first.
            List<JoinParameterType> LstRetValue = new List<JoinParameterType>();

            if (jpara != null)
            {
                var lstElemt = jpara.lstJoinElemt;

                var nelem = lstElemt[needListIndex];

                int AllValueTotal = lstElemt[needListIndex].LstJoinValue.Count;

                // Example: 120 values give packCnt 3 and firstPackCnt 20, so the slices are 0-19,
                // 20-69 and 70-119. With 100 values, the result is 2 batches of 50.
                int packCnt = AllValueTotal % MaxmumParaCountPerPack > 0 ? (AllValueTotal / MaxmumParaCountPerPack + 1) : AllValueTotal / MaxmumParaCountPerPack;

                int firstPackCnt = AllValueTotal % MaxmumParaCountPerPack > 0 ? (AllValueTotal % MaxmumParaCountPerPack) : MaxmumParaCountPerPack;

                for (int index = 0; index < packCnt; index++)
                {
                    // JoinParameterType.Clone copies the element list but shares the elements. The
                    // element at needListIndex is therefore replaced with its own clone, and then
                    // given a new value list. This leaves jpara and the other batches unchanged.
                    var newPack = jpara.Clone();

                    newPack.lstJoinElemt[needListIndex] = nelem.Clone();

                    newPack.lstJoinElemt[needListIndex].LstJoinValue = new List<object>();

                    if (index == 0)
                    {
                        newPack.lstJoinElemt[needListIndex].LstJoinValue.AddRange(nelem.LstJoinValue.GetRange(0, firstPackCnt));

                        LstRetValue.Add(newPack);
                    }
                    else
                    {
                        newPack.lstJoinElemt[needListIndex].LstJoinValue.AddRange(
                            nelem.LstJoinValue.GetRange(firstPackCnt + (index - 1) * MaxmumParaCountPerPack, MaxmumParaCountPerPack));

                        LstRetValue.Add(newPack);
                    }
                }
            }

            return LstRetValue;
        }

        /// <summary>
        /// Holds a batch count and a first-batch count, and exposes only the batch count.
        /// </summary>
        class PackType 
        {
            int packCount;
            int firstpackCount;

            public int PackCount 
            {
                get
                {
                    return packCount;
                }
            }

            public PackType(int _packCount, int _firstPackCount)
            {
                packCount = _packCount;
                firstpackCount = _firstPackCount;
            }
        }
    }
}
