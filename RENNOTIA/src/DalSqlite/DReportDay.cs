/*
 * Reads and writes rows of the SQLite table [ReportDay], mapping them to and from MReportDay
 * models. Query methods build a SELECT from an optional column list, then let MyTools add filter,
 * grouping, sort and limit text and its bound parameters, and hand the SQL to ManagerSqlite for a
 * DataTable, reader or scalar. Write methods open a transaction on the connection that
 * ManagerConnection returns for the DBKey and issue one statement per model or per raw SQL string.
 * They commit at the end or roll back on the first exception, and report progress and outcome
 * through an optional AsyncCallback. No state is kept between calls, because each method builds
 * its own SQL and parameter list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using RENNOTIA.Log;
using RENNOTIA.DalInterface;
using RENNOTIA.DalSqlite.Common;
using MyTools = RENNOTIA.DalSqlite.Common.MyTools;
using MyConvert = RENNOTIA.Common.MyConvert;

namespace RENNOTIA.DalSqlite
{
    /// <summary>
    /// Stateless SQLite implementation of IReportDay. Each public method takes a DBKey, which
    /// ManagerSqlite and ManagerConnection use to choose the database, so one instance can serve
    /// several databases.
    /// </summary>
    public class DReportDay : IReportDay
    {
        /// <summary>
        /// Returns the query result as an untyped DataTable. It builds the same SELECT as GetList
        /// but skips model mapping, so the table's columns are exactly the requested EReportDay
        /// names, or every table column when none are given.
        /// </summary>
        public DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EReportDay[] columns)
        {
            // The builder and parameter list are both passed by ref to MyTools.GetWhere, which
            // appends the filter text to the builder and adds a parameter to the list for each
            // bound value.
            StringBuilder sqlString = new StringBuilder();
            List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();

            sqlString.Append("SELECT ");
            // A null or empty column list selects every column. Otherwise each enum member's name
            // is written as a column name, so the enum names must match the table's column names
            // exactly.
            if (columns == null || columns.Length == 0)
                sqlString.Append("*");
            else
            {
                // For columns {RCost, RClick} this loop leaves "SELECT RCost,RClick," in the
                // builder; the check below strips the final comma.
                foreach (EReportDay column in columns)
                {
                    sqlString.Append(column.ToString() + ",");
                }
                // The loop runs at least once in this branch, so the text always ends in a comma
                // here. The check trims that one character rather than leaving a syntax error
                // before FROM.
                if (sqlString.ToString().EndsWith(","))
                {
                    sqlString.Remove(sqlString.Length - 1, 1);
                }
            }
            // The square brackets quote the table name as an identifier in SQLite. The trailing
            // space keeps the filter text that follows from running into the table name.
            sqlString.Append(" FROM [ReportDay] ");
            // GetWhere must run after FROM and before the group, sort and limit text, because it
            // writes straight into the same builder rather than returning a string.
            MyTools.GetWhere(wheres, ref sqlString, ref sqlParamList);
            // Clauses are appended in the order WHERE, group, sort, limit. Whatever text the
            // MyTools helpers return is placed in exactly that sequence.
            sqlString.Append(MyTools.GroupToString(group));
            sqlString.Append(MyTools.SortToString(sorts));
            sqlString.Append(MyTools.LimitToString(limit));

            // The parameter list is turned into an array only now, after GetWhere has added every
            // parameter the filter needs.
            return ManagerSqlite.GetTable(key, sqlString.ToString(), sqlParamList.ToArray());
        }

        /// <summary>
        /// Returns one MReportDay per result row and fills only the properties whose columns were
        /// selected. The query text is built exactly as in GetTable, and a set of per-column flags
        /// then decides which reader fields are read.
        /// </summary>
        public List<MReportDay> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EReportDay[] columns)
        {
            // Begin and End are logged only on the normal path. An exception from the reader skips
            // the End message because nothing here catches it.
            MyLog.DalSqlite.Print.Debug("Begin GetList");

            StringBuilder sqlString = new StringBuilder();
            List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();

            sqlString.Append("SELECT ");
            if (columns == null || columns.Length == 0)
                sqlString.Append("*");
            else
            {
                foreach (EReportDay column in columns)
                {
                    sqlString.Append(column.ToString() + ",");
                }
                if (sqlString.ToString().EndsWith(","))
                {
                    sqlString.Remove(sqlString.Length - 1, 1);
                }
            }
            sqlString.Append(" FROM [ReportDay] ");
            // Filter parameters collected here go into the reader call further down, so the list
            // must not be rebuilt between building the SQL and running it.
            MyTools.GetWhere(wheres, ref sqlString, ref sqlParamList);
            sqlString.Append(MyTools.GroupToString(group));
            sqlString.Append(MyTools.SortToString(sorts));
            sqlString.Append(MyTools.LimitToString(limit));

            // One flag per mapped property. The mapping loop reads a field only when its flag is
            // set, because SQLiteDataReader's name indexer throws when the name is not in the
            // result set. A property left unselected keeps whatever default MReportDay gives it.
            bool _ReportDayuuid = false;
            bool _Accountuuid = false;
            bool _RType = false;
            bool _RDateTime = false;
            bool _AccountID = false;
            bool _PlanID = false;
            bool _GroupID = false;
            bool _KeywordID = false;
            bool _IdeaID = false;
            bool _RCost = false;
            bool _RCpc = false;
            bool _RClick = false;
            bool _RImpression = false;
            bool _RCtr = false;
            bool _AccountName = false;
            bool _PlanName = false;
            bool _GroupName = false;
            bool _KeywordName = false;
            bool _IdeaTitle = false;
            bool _IdeaDes1 = false;
            bool _IdeaDes2 = false;
            bool _IdeaVisitUrl = false;
            bool _IdeaShowUrl = false;
            bool _RAvgRank = false;
            bool _RKeyCount = false;
            bool _RTs = false;

            // With no column list the SQL is SELECT *, so every mapped flag is switched on to
            // match. The two mobile URL columns have no flag and are never copied into the model
            // here, even though SELECT * returns them.
            if (columns == null || columns.Length == 0)
            {
                _ReportDayuuid = true;
                _Accountuuid = true;
                _RType = true;
                _RDateTime = true;
                _AccountID = true;
                _PlanID = true;
                _GroupID = true;
                _KeywordID = true;
                _IdeaID = true;
                _RCost = true;
                _RCpc = true;
                _RClick = true;
                _RImpression = true;
                _RCtr = true;
                _AccountName = true;
                _PlanName = true;
                _GroupName = true;
                _KeywordName = true;
                _IdeaTitle = true;
                _IdeaDes1 = true;
                _IdeaDes2 = true;
                _IdeaVisitUrl = true;
                _IdeaShowUrl = true;
                _RAvgRank = true;
                _RKeyCount = true;
                _RTs = true;
            }
            else
            {
                // Setting a flag twice has no effect, so repeating a column costs only a duplicate
                // column in the SELECT text. The flags follow the same array that built that text,
                // which keeps them in step with the result set.
                foreach (EReportDay column in columns)
                {
                    switch (column)
                    {
                        case EReportDay.ReportDayuuid: _ReportDayuuid = true; break;
                        case EReportDay.Accountuuid: _Accountuuid = true; break;
                        case EReportDay.RType: _RType = true; break;
                        case EReportDay.RDateTime: _RDateTime = true; break;
                        case EReportDay.AccountID: _AccountID = true; break;
                        case EReportDay.PlanID: _PlanID = true; break;
                        case EReportDay.GroupID: _GroupID = true; break;
                        case EReportDay.KeywordID: _KeywordID = true; break;
                        case EReportDay.IdeaID: _IdeaID = true; break;
                        case EReportDay.RCost: _RCost = true; break;
                        case EReportDay.RCpc: _RCpc = true; break;
                        case EReportDay.RClick: _RClick = true; break;
                        case EReportDay.RImpression: _RImpression = true; break;
                        case EReportDay.RCtr: _RCtr = true; break;
                        case EReportDay.AccountName: _AccountName = true; break;
                        case EReportDay.PlanName: _PlanName = true; break;
                        case EReportDay.GroupName: _GroupName = true; break;
                        case EReportDay.KeywordName: _KeywordName = true; break;
                        case EReportDay.IdeaTitle: _IdeaTitle = true; break;
                        case EReportDay.IdeaDes1: _IdeaDes1 = true; break;
                        case EReportDay.IdeaDes2: _IdeaDes2 = true; break;
                        case EReportDay.IdeaVisitUrl: _IdeaVisitUrl = true; break;
                        case EReportDay.IdeaShowUrl: _IdeaShowUrl = true; break;
                        // The mobile URL columns are still written into the SELECT list above, but
                        // these cases set no flag, so their values are fetched and then dropped.
                        case EReportDay.IdeaVisitUrl4Mobile: break;
                        case EReportDay.IdeaShowUrl4Mobile: break;
                        case EReportDay.RAvgRank: _RAvgRank = true; break;
                        case EReportDay.RKeyCount: _RKeyCount = true; break;
                        case EReportDay.RTs: _RTs = true; break;
                        // Any enum value not listed sets no flag and so is never read, even if it
                        // was named in the SELECT.
                        default: break;
                    }
                }
            }

            List<MReportDay> list = new List<MReportDay>();
            // The using block disposes the reader on both normal exit and exception. Exceptions
            // from the query or from a conversion are not caught and reach the caller, and the
            // partly filled list is lost.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sqlString.ToString(), sqlParamList.ToArray()))
            {
                // A new model is created per row, so rows never share instances.
                while (reader.Read())
                {
                    MReportDay mreportday = new MReportDay();

                    if (_ReportDayuuid)
                    {
                        // The key column is read with object.ToString rather than through
                        // MyConvert. Its handling of a database NULL is therefore the DBNull
                        // string form, not whatever MyConvert.ToString does for the other text
                        // columns.
                        mreportday.ReportDayuuid = reader[EReportDay.ReportDayuuid.ToString()].ToString();
                    }
                    if (_Accountuuid)
                    {
                        mreportday.Accountuuid = MyConvert.ToString(reader[EReportDay.Accountuuid.ToString()]);
                    }
                    if (_RType)
                    {
                        // Integer columns go through MyConvert.ToLong. Whatever that helper does
                        // with NULL or non-numeric values is what each long property receives.
                        mreportday.RType = MyConvert.ToLong(reader[EReportDay.RType.ToString()]);
                    }
                    if (_RDateTime)
                    {
                        // RDateTime is converted from whatever storage type the column holds. Its
                        // result depends on MyConvert.ToDateTime's parsing of the stored value.
                        mreportday.RDateTime = MyConvert.ToDateTime(reader[EReportDay.RDateTime.ToString()]);
                    }
                    if (_AccountID)
                    {
                        mreportday.AccountID = MyConvert.ToLong(reader[EReportDay.AccountID.ToString()]);
                    }
                    if (_PlanID)
                    {
                        mreportday.PlanID = MyConvert.ToLong(reader[EReportDay.PlanID.ToString()]);
                    }
                    if (_GroupID)
                    {
                        mreportday.GroupID = MyConvert.ToLong(reader[EReportDay.GroupID.ToString()]);
                    }
                    if (_KeywordID)
                    {
                        mreportday.KeywordID = MyConvert.ToLong(reader[EReportDay.KeywordID.ToString()]);
                    }
                    if (_IdeaID)
                    {
                        mreportday.IdeaID = MyConvert.ToLong(reader[EReportDay.IdeaID.ToString()]);
                    }
                    if (_RCost)
                    {
                        // Money-like figures such as cost and cost per click are read as doubles,
                        // so fractional values survive the mapping.
                        mreportday.RCost = MyConvert.ToDouble(reader[EReportDay.RCost.ToString()]);
                    }
                    if (_RCpc)
                    {
                        mreportday.RCpc = MyConvert.ToDouble(reader[EReportDay.RCpc.ToString()]);
                    }
                    if (_RClick)
                    {
                        mreportday.RClick = MyConvert.ToLong(reader[EReportDay.RClick.ToString()]);
                    }
                    if (_RImpression)
                    {
                        mreportday.RImpression = MyConvert.ToLong(reader[EReportDay.RImpression.ToString()]);
                    }
                    if (_RCtr)
                    {
                        // RCtr is read as a long here, while GetModelReportOther and
                        // GetModelReportAll read the same column name as a double. A stored
                        // fractional value therefore comes back differently depending on which
                        // method reads it.
                        mreportday.RCtr = MyConvert.ToLong(reader[EReportDay.RCtr.ToString()]);
                    }
                    if (_AccountName)
                    {
                        mreportday.AccountName = MyConvert.ToString(reader[EReportDay.AccountName.ToString()]);
                    }
                    if (_PlanName)
                    {
                        mreportday.PlanName = MyConvert.ToString(reader[EReportDay.PlanName.ToString()]);
                    }
                    if (_GroupName)
                    {
                        mreportday.GroupName = MyConvert.ToString(reader[EReportDay.GroupName.ToString()]);
                    }
                    if (_KeywordName)
                    {
                        mreportday.KeywordName = MyConvert.ToString(reader[EReportDay.KeywordName.ToString()]);
                    }
                    if (_IdeaTitle)
                    {
                        mreportday.IdeaTitle = MyConvert.ToString(reader[EReportDay.IdeaTitle.ToString()]);
                    }
                    if (_IdeaDes1)
                    {
                        mreportday.IdeaDes1 = MyConvert.ToString(reader[EReportDay.IdeaDes1.ToString()]);
                    }
                    if (_IdeaDes2)
                    {
                        mreportday.IdeaDes2 = MyConvert.ToString(reader[EReportDay.IdeaDes2.ToString()]);
                    }
                    if (_IdeaVisitUrl)
                    {
                        mreportday.IdeaVisitUrl = MyConvert.ToString(reader[EReportDay.IdeaVisitUrl.ToString()]);
                    }
                    if (_IdeaShowUrl)
                    {
                        mreportday.IdeaShowUrl = MyConvert.ToString(reader[EReportDay.IdeaShowUrl.ToString()]);
                    }
                    if (_RAvgRank)
                    {
                        // RAvgRank is kept as a double, so a stored 2.6 stays 2.6.
                        mreportday.RAvgRank = MyConvert.ToDouble(reader[EReportDay.RAvgRank.ToString()]);
                    }
                    if (_RKeyCount)
                    {
                        mreportday.RKeyCount = MyConvert.ToLong(reader[EReportDay.RKeyCount.ToString()]);
                    }
                    if (_RTs)
                    {
                        mreportday.RTs = MyConvert.ToLong(reader[EReportDay.RTs.ToString()]);
                    }

                    // The row is added only after every selected field has converted. A conversion
                    // exception part way through leaves this row out and ends the method.
                    list.Add(mreportday);
                }
            }

            MyLog.DalSqlite.Print.Debug("End GetList");

            // An empty list, not null, is returned when no row matches.
            return list;
        }

        /// <summary>
        /// Same query building and column flags as GetList, but the rows are collected into a
        /// BindingList. A BindingList raises ListChanged when items are added or removed, which UI
        /// data binding relies on.
        /// </summary>
        public BindingList<MReportDay> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EReportDay[] columns)
        {
            MyLog.DalSqlite.Print.Debug("Begin GetBindingList");

            StringBuilder sqlString = new StringBuilder();
            List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();

            sqlString.Append("SELECT ");
            // As in GetList, an empty column list becomes SELECT * and every mapped flag is set
            // below.
            if (columns == null || columns.Length == 0)
                sqlString.Append("*");
            else
            {
                foreach (EReportDay column in columns)
                {
                    sqlString.Append(column.ToString() + ",");
                }
                if (sqlString.ToString().EndsWith(","))
                {
                    sqlString.Remove(sqlString.Length - 1, 1);
                }
            }
            sqlString.Append(" FROM [ReportDay] ");
            // GetWhere writes the filter into the shared builder by ref, so it must follow the
            // FROM text appended just before.
            MyTools.GetWhere(wheres, ref sqlString, ref sqlParamList);
            sqlString.Append(MyTools.GroupToString(group));
            sqlString.Append(MyTools.SortToString(sorts));
            sqlString.Append(MyTools.LimitToString(limit));

            bool _ReportDayuuid = false;
            bool _Accountuuid = false;
            bool _RType = false;
            bool _RDateTime = false;
            bool _AccountID = false;
            bool _PlanID = false;
            bool _GroupID = false;
            bool _KeywordID = false;
            bool _IdeaID = false;
            bool _RCost = false;
            bool _RCpc = false;
            bool _RClick = false;
            bool _RImpression = false;
            bool _RCtr = false;
            bool _AccountName = false;
            bool _PlanName = false;
            bool _GroupName = false;
            bool _KeywordName = false;
            bool _IdeaTitle = false;
            bool _IdeaDes1 = false;
            bool _IdeaDes2 = false;
            bool _IdeaVisitUrl = false;
            bool _IdeaShowUrl = false;
            bool _RAvgRank = false;
            bool _RKeyCount = false;
            bool _RTs = false;

            // No mobile URL flag exists here either, so with SELECT * those two columns are
            // returned but not copied into the model.
            if (columns == null || columns.Length == 0)
            {
                _ReportDayuuid = true;
                _Accountuuid = true;
                _RType = true;
                _RDateTime = true;
                _AccountID = true;
                _PlanID = true;
                _GroupID = true;
                _KeywordID = true;
                _IdeaID = true;
                _RCost = true;
                _RCpc = true;
                _RClick = true;
                _RImpression = true;
                _RCtr = true;
                _AccountName = true;
                _PlanName = true;
                _GroupName = true;
                _KeywordName = true;
                _IdeaTitle = true;
                _IdeaDes1 = true;
                _IdeaDes2 = true;
                _IdeaVisitUrl = true;
                _IdeaShowUrl = true;
                _RAvgRank = true;
                _RKeyCount = true;
                _RTs = true;
            }
            else
            {
                // Duplicate entries in the column array only set the same flag again.
                foreach (EReportDay column in columns)
                {
                    switch (column)
                    {
                        case EReportDay.ReportDayuuid: _ReportDayuuid = true; break;
                        case EReportDay.Accountuuid: _Accountuuid = true; break;
                        case EReportDay.RType: _RType = true; break;
                        case EReportDay.RDateTime: _RDateTime = true; break;
                        case EReportDay.AccountID: _AccountID = true; break;
                        case EReportDay.PlanID: _PlanID = true; break;
                        case EReportDay.GroupID: _GroupID = true; break;
                        case EReportDay.KeywordID: _KeywordID = true; break;
                        case EReportDay.IdeaID: _IdeaID = true; break;
                        case EReportDay.RCost: _RCost = true; break;
                        case EReportDay.RCpc: _RCpc = true; break;
                        case EReportDay.RClick: _RClick = true; break;
                        case EReportDay.RImpression: _RImpression = true; break;
                        case EReportDay.RCtr: _RCtr = true; break;
                        case EReportDay.AccountName: _AccountName = true; break;
                        case EReportDay.PlanName: _PlanName = true; break;
                        case EReportDay.GroupName: _GroupName = true; break;
                        case EReportDay.KeywordName: _KeywordName = true; break;
                        case EReportDay.IdeaTitle: _IdeaTitle = true; break;
                        case EReportDay.IdeaDes1: _IdeaDes1 = true; break;
                        case EReportDay.IdeaDes2: _IdeaDes2 = true; break;
                        case EReportDay.IdeaVisitUrl: _IdeaVisitUrl = true; break;
                        case EReportDay.IdeaShowUrl: _IdeaShowUrl = true; break;
                        case EReportDay.RAvgRank: _RAvgRank = true; break;
                        case EReportDay.RKeyCount: _RKeyCount = true; break;
                        case EReportDay.RTs: _RTs = true; break;
                        // The mobile URL values have no explicit case here and fall into default.
                        // The effect is the same as in GetList: they are selected but not mapped.
                        default: break;
                    }
                }
            }

            // The list is filled row by row while it is still local, so no bound control sees it
            // until it is returned.
            BindingList<MReportDay> list = new BindingList<MReportDay>();
            // The reader is disposed by the using block, and exceptions from the query or
            // conversions propagate to the caller.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sqlString.ToString(), sqlParamList.ToArray()))
            {
                while (reader.Read())
                {
                    MReportDay mreportday = new MReportDay();

                    // As in GetList, the key column is read with object.ToString instead of
                    // MyConvert.
                    if (_ReportDayuuid)
                    {
                        mreportday.ReportDayuuid = reader[EReportDay.ReportDayuuid.ToString()].ToString();
                    }
                    if (_Accountuuid)
                    {
                        mreportday.Accountuuid = MyConvert.ToString(reader[EReportDay.Accountuuid.ToString()]);
                    }
                    if (_RType)
                    {
                        mreportday.RType = MyConvert.ToLong(reader[EReportDay.RType.ToString()]);
                    }
                    if (_RDateTime)
                    {
                        mreportday.RDateTime = MyConvert.ToDateTime(reader[EReportDay.RDateTime.ToString()]);
                    }
                    if (_AccountID)
                    {
                        mreportday.AccountID = MyConvert.ToLong(reader[EReportDay.AccountID.ToString()]);
                    }
                    if (_PlanID)
                    {
                        mreportday.PlanID = MyConvert.ToLong(reader[EReportDay.PlanID.ToString()]);
                    }
                    if (_GroupID)
                    {
                        mreportday.GroupID = MyConvert.ToLong(reader[EReportDay.GroupID.ToString()]);
                    }
                    if (_KeywordID)
                    {
                        mreportday.KeywordID = MyConvert.ToLong(reader[EReportDay.KeywordID.ToString()]);
                    }
                    if (_IdeaID)
                    {
                        mreportday.IdeaID = MyConvert.ToLong(reader[EReportDay.IdeaID.ToString()]);
                    }
                    if (_RCost)
                    {
                        mreportday.RCost = MyConvert.ToDouble(reader[EReportDay.RCost.ToString()]);
                    }
                    if (_RCpc)
                    {
                        mreportday.RCpc = MyConvert.ToDouble(reader[EReportDay.RCpc.ToString()]);
                    }
                    if (_RClick)
                    {
                        mreportday.RClick = MyConvert.ToLong(reader[EReportDay.RClick.ToString()]);
                    }
                    if (_RImpression)
                    {
                        mreportday.RImpression = MyConvert.ToLong(reader[EReportDay.RImpression.ToString()]);
                    }
                    if (_RCtr)
                    {
                        mreportday.RCtr = MyConvert.ToLong(reader[EReportDay.RCtr.ToString()]);
                    }
                    if (_AccountName)
                    {
                        mreportday.AccountName = MyConvert.ToString(reader[EReportDay.AccountName.ToString()]);
                    }
                    if (_PlanName)
                    {
                        mreportday.PlanName = MyConvert.ToString(reader[EReportDay.PlanName.ToString()]);
                    }
                    if (_GroupName)
                    {
                        mreportday.GroupName = MyConvert.ToString(reader[EReportDay.GroupName.ToString()]);
                    }
                    if (_KeywordName)
                    {
                        mreportday.KeywordName = MyConvert.ToString(reader[EReportDay.KeywordName.ToString()]);
                    }
                    if (_IdeaTitle)
                    {
                        mreportday.IdeaTitle = MyConvert.ToString(reader[EReportDay.IdeaTitle.ToString()]);
                    }
                    if (_IdeaDes1)
                    {
                        mreportday.IdeaDes1 = MyConvert.ToString(reader[EReportDay.IdeaDes1.ToString()]);
                    }
                    if (_IdeaDes2)
                    {
                        mreportday.IdeaDes2 = MyConvert.ToString(reader[EReportDay.IdeaDes2.ToString()]);
                    }
                    if (_IdeaVisitUrl)
                    {
                        mreportday.IdeaVisitUrl = MyConvert.ToString(reader[EReportDay.IdeaVisitUrl.ToString()]);
                    }
                    if (_IdeaShowUrl)
                    {
                        mreportday.IdeaShowUrl = MyConvert.ToString(reader[EReportDay.IdeaShowUrl.ToString()]);
                    }
                    // RTs is read before RAvgRank and RKeyCount here, unlike GetList. Each
                    // property is set from its own named field, so the order does not change the
                    // result.
                    if (_RTs)
                    {
                        mreportday.RTs = MyConvert.ToLong(reader[EReportDay.RTs.ToString()]);
                    }
                    if (_RAvgRank)
                    {
                        mreportday.RAvgRank = MyConvert.ToDouble(reader[EReportDay.RAvgRank.ToString()]);
                    }
                    if (_RKeyCount)
                    {
                        mreportday.RKeyCount = MyConvert.ToLong(reader[EReportDay.RKeyCount.ToString()]);
                    }

                    // Each model is added only after all its selected fields convert. A failing
                    // conversion aborts the whole call.
                    list.Add(mreportday);
                }
            }

            MyLog.DalSqlite.Print.Debug("End GetBindingList");

            return list;
        }

        /// <summary>
        /// Inserts every model as a full row inside one transaction, so either all rows are
        /// committed or, after any exception, the transaction is rolled back. Errors are not
        /// rethrown; they are logged and reported only through the callback.
        /// </summary>
        public void Insert(DBKey key, List<MReportDay> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            // A null or empty list returns at once: no transaction is opened, nothing is logged
            // and the callback is never invoked, so a caller waiting on the callback hears
            // nothing.
            if (list == null || list.Count < 1)
                return;

            MyLog.DalSqlite.Print.Debug("Begin Inser ReportDay");

            // One result object is reused for the whole batch. Each callback wraps it in a new
            // MyAsyncResult, so its State and CurrentNumber change between notifications.
            InsertAsyncCallbackEventResult result = new InsertAsyncCallbackEventResult();
            result.State = MyAsyncCallbackModel.StateType.Active;
            // Totality is the batch size. For three models the callback sees CurrentNumber 1, 2
            // and 3 while Active, then a final Succeed with CurrentNumber 3.
            result.Totality = list.Count;

            // The transaction is begun on the connection ManagerConnection holds for this key. The
            // inserts themselves are sent through ManagerSqlite with the same key, and the commit
            // or rollback below closes the batch.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction trans = conn.BeginTransaction();

            try
            {
                // The statement and parameters are rebuilt for each model. The text is the same
                // every time, only the bound values differ.
                foreach (MReportDay model in list)
                {
                    // The initial capacity of 2048 characters only avoids regrowing the builder
                    // for this fixed, fairly long statement.
                    StringBuilder sqlString = new StringBuilder(2048);
                    List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();

                    // Every column is written on every insert, whatever the model's IsEnabled
                    // flags say. Unset properties are stored with their current values, typically
                    // their defaults.
                    sqlString.Append("INSERT INTO [ReportDay] (");
                    sqlString.Append(EReportDay.ReportDayuuid.ToString() + ",");
                    sqlString.Append(EReportDay.Accountuuid.ToString() + ",");
                    sqlString.Append(EReportDay.RType.ToString() + ",");
                    sqlString.Append(EReportDay.RDateTime.ToString() + ",");
                    sqlString.Append(EReportDay.AccountID.ToString() + ",");
                    sqlString.Append(EReportDay.PlanID.ToString() + ",");
                    sqlString.Append(EReportDay.GroupID.ToString() + ",");
                    sqlString.Append(EReportDay.KeywordID.ToString() + ",");
                    sqlString.Append(EReportDay.IdeaID.ToString() + ",");
                    sqlString.Append(EReportDay.RCost.ToString() + ",");
                    sqlString.Append(EReportDay.RCpc.ToString() + ",");
                    sqlString.Append(EReportDay.RClick.ToString() + ",");
                    sqlString.Append(EReportDay.RImpression.ToString() + ",");
                    sqlString.Append(EReportDay.RCtr.ToString() + ",");
                    sqlString.Append(EReportDay.AccountName.ToString() + ",");
                    sqlString.Append(EReportDay.PlanName.ToString() + ",");
                    sqlString.Append(EReportDay.GroupName.ToString() + ",");
                    sqlString.Append(EReportDay.KeywordName.ToString() + ",");
                    sqlString.Append(EReportDay.IdeaTitle.ToString() + ",");
                    sqlString.Append(EReportDay.IdeaDes1.ToString() + ",");
                    sqlString.Append(EReportDay.IdeaDes2.ToString() + ",");
                    sqlString.Append(EReportDay.IdeaVisitUrl.ToString() + ",");
                    sqlString.Append(EReportDay.IdeaShowUrl.ToString() + ",");
                    sqlString.Append(EReportDay.IdeaShowUrl4Mobile.ToString() + ",");
                    sqlString.Append(EReportDay.IdeaVisitUrl4Mobile.ToString() + ",");
                    sqlString.Append(EReportDay.RAvgRank.ToString() + ",");
                    sqlString.Append(EReportDay.RKeyCount.ToString() + ",");
                    sqlString.Append(EReportDay.RTs.ToString());
                    // Each placeholder is "@" plus the column name, and the parameters below use
                    // the same names, so values are matched by name and not by position.
                    sqlString.Append(") VALUES (");
                    sqlString.Append("@" + EReportDay.ReportDayuuid.ToString() + ",");
                    sqlString.Append("@" + EReportDay.Accountuuid.ToString() + ",");
                    sqlString.Append("@" + EReportDay.RType.ToString() + ",");
                    sqlString.Append("@" + EReportDay.RDateTime.ToString() + ",");
                    sqlString.Append("@" + EReportDay.AccountID.ToString() + ",");
                    sqlString.Append("@" + EReportDay.PlanID.ToString() + ",");
                    sqlString.Append("@" + EReportDay.GroupID.ToString() + ",");
                    sqlString.Append("@" + EReportDay.KeywordID.ToString() + ",");
                    sqlString.Append("@" + EReportDay.IdeaID.ToString() + ",");
                    sqlString.Append("@" + EReportDay.RCost.ToString() + ",");
                    sqlString.Append("@" + EReportDay.RCpc.ToString() + ",");
                    sqlString.Append("@" + EReportDay.RClick.ToString() + ",");
                    sqlString.Append("@" + EReportDay.RImpression.ToString() + ",");
                    sqlString.Append("@" + EReportDay.RCtr.ToString() + ",");
                    sqlString.Append("@" + EReportDay.AccountName.ToString() + ",");
                    sqlString.Append("@" + EReportDay.PlanName.ToString() + ",");
                    sqlString.Append("@" + EReportDay.GroupName.ToString() + ",");
                    sqlString.Append("@" + EReportDay.KeywordName.ToString() + ",");
                    sqlString.Append("@" + EReportDay.IdeaTitle.ToString() + ",");
                    sqlString.Append("@" + EReportDay.IdeaDes1.ToString() + ",");
                    sqlString.Append("@" + EReportDay.IdeaDes2.ToString() + ",");
                    sqlString.Append("@" + EReportDay.IdeaVisitUrl.ToString() + ",");
                    sqlString.Append("@" + EReportDay.IdeaShowUrl.ToString() + ",");
                    sqlString.Append("@" + EReportDay.IdeaShowUrl4Mobile.ToString() + ",");
                    sqlString.Append("@" + EReportDay.IdeaVisitUrl4Mobile.ToString() + ",");
                    sqlString.Append("@" + EReportDay.RAvgRank.ToString() + ",");
                    sqlString.Append("@" + EReportDay.RKeyCount.ToString() + ",");
                    sqlString.Append("@" + EReportDay.RTs.ToString());
                    sqlString.Append(")");

                    // The key column is supplied by the caller's model; nothing here generates it.
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.ReportDayuuid.ToString(), Value = model.ReportDayuuid });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.Accountuuid.ToString(), Value = model.Accountuuid });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RType.ToString(), Value = model.RType });
                    // RDateTime is passed as the model's value and the SQLite provider decides how
                    // it is stored, so readers rely on MyConvert.ToDateTime to turn it back.
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RDateTime.ToString(), Value = model.RDateTime });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.AccountID.ToString(), Value = model.AccountID });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.PlanID.ToString(), Value = model.PlanID });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.GroupID.ToString(), Value = model.GroupID });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.KeywordID.ToString(), Value = model.KeywordID });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaID.ToString(), Value = model.IdeaID });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RCost.ToString(), Value = model.RCost });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RCpc.ToString(), Value = model.RCpc });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RClick.ToString(), Value = model.RClick });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RImpression.ToString(), Value = model.RImpression });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RCtr.ToString(), Value = model.RCtr });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.AccountName.ToString(), Value = model.AccountName });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.PlanName.ToString(), Value = model.PlanName });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.GroupName.ToString(), Value = model.GroupName });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.KeywordName.ToString(), Value = model.KeywordName });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaTitle.ToString(), Value = model.IdeaTitle });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaDes1.ToString(), Value = model.IdeaDes1 });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaDes2.ToString(), Value = model.IdeaDes2 });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaVisitUrl.ToString(), Value = model.IdeaVisitUrl });
                    // The mobile URL parameters are bound to their placeholders by name.
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaShowUrl4Mobile.ToString(), Value = model.IdeaShowUrl4Mobile });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaVisitUrl4Mobile.ToString(), Value = model.IdeaVisitUrl4Mobile });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaShowUrl.ToString(), Value = model.IdeaShowUrl });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RAvgRank.ToString(), Value = model.RAvgRank });
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RKeyCount.ToString(), Value = model.RKeyCount });
                    // 28 columns, 28 placeholders and 28 parameters. Adding a column means adding
                    // it in all three places, or the statement fails on a missing or extra
                    // parameter.
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RTs.ToString(), Value = model.RTs });

                    // Any exception here, such as a constraint violation, jumps to the catch
                    // block. The remaining models are never attempted and the transaction is
                    // rolled back.
                    ManagerSqlite.ExecuteNonQuery(key, sqlString.ToString(), sqlParamList.ToArray());

                    // Progress is counted only when a callback exists. Without one, CurrentNumber
                    // stays 0 until it is set to Totality after the commit.
                    if (InsertAsyncCallbackEvent != null)
                    {
                        result.CurrentNumber++;
                        // The callback runs synchronously inside the try block, so an exception
                        // thrown by the callback is caught below like a database error and
                        // triggers the rollback path.
                        InsertAsyncCallbackEvent(new MyAsyncResult(result));
                    }
                }

                MyLog.DalSqlite.Print.Debug("Commit Insert ReportDay");
                // Commit happens only after every model has been sent. Nothing from this batch is
                // committed before this point.
                trans.Commit();
                MyLog.DalSqlite.Print.Debug("End Insert ReportDay");

                result.State = MyAsyncCallbackModel.StateType.Succeed;
                // The final notification always reports CurrentNumber equal to Totality, even when
                // no callback ran during the loop.
                result.CurrentNumber = result.Totality;
                if (InsertAsyncCallbackEvent != null)
                {
                    InsertAsyncCallbackEvent(new MyAsyncResult(result));
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged at Debug level and not rethrown. After this the only
                // sign of failure is the Failure state passed to the callback, if there is one.
                MyLog.DalSqlite.Print.Debug("Rollback Insert ReportDay", ex);
                trans.Rollback();
                result.State = MyAsyncCallbackModel.StateType.Failure;
                if (InsertAsyncCallbackEvent != null)
                {
                    InsertAsyncCallbackEvent(new MyAsyncResult(result));
                }
            }
            finally
            {
                // Only the local parameter is set to null. The caller's list and its models are
                // not changed.
                list = null;
            }
        }

        /// <summary>
        /// Updates existing rows by ReportDayuuid, writing only the columns whose IsEnabled flag is
        /// set on each model. All models share one transaction, committed after the last and rolled
        /// back on the first exception, with progress and outcome sent through the optional
        /// callback.
        /// </summary>
        public void Update(DBKey key, List<MReportDay> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            // A null or empty list returns without a transaction, log or callback.
            if (list == null || list.Count < 1)
                return;

            MyLog.DalSqlite.Print.Debug("Begin Update ReportDay");

            // Totality is the number of models, including any that end up with nothing to update.
            UpdateAsyncCallbackEvnetResult result = new UpdateAsyncCallbackEvnetResult();
            result.State = MyAsyncCallbackModel.StateType.Active;
            result.Totality = list.Count;

            // As in Insert, the transaction is begun on the key's connection and closed by the
            // commit or rollback below.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction trans = conn.BeginTransaction();

            try
            {
                foreach (MReportDay model in list)
                {
                    StringBuilder sqlString = new StringBuilder(2048);
                    List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();

                    sqlString.Append("UPDATE [ReportDay] SET ");
                    // The key parameter is always added first because the WHERE clause appended
                    // later needs it, whatever columns are enabled. It is also why the execute
                    // check below compares the count against 1.
                    sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.ReportDayuuid.ToString(), Value = model.ReportDayuuid });
                    // Each column joins the SET list only when the model's IsEnabled flag for it
                    // is true, so an update never overwrites a column the caller did not mark.
                    // Columns missing from this chain, such as the mobile URLs and ReportDayuuid,
                    // cannot be changed through Update.
                    if (model.IsEnabled_Accountuuid)
                    {
                        sqlString.Append(EReportDay.Accountuuid.ToString() + "=@" + EReportDay.Accountuuid.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.Accountuuid.ToString(), Value = model.Accountuuid });
                    }
                    if (model.IsEnabled_RType)
                    {
                        sqlString.Append(EReportDay.RType.ToString() + "=@" + EReportDay.RType.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RType.ToString(), Value = model.RType });
                    }
                    if (model.IsEnabled_RDateTime)
                    {
                        sqlString.Append(EReportDay.RDateTime.ToString() + "=@" + EReportDay.RDateTime.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RDateTime.ToString(), Value = model.RDateTime });
                    }
                    if (model.IsEnabled_AccountID)
                    {
                        sqlString.Append(EReportDay.AccountID.ToString() + "=@" + EReportDay.AccountID.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.AccountID.ToString(), Value = model.AccountID });
                    }
                    if (model.IsEnabled_PlanID)
                    {
                        sqlString.Append(EReportDay.PlanID.ToString() + "=@" + EReportDay.PlanID.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.PlanID.ToString(), Value = model.PlanID });
                    }
                    if (model.IsEnabled_GroupID)
                    {
                        sqlString.Append(EReportDay.GroupID.ToString() + "=@" + EReportDay.GroupID.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.GroupID.ToString(), Value = model.GroupID });
                    }
                    if (model.IsEnabled_KeywordID)
                    {
                        sqlString.Append(EReportDay.KeywordID.ToString() + "=@" + EReportDay.KeywordID.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.KeywordID.ToString(), Value = model.KeywordID });
                    }
                    if (model.IsEnabled_IdeaID)
                    {
                        sqlString.Append(EReportDay.IdeaID.ToString() + "=@" + EReportDay.IdeaID.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaID.ToString(), Value = model.IdeaID });
                    }
                    if (model.IsEnabled_RCost)
                    {
                        sqlString.Append(EReportDay.RCost.ToString() + "=@" + EReportDay.RCost.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RCost.ToString(), Value = model.RCost });
                    }
                    if (model.IsEnabled_RCpc)
                    {
                        sqlString.Append(EReportDay.RCpc.ToString() + "=@" + EReportDay.RCpc.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RCpc.ToString(), Value = model.RCpc });
                    }
                    if (model.IsEnabled_RClick)
                    {
                        sqlString.Append(EReportDay.RClick.ToString() + "=@" + EReportDay.RClick.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RClick.ToString(), Value = model.RClick });
                    }
                    if (model.IsEnabled_RImpression)
                    {
                        sqlString.Append(EReportDay.RImpression.ToString() + "=@" + EReportDay.RImpression.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RImpression.ToString(), Value = model.RImpression });
                    }
                    // RAvgRank, RKeyCount and RTs come before RCtr here. Order inside SET does not
                    // matter because values are bound by name.
                    if (model.IsEnabled_RAvgRank)
                    {
                        sqlString.Append(EReportDay.RAvgRank.ToString() + "=@" + EReportDay.RAvgRank.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RAvgRank.ToString(), Value = model.RAvgRank });
                    }
                    if (model.IsEnabled_RKeyCount)
                    {
                        sqlString.Append(EReportDay.RKeyCount.ToString() + "=@" + EReportDay.RKeyCount.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RKeyCount.ToString(), Value = model.RKeyCount });
                    }
                    if (model.IsEnabled_RTs)
                    {
                        sqlString.Append(EReportDay.RTs.ToString() + "=@" + EReportDay.RTs.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RTs.ToString(), Value = model.RTs });
                    }
                    if (model.IsEnabled_RCtr)
                    {
                        sqlString.Append(EReportDay.RCtr.ToString() + "=@" + EReportDay.RCtr.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.RCtr.ToString(), Value = model.RCtr });
                    }
                    if (model.IsEnabled_AccountName)
                    {
                        sqlString.Append(EReportDay.AccountName.ToString() + "=@" + EReportDay.AccountName.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.AccountName.ToString(), Value = model.AccountName });
                    }
                    if (model.IsEnabled_PlanName)
                    {
                        sqlString.Append(EReportDay.PlanName.ToString() + "=@" + EReportDay.PlanName.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.PlanName.ToString(), Value = model.PlanName });
                    }
                    if (model.IsEnabled_GroupName)
                    {
                        sqlString.Append(EReportDay.GroupName.ToString() + "=@" + EReportDay.GroupName.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.GroupName.ToString(), Value = model.GroupName });
                    }
                    if (model.IsEnabled_KeywordName)
                    {
                        sqlString.Append(EReportDay.KeywordName.ToString() + "=@" + EReportDay.KeywordName.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.KeywordName.ToString(), Value = model.KeywordName });
                    }
                    if (model.IsEnabled_IdeaTitle)
                    {
                        sqlString.Append(EReportDay.IdeaTitle.ToString() + "=@" + EReportDay.IdeaTitle.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaTitle.ToString(), Value = model.IdeaTitle });
                    }
                    if (model.IsEnabled_IdeaDes1)
                    {
                        sqlString.Append(EReportDay.IdeaDes1.ToString() + "=@" + EReportDay.IdeaDes1.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaDes1.ToString(), Value = model.IdeaDes1 });
                    }
                    if (model.IsEnabled_IdeaDes2)
                    {
                        sqlString.Append(EReportDay.IdeaDes2.ToString() + "=@" + EReportDay.IdeaDes2.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaDes2.ToString(), Value = model.IdeaDes2 });
                    }
                    if (model.IsEnabled_IdeaVisitUrl)
                    {
                        sqlString.Append(EReportDay.IdeaVisitUrl.ToString() + "=@" + EReportDay.IdeaVisitUrl.ToString() + ",");
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaVisitUrl.ToString(), Value = model.IdeaVisitUrl });
                    }
                    if (model.IsEnabled_IdeaShowUrl)
                    {
                        sqlString.Append(EReportDay.IdeaShowUrl.ToString() + "=@" + EReportDay.IdeaShowUrl.ToString() + ",");
                        // For a model with only IsEnabled_RCost set, the text so far is "UPDATE
                        // [ReportDay] SET RCost=@RCost," and the parameter list holds the key and
                        // RCost.
                        sqlParamList.Add(new SQLiteParameter() { ParameterName = EReportDay.IdeaShowUrl.ToString(), Value = model.IdeaShowUrl });
                    }

                    // Strips the comma left by the last enabled column. When no column is enabled
                    // the text ends in "SET " and nothing is removed.
                    if (sqlString.ToString().EndsWith(","))
                    {
                        sqlString.Remove(sqlString.Length - 1, 1);
                    }

                    // Only the row whose ReportDayuuid equals the model's key is matched, so a key
                    // that matches no row updates nothing and raises no error.
                    sqlString.Append(" WHERE " + EReportDay.ReportDayuuid.ToString() + "=@" + EReportDay.ReportDayuuid.ToString());

                    // Count 1 means only the key was bound and no column is enabled, so the
                    // incomplete "SET WHERE" statement is skipped. In the RCost example the count
                    // is 2 and the update runs.
                    if (sqlParamList.Count > 1)
                    {
                        ManagerSqlite.ExecuteNonQuery(key, sqlString.ToString(), sqlParamList.ToArray());
                    }

                    // Skipped models still advance CurrentNumber, so progress counts models
                    // handled rather than rows changed.
                    if (UpdateAsyncCallbackEvnet != null)
                    {
                        result.CurrentNumber++;
                        // The callback runs inside the try block, so an exception it throws sends
                        // the batch to the rollback path.
                        UpdateAsyncCallbackEvnet(new MyAsyncResult(result));
                    }
                }

                MyLog.DalSqlite.Print.Debug("Commit Update ReportDay");
                // Nothing from this batch is committed until every model has been processed.
                trans.Commit();
                MyLog.DalSqlite.Print.Debug("End Update ReportDay");

                result.State = MyAsyncCallbackModel.StateType.Succeed;
                result.CurrentNumber = result.Totality;
                if (UpdateAsyncCallbackEvnet != null)
                {
                    UpdateAsyncCallbackEvnet(new MyAsyncResult(result));
                }
            }
            catch (System.Exception ex)
            {
                // The error is logged and not rethrown. A caller without a callback gets no signal
                // that the batch was rolled back.
                MyLog.DalSqlite.Print.Debug("Rollback Update ReportDay", ex);
                trans.Rollback();
                result.State = MyAsyncCallbackModel.StateType.Failure;
                if (UpdateAsyncCallbackEvnet != null)
                {
                    UpdateAsyncCallbackEvnet(new MyAsyncResult(result));
                }
            }
            finally
            {
                // Only the local parameter is cleared. The caller's list is left as it was.
                list = null;
            }
        }

        /// <summary>
        /// Deletes every row matching the filter in one statement inside a transaction, and reports
        /// only the final outcome through the optional callback. Errors are logged with the SQL
        /// text, rolled back and not rethrown.
        /// </summary>
        public void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            MyLog.DalSqlite.Print.Debug("Begin Delete ReportDay");

            // Delete sends no per-row progress. The callback, if any, is invoked once with Succeed
            // or Failure.
            DeleteAsyncCallbackEvnetResult result = new DeleteAsyncCallbackEvnetResult();
            result.State = MyAsyncCallbackModel.StateType.Active;

            // The transaction is opened before the SQL is built, so a failure while building the
            // filter also takes the rollback path.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction trans = conn.BeginTransaction();

            StringBuilder sqlString = new StringBuilder();
            List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();

            try
            {
                sqlString.Append("DELETE FROM [ReportDay] ");
                // The filter text and its parameters are the only thing limiting which rows are
                // removed, so the caller's wheres decide the scope of the delete.
                MyTools.GetWhere(wheres, ref sqlString, ref sqlParamList);

                // The statement is sent through ManagerSqlite with the same key as the connection
                // holding the transaction.
                ManagerSqlite.ExecuteNonQuery(key, sqlString.ToString(), sqlParamList.ToArray());

                MyLog.DalSqlite.Print.Debug("Commit Delete ReportDay");
                trans.Commit();
                MyLog.DalSqlite.Print.Debug("End Delete ReportDay");

                result.State = MyAsyncCallbackModel.StateType.Succeed;
                // CurrentNumber is copied from Totality, which this method does not set, so the
                // number reported is whatever the result type starts with.
                result.CurrentNumber = result.Totality;
                if (DeleteAsyncCallbackEvnet != null)
                {
                    DeleteAsyncCallbackEvnet(new MyAsyncResult(result));
                }
            }
            catch (System.Exception ex)
            {
                // The full SQL is included in the log so the failing filter can be seen. Parameter
                // values are not logged.
                MyLog.DalSqlite.Print.Debug("Rollback Delete ReportDay " + sqlString.ToString(), ex);
                trans.Rollback();
                result.State = MyAsyncCallbackModel.StateType.Failure;
                if (DeleteAsyncCallbackEvnet != null)
                {
                    DeleteAsyncCallbackEvnet(new MyAsyncResult(result));
                }
            }
            finally
            {
                // These assignments only clear local references. The caller's wheres list is not
                // changed.
                sqlString = null;
                sqlParamList = null;
                wheres = null;
            }
        }

        /// <summary>
        /// Runs a SELECT of one caller-supplied expression and returns the value
        /// ManagerSqlite.ExecuteScalar gives for it. On any exception it logs the SQL and returns
        /// null instead of throwing.
        /// </summary>
        public object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            MyLog.DalSqlite.Print.Debug("Begin ExecuteScalar ReportDay");

            StringBuilder sqlString = new StringBuilder();
            List<SQLiteParameter> sqlParamList = new List<SQLiteParameter>();

            try
            {
                // The column text goes into the SQL verbatim, so it can be any SQLite expression
                // such as COUNT(*) or SUM(RCost), not only an EReportDay name.
                sqlString.Append("SELECT " + column + " FROM [ReportDay]");
                // The filter follows directly after the table name with no added space, so the
                // separating whitespace comes from whatever GetWhere writes.
                MyTools.GetWhere(wheres, ref sqlString, ref sqlParamList);
                sqlString.Append(MyTools.GroupToString(group));
                sqlString.Append(MyTools.SortToString(sorts));
                sqlString.Append(MyTools.LimitToString(limit));

                // The finally block still runs after this return, clearing locals and logging End.
                return ManagerSqlite.ExecuteScalar(key, sqlString.ToString(), sqlParamList.ToArray());
            }
            catch (System.Exception ex)
            {
                MyLog.DalSqlite.Print.Debug("ExecuteScalar ReportDay " + sqlString.ToString(), ex);
                // A null return can mean either a failed query or whatever ExecuteScalar returns
                // for an empty result, so callers cannot tell the two apart from the value alone.
                return null;
            }
            finally
            {
                sqlString = null;
                sqlParamList = null;
                wheres = null;
                // Logged in finally, so End appears on both the success and the failure path.
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar ReportDay");
            }
        }

        /// <summary>
        /// Runs caller-written SQL with no parameters and maps every row to a full MReportDay.
        /// Every EReportDay column, including both mobile URL columns, is read unconditionally, so
        /// the query must return all of them by name, for example SELECT * FROM [ReportDay]
        /// followed by a filter.
        /// </summary>
        public List<MReportDay> GetCustomQuery(DBKey key, string sqlstring)
        {
            List<MReportDay> list = new List<MReportDay>();
            // A null parameter array is passed because the SQL is taken as given. Any values must
            // already be embedded in the string.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sqlstring, null))
            {
                while (reader.Read())
                {
                    MReportDay model = new MReportDay();
                    // Unlike GetList there are no column flags. A missing column makes the
                    // reader's name indexer throw, and nothing here catches it.
                    model.ReportDayuuid = reader[EReportDay.ReportDayuuid.ToString()].ToString();
                    model.Accountuuid = MyConvert.ToString(reader[EReportDay.Accountuuid.ToString()]);
                    model.RType = MyConvert.ToLong(reader[EReportDay.RType.ToString()]);
                    model.RDateTime = MyConvert.ToDateTime(reader[EReportDay.RDateTime.ToString()]);
                    model.AccountID = MyConvert.ToLong(reader[EReportDay.AccountID.ToString()]);
                    model.PlanID = MyConvert.ToLong(reader[EReportDay.PlanID.ToString()]);
                    model.GroupID = MyConvert.ToLong(reader[EReportDay.GroupID.ToString()]);
                    model.KeywordID = MyConvert.ToLong(reader[EReportDay.KeywordID.ToString()]);
                    model.IdeaID = MyConvert.ToLong(reader[EReportDay.IdeaID.ToString()]);
                    model.RCost = MyConvert.ToDouble(reader[EReportDay.RCost.ToString()]);
                    model.RCpc = MyConvert.ToDouble(reader[EReportDay.RCpc.ToString()]);
                    model.RClick = MyConvert.ToLong(reader[EReportDay.RClick.ToString()]);
                    model.RImpression = MyConvert.ToLong(reader[EReportDay.RImpression.ToString()]);
                    model.RAvgRank = MyConvert.ToDouble(reader[EReportDay.RAvgRank.ToString()]);
                    model.RKeyCount = MyConvert.ToLong(reader[EReportDay.RKeyCount.ToString()]);
                    model.RTs = MyConvert.ToLong(reader[EReportDay.RTs.ToString()]);
                    // RCtr is converted to a long here as in GetList, so a fractional
                    // click-through value does not keep its fraction in this model.
                    model.RCtr = MyConvert.ToLong(reader[EReportDay.RCtr.ToString()]);
                    model.AccountName = MyConvert.ToString(reader[EReportDay.AccountName.ToString()]);
                    model.PlanName = MyConvert.ToString(reader[EReportDay.PlanName.ToString()]);
                    model.GroupName = MyConvert.ToString(reader[EReportDay.GroupName.ToString()]);
                    model.KeywordName = MyConvert.ToString(reader[EReportDay.KeywordName.ToString()]);
                    model.IdeaTitle = MyConvert.ToString(reader[EReportDay.IdeaTitle.ToString()]);
                    model.IdeaDes1 = MyConvert.ToString(reader[EReportDay.IdeaDes1.ToString()]);
                    model.IdeaDes2 = MyConvert.ToString(reader[EReportDay.IdeaDes2.ToString()]);
                    model.IdeaVisitUrl = MyConvert.ToString(reader[EReportDay.IdeaVisitUrl.ToString()]);
                    model.IdeaShowUrl = MyConvert.ToString(reader[EReportDay.IdeaShowUrl.ToString()]);
                    // This is the only reader in this class that copies the mobile URL columns
                    // into the model.
                    model.IdeaVisitUrl4Mobile = MyConvert.ToString(reader[EReportDay.IdeaVisitUrl4Mobile.ToString()]);
                    model.IdeaShowUrl4Mobile = MyConvert.ToString(reader[EReportDay.IdeaShowUrl4Mobile.ToString()]);

                    list.Add(model);
                }
            }

            // An empty list is returned when the query yields no rows.
            return list;
        }

        /// <summary>
        /// Runs caller-written SQL, usually an aggregate, and maps each row to a MyReportModel. The
        /// result set must contain MyID and the eight metric columns by these exact names,
        /// typically produced by aliasing grouped expressions.
        /// </summary>
        public List<MyReportModel> GetModelReportOther(DBKey key, string sqlString)
        {
            List<MyReportModel> list = new List<MyReportModel>();

            // No parameters are bound, and the reader is disposed by the using block. Exceptions
            // propagate to the caller.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sqlString, null))
            {
                while (reader.Read())
                {
                    MyReportModel m = new MyReportModel();
                    // MyID is read as a 64-bit value and is the grouping key the caller's SQL
                    // chose, for example a plan or group ID aliased AS MyID.
                    m.MyID = RENNOTIA.Common.MyTools.MyToInt64(reader["MyID"]);
                    m.RCost = RENNOTIA.Common.MyTools.MyToDouble(reader["RCost"]);
                    m.RCpc = RENNOTIA.Common.MyTools.MyToDouble(reader["RCpc"]);
                    // Click and impression counts go through the 32-bit helper, while the other
                    // metrics go through the double helper.
                    m.RClick = RENNOTIA.Common.MyTools.MyToInt32(reader["RClick"]);
                    m.RImpression = RENNOTIA.Common.MyTools.MyToInt32(reader["RImpression"]);
                    m.RCtr = RENNOTIA.Common.MyTools.MyToDouble(reader["RCtr"]);
                    m.RAvgRank = RENNOTIA.Common.MyTools.MyToDouble(reader["RAvgRank"]);
                    // RKeyCount goes straight through MyToDouble here, so a fractional aggregate
                    // such as an average keeps its fraction. GetModelReportAll routes the same
                    // column through an integer conversion first.
                    m.RKeyCount = RENNOTIA.Common.MyTools.MyToDouble(reader["RKeyCount"]);
                    m.RTs = RENNOTIA.Common.MyTools.MyToDouble(reader["RTs"]);

                    list.Add(m);
                }
            }

            return list;
        }

        /// <summary>
        /// Runs caller-written SQL and maps each row to a MyReportall that carries the full
        /// account, plan, group, keyword and idea ID chain with the metrics. The result set must
        /// contain every column named below, or the reader's indexer throws.
        /// </summary>
        public List<MyReportall> GetModelReportAll(DBKey key, string sqlString)
        {
            List<MyReportall> list = new List<MyReportall>();

            // Reader disposal is handled by the using block. Query and conversion exceptions reach
            // the caller unchanged.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sqlString, null))
            {
                while (reader.Read())
                {
                    MyReportall m = new MyReportall();
                    // The five IDs are read as 64-bit values, matching the long IDs that
                    // MReportDay stores for the same columns.
                    m.AccountID = RENNOTIA.Common.MyTools.MyToInt64(reader["AccountID"]);
                    m.PlanID = RENNOTIA.Common.MyTools.MyToInt64(reader["PlanID"]);
                    m.GroupID = RENNOTIA.Common.MyTools.MyToInt64(reader["GroupID"]);
                    m.KeywordID = RENNOTIA.Common.MyTools.MyToInt64(reader["KeywordID"]);
                    m.IdeaID = RENNOTIA.Common.MyTools.MyToInt64(reader["IdeaID"]);
                    m.RCost = RENNOTIA.Common.MyTools.MyToDouble(reader["RCost"]);
                    m.RCpc = RENNOTIA.Common.MyTools.MyToDouble(reader["RCpc"]);
                    // RClick and RImpression go through the 32-bit helper, the same as in
                    // GetModelReportOther.
                    m.RClick = RENNOTIA.Common.MyTools.MyToInt32(reader["RClick"]);
                    m.RImpression = RENNOTIA.Common.MyTools.MyToInt32(reader["RImpression"]);
                    m.RCtr = RENNOTIA.Common.MyTools.MyToDouble(reader["RCtr"]);
                    // RKeyCount passes through a 32-bit integer conversion before it becomes a
                    // double. RAvgRank is read as a double, so an average rank of 2.6 is kept.
                    m.RAvgRank = RENNOTIA.Common.MyTools.MyToDouble(reader["RAvgRank"]);
                    m.RKeyCount = Convert.ToDouble(RENNOTIA.Common.MyTools.MyToInt32(reader["RKeyCount"]));
                    m.RTs = RENNOTIA.Common.MyTools.MyToDouble(reader["RTs"]);

                    list.Add(m);
                }
            }

            return list;
        }

        /// <summary>
        /// Runs a batch of caller-written statements in order inside one transaction, committing
        /// only after all succeed. The first exception is logged with the failing statement, the
        /// transaction is rolled back and the error is not rethrown, so the caller gets no
        /// indication of failure.
        /// </summary>
        public void ExecuteCustomNonQuery(DBKey key, List<string> strSqlList)
        {
            MyLog.DalSqlite.Print.Debug("Begin ExecuteCustomNonQuery ReportDay");

            // The transaction is begun on the key's connection, and each statement is sent through
            // ManagerSqlite with the same key.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction trans = conn.BeginTransaction();
            // Holds the statement currently being run, so the catch block can log which one
            // failed.
            string str = "";

            try
            {
                // Statements run in list order. If the second of three throws, the third is never
                // run and the first is rolled back with it.
                foreach (var item in strSqlList)
                {
                    str = item;
                    // No parameters are bound, so each string must be complete SQL with its values
                    // already embedded.
                    ManagerSqlite.ExecuteNonQuery(key, item, null);
                }

                MyLog.DalSqlite.Print.Debug("Commit ExecuteCustomNonQuery ReportDay");
                // The commit is reached only if every statement ran without an exception.
                trans.Commit();
            }
            catch (System.Exception ex)
            {
                // The log names the statement that threw because str was set just before it ran.
                MyLog.DalSqlite.Print.Debug("ExecuteCustomNonQuery ReportDay " + str, ex);
                trans.Rollback();
            }
            finally
            {
                // Clear empties the caller's own list on both success and failure, so the
                // statements cannot be resubmitted from it afterwards. A null list fails first in
                // the loop and then again here, and this second exception leaves the method.
                strSqlList.Clear();
                strSqlList = null;
                MyLog.DalSqlite.Print.Debug("End ExecuteCustomNonQuery ReportDay");
            }
        }
    }
}
