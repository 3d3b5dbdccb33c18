/*
 * Reads and writes keyword rows in a SQLite database chosen by a DBKey, building the SQL text by
 * hand and running it through ManagerSqlite and ManagerConnection. Select methods add their parts
 * in a fixed order: the column list, then FROM, then the where text and parameters that
 * MyTools.GetWhere fills through its ref arguments, then group, sort and limit. They map reader
 * rows onto MKeyWord through MyConvert and load only the requested columns. Insert, Update and
 * Delete each work inside one transaction. They catch errors, roll back and report Failure through
 * an optional AsyncCallback, and after a commit they ask DOther to refresh the local-state and tag
 * counts of the groups involved. Other methods find keywords whose Cpc repeats within a plan, a
 * group or the whole account, and DataValidation rewrites LocalState from repeat marks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using RENNOTIA.DalInterface;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.DalSqlite.Common;
using MyTools = RENNOTIA.DalSqlite.Common.MyTools;
using System.Data.SQLite;

namespace RENNOTIA.DalSqlite
{
    /// <summary>
    /// 关键词
    /// </summary>
    public class DKeyWord : IKeyWord
    {
        #region <<获取表>>
        /// <summary>
        /// Builds a SELECT on the KeyWord table from optional columns, where, group, sort and limit
        /// parts, in that order. No columns, or a null array, selects every column.
        /// </summary>
        public DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EKeyWord[] columns)
        {
            // sb collects the SQL text and parameters collects the values bound to it.
            // MyTools.GetWhere fills both through its ref arguments, so each placeholder it writes
            // into the text has its value in the array handed to ManagerSqlite.
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            sb.Append("SELECT ");
            // A null array and an empty one are handled the same way. With params, a call that
            // names no columns arrives as an empty array, while an explicit null arrives as null.
            if (columns == null || columns.Length == 0)
            {
                sb.Append("*");
            }
            else
            {
                foreach (EKeyWord column in columns)
                {
                    // Column names come straight from the EKeyWord member names, so each member
                    // must be spelled like its column. For example, the columns KeyWorduuid and
                    // Cpc give "SELECT KeyWorduuid,Cpc," before the trailing comma is removed.
                    sb.Append(column.ToString() + ",");
                }
                // Every column is written with a trailing comma, so the last one is removed before
                // FROM.
                if (sb.ToString().EndsWith(","))
                {
                    sb.Remove(sb.Length - 1, 1);
                }
            }
            // The spaces around the table name keep it apart from the select list before it and
            // from the clauses appended next.
            sb.Append(" FROM [KeyWord] ");
            //Where
            MyTools.GetWhere(wheres, ref sb, ref parameters);
            //Group
            sb.Append(MyTools.GroupToString(group));
            //Sort
            sb.Append(MyTools.SortToString(sorts));
            //limit
            sb.Append(MyTools.LimitToString(limit));

            // SQLite accepts the where, group, order and limit clauses only in that sequence,
            // which is the order in which the helper outputs are appended above. The returned
            // DataTable holds the named columns, or every KeyWord column when none were named.
            return ManagerSqlite.GetTable(key, sb.ToString(), parameters.ToArray());

        }

        /// <summary>
        /// Like GetTable, but joins each keyword to its plan and group to add the plan name, group
        /// name, both statuses and the group MaxPrice. Rows with no matching plan or group are
        /// dropped by the inner joins.
        /// </summary>
        public DataTable GetTableALL(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EKeyWord[] columns)
        {
            // Uses the same builder and parameter pair as GetTable, but the SQL here joins three
            // tables.
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();

            sb.Append("SELECT ");

            // With no columns requested, every keyword column is taken with [KeyWord].*, and the
            // five joined columns follow after it.
            if (columns == null || columns.Length == 0)
            {
                // The trailing comma is kept on purpose, because the joined plan and group columns
                // always follow.
                sb.Append("[KeyWord].*,");
            }
            else
            {
                foreach (EKeyWord column in columns)
                {
                    // Each requested column is prefixed with [KeyWord]. because Plan and Group
                    // also have columns such as Planuuid and Status. An unqualified name found in
                    // more than one joined table makes SQLite fail with an ambiguous column error.
                    // No trim is needed, since the joined column list follows.
                    sb.Append("[KeyWord]." + column.ToString() + ",");
                }
            }
            // PStatus and GStatus rename the plan and group Status columns, which keeps them apart
            // from the keyword's own Status in the result. Code that reads this table has to use
            // these aliases. CpcPlanName, GroupName and MaxPrice keep their names.
            sb.Append("p.[CpcPlanName],p.[Status] as PStatus,g.[GroupName],g.[Status] as GStatus,g.[MaxPrice] ");
            sb.Append(" FROM [KeyWord] ");
            // The inner join keeps only keywords whose Planuuid finds a plan row, so a keyword
            // that points at a missing plan does not appear at all.
            sb.Append("INNER JOIN [Plan] as p ");
            sb.Append("ON [KeyWord].[Planuuid] = p.[planuuid] ");
            // The second inner join also drops keywords that have no matching group. Keyword and
            // KeyWord refer to the same table, since SQLite compares identifiers without regard to
            // letter case.
            sb.Append("INNER JOIN [Group]  as g ");
            // The group is matched on both plan uuid and group uuid.
            sb.Append("ON [Keyword].[Planuuid] = g.[planuuid] and Keyword.[Groupuuid] = g.[Groupuuid] ");

            //Where
            MyTools.GetWhere("Keyword", wheres, ref sb, ref parameters);
            //Group
            sb.Append(MyTools.GroupToString(group));
            //Sort
            sb.Append(MyTools.SortToString("Keyword", sorts));
            //limit
            sb.Append(MyTools.LimitToString(limit));

            // Unlike GetTable, the where and sort helpers here receive the table name "Keyword",
            // the keyword table of this joined query. The group and limit helpers are called as in
            // GetTable. The result holds the keyword columns followed by CpcPlanName, PStatus,
            // GroupName, GStatus and MaxPrice.
            return ManagerSqlite.GetTable(key, sb.ToString(), parameters.ToArray());

        }
        #endregion
       

        #region <<判断唯一>>
        /// <summary>
        /// Returns true when the column holds at least two different values among the rows matched
        /// by wheres. The inner query keeps at most two distinct values, so the count is 0, 1 or 2,
        /// and only 2 means true. An empty match gives a count of 0, which returns false.
        /// </summary>
        public bool isFieldDuplicated(DBKey key,List<SqlWhere> wheres, string column)
        {
            // result stays false unless the scalar count comes back above one.
            bool result = false;

            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // column goes into the SQL as raw text, so it must name a KeyWord column or an
            // expression over one. The outer count(1) counts the rows produced by the inner
            // distinct list.
            sb.Append("select count(1) from " + " (select distinct " + column);
            sb.Append(" from [KeyWord] ");
           
           
            // The where clause sits inside the subquery, so only matched rows add distinct values.
            // A NULL in the column counts as one distinct value, so one NULL and one text value
            // also give a count of 2, which returns true.
            MyTools.GetWhere(wheres, ref sb, ref parameters);
            // Limiting the inner query to two distinct values is enough to decide "more than one"
            // without counting them all.
            sb.Append(" limit 0,2");

            // The closing parenthesis comes after both the where clause and the limit, so the
            // limit caps the distinct list rather than the outer count.
            sb.Append(")");
            new List<string>();
            // Convert.ToInt32 turns the scalar into an int for the comparison. Example: the values
            // a, a, b give the distinct list a, b, a count of 2 and true. The values a, a give a
            // count of 1 and false.
            object count = ManagerSqlite.ExecuteScalar(key, sb.ToString(), parameters.ToArray());
            result = Convert.ToInt32(count) > 1;
           
            return result;


        }
      
        #endregion
        #region <<获取KeyWord列表>>
        /// <summary>
        /// Reads keywords into models. Only the requested columns are read from each row; the other
        /// properties keep the defaults of MKeyWord.
        /// </summary>
        public List<MKeyWord> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EKeyWord[] columns)
        {
            // Builds the SELECT exactly as GetTable does, but the rows are read into MKeyWord
            // objects instead of a DataTable.
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            sb.Append("SELECT ");
            if (columns == null || columns.Length == 0)
            {
                sb.Append("*");
            }
            else
            {
                foreach (EKeyWord column in columns)
                {
                    sb.Append(column.ToString() + ",");
                }
                if (sb.ToString().EndsWith(","))
                {
                    sb.Remove(sb.Length - 1, 1);
                }
            }
            sb.Append(" FROM [KeyWord] ");
            //Where
            MyTools.GetWhere(wheres, ref sb, ref parameters);
            //Group
            sb.Append(MyTools.GroupToString(group));
            //Sort
            sb.Append(MyTools.SortToString(sorts));
            //limit
            sb.Append(MyTools.LimitToString(limit));

            // With no column list every flag starts as true, matching the SELECT *. Otherwise all
            // flags start false and only the requested columns are switched on below.
            bool KeyWorduuid = (columns == null || columns.Length == 0) ? true : false;
            bool Planuuid = (columns == null || columns.Length == 0) ? true : false;
            bool Groupuuid = (columns == null || columns.Length == 0) ? true : false;
            bool CpcPlanId = (columns == null || columns.Length == 0) ? true : false;
            bool GroupID = (columns == null || columns.Length == 0) ? true : false;
            bool CpcId = (columns == null || columns.Length == 0) ? true : false;
            bool IsNew = (columns == null || columns.Length == 0) ? true : false;
            bool LocalState = (columns == null || columns.Length == 0) ? true : false;
            bool Tag = (columns == null || columns.Length == 0) ? true : false;
            bool RepeatTag = (columns == null || columns.Length == 0) ? true : false;
            bool PriceTag = (columns == null || columns.Length == 0) ? true : false;
            bool VisitUrlTag = (columns == null || columns.Length == 0) ? true : false;
            bool MobileVisitUrlTag = (columns == null || columns.Length == 0) ? true : false;
            bool MatchTypeTag = (columns == null || columns.Length == 0) ? true : false;
            bool PauseTag = (columns == null || columns.Length == 0) ? true : false;
            bool IsGroupPriceTag = (columns == null || columns.Length == 0) ? true : false;
            bool Cpc = (columns == null || columns.Length == 0) ? true : false;
            bool Price = (columns == null || columns.Length == 0) ? true : false;
            bool VisitUrl = (columns == null || columns.Length == 0) ? true : false;
            bool MobileVisitUrl = (columns == null || columns.Length == 0) ? true : false;
            bool MatchType = (columns == null || columns.Length == 0) ? true : false;
            bool Pause = (columns == null || columns.Length == 0) ? true : false;
            bool Status = (columns == null || columns.Length == 0) ? true : false;
            bool IsGroupPrice = (columns == null || columns.Length == 0) ? true : false;
            bool IsShow = (columns == null || columns.Length == 0) ? true : false;
            bool CpcQuality = (columns == null || columns.Length == 0) ? true : false;
            bool CpcMobileQuality = (columns == null || columns.Length == 0) ? true : false;
            bool CreateTime = (columns == null || columns.Length == 0) ? true : false;
            bool UpdateTime = (columns == null || columns.Length == 0) ? true : false;
            bool RCost = (columns == null || columns.Length == 0) ? true : false;
            bool RCpc = (columns == null || columns.Length == 0) ? true : false;
            bool RClick = (columns == null || columns.Length == 0) ? true : false;
            bool RImpression = (columns == null || columns.Length == 0) ? true : false;
            bool RCtr = (columns == null || columns.Length == 0) ? true : false;
            bool TagBackup = (columns == null || columns.Length == 0) ? true : false;
            bool PriceBackup = (columns == null || columns.Length == 0) ? true : false;
            bool VisitUrlBackup = (columns == null || columns.Length == 0) ? true : false;
            bool MobileVisitUrlBackup = (columns == null || columns.Length == 0) ? true : false;
            bool MatchTypeBackup = (columns == null || columns.Length == 0) ? true : false;
            bool PauseBackup = (columns == null || columns.Length == 0) ? true : false;
            bool IsGroupPriceBackup = (columns == null || columns.Length == 0) ? true : false;
           

            // A flag must be set only for selected columns, because reading a column that was not
            // selected from the reader fails.
            if (columns != null && columns.Length > 0)
            {
                // A column listed twice just sets its flag twice. Columns with no case here, such
                // as NotShowReason and AuditFailedReason, are still selected by the SQL but are
                // never copied into the model, and this also holds for SELECT *.
                foreach (EKeyWord column in columns)
                {
                    switch (column)
                    {
                        case EKeyWord.KeyWorduuid:
                            KeyWorduuid = true;
                            break;
                        case EKeyWord.Planuuid:
                            Planuuid = true;
                            break;
                        case EKeyWord.Groupuuid:
                            Groupuuid = true;
                            break;
                        case EKeyWord.CpcPlanId:
                            CpcPlanId = true;
                            break;
                        case EKeyWord.GroupID:
                            GroupID = true;
                            break;
                        case EKeyWord.CpcId:
                            CpcId = true;
                            break;
                        case EKeyWord.IsNew:
                            IsNew = true;
                            break;
                        case EKeyWord.LocalState:
                            LocalState = true;
                            break;
                        case EKeyWord.Tag:
                            Tag = true;
                            break;
                        case EKeyWord.RepeatTag:
                            RepeatTag = true;
                            break;
                        case EKeyWord.PriceTag:
                            PriceTag = true;
                            break;
                        case EKeyWord.VisitUrlTag:
                            VisitUrlTag = true;
                            break;
                        case EKeyWord.MobileVisitUrlTag:
                            MobileVisitUrlTag = true;
                            break;
                        case EKeyWord.MatchTypeTag:
                            MatchTypeTag = true;
                            break;
                        case EKeyWord.PauseTag:
                            PauseTag = true;
                            break;
                        case EKeyWord.IsGroupPriceTag:
                            IsGroupPriceTag = true;
                            break;
                        case EKeyWord.Cpc:
                            Cpc = true;
                            break;
                        case EKeyWord.Price:
                            Price = true;
                            break;
                        case EKeyWord.VisitUrl:
                            VisitUrl = true;
                            break;
                        case EKeyWord.MobileVisitUrl:
                            MobileVisitUrl = true;
                            break;
                        case EKeyWord.MatchType:
                            MatchType = true;
                            break;
                        case EKeyWord.Pause:
                            Pause = true;
                            break;
                        case EKeyWord.Status:
                            Status = true;
                            break;
                        case EKeyWord.IsGroupPrice:
                            IsGroupPrice = true;
                            break;
                        case EKeyWord.IsShow:
                            IsShow = true;
                            break;
                        case EKeyWord.CpcQuality:
                            CpcQuality = true;
                            break;
                        case EKeyWord.CpcMobileQuality:
                            CpcMobileQuality = true;
                            break;
                        case EKeyWord.CreateTime:
                            CreateTime = true;
                            break;
                        case EKeyWord.UpdateTime:
                            UpdateTime = true;
                            break;
                        case EKeyWord.RCost:
                            RCost = true;
                            break;
                        case EKeyWord.RCpc:
                            RCpc = true;
                            break;
                        case EKeyWord.RClick:
                            RClick = true;
                            break;
                        case EKeyWord.RImpression:
                            RImpression = true;
                            break;
                        case EKeyWord.RCtr:
                            RCtr = true;
                            break;
                        case EKeyWord.TagBackup:
                            TagBackup = true;
                            break;
                        case EKeyWord.PriceBackup:
                            PriceBackup = true;
                            break;
                        case EKeyWord.VisitUrlBackup:
                            VisitUrlBackup = true;
                            break;
                        case EKeyWord.MobileVisitUrlBackup:
                            MobileVisitUrlBackup = true;
                            break;
                        case EKeyWord.MatchTypeBackup:
                            MatchTypeBackup = true;
                            break;
                        case EKeyWord.PauseBackup:
                            PauseBackup = true;
                            break;
                        case EKeyWord.IsGroupPriceBackup:
                            IsGroupPriceBackup = true;
                            break;
                    }
                }
            }

            List<MKeyWord> models = new List<MKeyWord>();
            // The reader is opened with the same SQL and parameters. The using block disposes it
            // once every row has been read, or when a conversion throws, so any exception reaches
            // the caller with the reader already closed.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), parameters.ToArray()))
            {
                // Each call to Read moves to the next row. A query that matches nothing ends the
                // loop at once and returns an empty list.
                while (reader.Read())
                {
                    MKeyWord model = new MKeyWord();
                    if (KeyWorduuid)
                    {
                        // KeyWorduuid is read with the value's own ToString rather than MyConvert.
                        // A NULL column value arrives as DBNull, whose ToString gives an empty
                        // string, so such a row gets an empty uuid.
                        model.KeyWorduuid = reader[EKeyWord.KeyWorduuid.ToString()].ToString();
                    }
                    if (Planuuid)
                    {
                        model.Planuuid = MyConvert.ToString(reader[EKeyWord.Planuuid.ToString()]);
                    }
                    if (Groupuuid)
                    {
                        model.Groupuuid = MyConvert.ToString(reader[EKeyWord.Groupuuid.ToString()]);
                    }
                    if (CpcPlanId)
                    {
                        model.CpcPlanId = MyConvert.ToLong(reader[EKeyWord.CpcPlanId.ToString()]);
                    }
                    if (GroupID)
                    {
                        model.GroupID = MyConvert.ToLong(reader[EKeyWord.GroupID.ToString()]);
                    }
                    if (CpcId)
                    {
                        model.CpcId = MyConvert.ToLong(reader[EKeyWord.CpcId.ToString()]);
                    }
                    if (IsNew)
                    {
                        // IsNew is read back as a short, the same type Insert binds when it
                        // derives the value from Tag and CpcId.
                        model.IsNew = MyConvert.ToShort(reader[EKeyWord.IsNew.ToString()]);
                    }
                    if (LocalState)
                    {
                        // Stored integers are cast straight to the enum, so a stored value with no
                        // matching member is kept as a plain number.
                        model.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToShort(reader[EKeyWord.LocalState.ToString()]);
                    }
                    if (Tag)
                    {
                        // Insert writes Tag as the enum's int value. Here it is read through
                        // MyConvert.ToShort and cast back to OnlineType, so the stored number maps
                        // to the member with that value.
                        model.Tag = (MelrorixEnum.OnlineType)MyConvert.ToShort(reader[EKeyWord.Tag.ToString()]);
                    }
                    if (RepeatTag)
                    {
                        // RepeatTag is a plain int. It is the mark that DataValidation groups and
                        // counts.
                        model.RepeatTag = MyConvert.ToInt(reader[EKeyWord.RepeatTag.ToString()]);
                    }
                    if (PriceTag)
                    {
                        // PriceTag and the ColumnState tags after it share one pattern. Insert and
                        // Update bind the enum as an int, and the read casts the short back to
                        // ColumnState.
                        model.PriceTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.PriceTag.ToString()]);
                    }
                    if (VisitUrlTag)
                    {
                        model.VisitUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.VisitUrlTag.ToString()]);
                    }
                    if (MobileVisitUrlTag)
                    {
                        model.MobileVisitUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.MobileVisitUrlTag.ToString()]);
                    }
                    if (MatchTypeTag)
                    {
                        model.MatchTypeTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.MatchTypeTag.ToString()]);
                    }
                    if (PauseTag)
                    {
                        model.PauseTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.PauseTag.ToString()]);
                    }
                    if (IsGroupPriceTag)
                    {
                        model.IsGroupPriceTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.IsGroupPriceTag.ToString()]);
                    }
                    if (Cpc)
                    {
                        // Cpc is kept as text. The three repeat-keyword queries compare keywords
                        // on this value.
                        model.Cpc = MyConvert.ToString(reader[EKeyWord.Cpc.ToString()]);
                    }
                    if (Price)
                    {
                        model.Price = MyConvert.ToDouble(reader[EKeyWord.Price.ToString()]);
                    }
                    if (VisitUrl)
                    {
                        model.VisitUrl = MyConvert.ToString(reader[EKeyWord.VisitUrl.ToString()]);
                    }
                    if (MobileVisitUrl)
                    {
                        model.MobileVisitUrl = MyConvert.ToString(reader[EKeyWord.MobileVisitUrl.ToString()]);
                    }
                    if (MatchType)
                    {
                        // MatchType goes through MyConvert.ToInt before the enum cast, while the
                        // tag enums above go through ToShort. Both read back the int that Insert
                        // writes.
                        model.MatchType = (MelrorixEnum.MatchType)MyConvert.ToInt(reader[EKeyWord.MatchType.ToString()]);
                    }
                    if (Pause)
                    {
                        // Insert stores Pause as 1 or 0, and MyConvert.ToBool turns the stored
                        // value back into a bool.
                        model.Pause = MyConvert.ToBool(reader[EKeyWord.Pause.ToString()]);
                    }
                    if (Status)
                    {
                        // Status is cast to StatusAll from a short, and Insert also binds it as a
                        // short.
                        model.Status = (MelrorixEnum.StatusAll)MyConvert.ToShort(reader[EKeyWord.Status.ToString()]);
                    }
                    if (IsGroupPrice)
                    {
                        model.IsGroupPrice = MyConvert.ToBool(reader[EKeyWord.IsGroupPrice.ToString()]);
                    }
                    if (IsShow)
                    {
                        // IsShow is read with Convert.ToInt32 here, while GetBindingList and
                        // GetCustomQuery read it with MyConvert.ToLong.
                        model.IsShow = Convert.ToInt32(reader[EKeyWord.IsShow.ToString()]);
                    }
                    if (CpcQuality)
                    {
                        model.CpcQuality = MyConvert.ToLong(reader[EKeyWord.CpcQuality.ToString()]);
                    }
                    if (CpcMobileQuality)
                    {
                        model.CpcMobileQuality = MyConvert.ToLong(reader[EKeyWord.CpcMobileQuality.ToString()]);
                    }
                    if (CreateTime)
                    {
                        // Insert stores CreateTime as text in the "s" format, and here it is read
                        // back through MyConvert.ToDateTime.
                        model.CreateTime = MyConvert.ToDateTime(reader[EKeyWord.CreateTime.ToString()]);
                    }
                    if (UpdateTime)
                    {
                        model.UpdateTime = MyConvert.ToDateTime(reader[EKeyWord.UpdateTime.ToString()]);
                    }
                    if (RCost)
                    {
                        // RCost and RCpc are read as doubles, and RClick, RImpression and RCtr as
                        // longs. Every mapping method in this class uses these same types.
                        model.RCost = MyConvert.ToDouble(reader[EKeyWord.RCost.ToString()]);
                    }
                    if (RCpc)
                    {
                        model.RCpc = MyConvert.ToDouble(reader[EKeyWord.RCpc.ToString()]);
                    }
                    if (RClick)
                    {
                        model.RClick = MyConvert.ToLong(reader[EKeyWord.RClick.ToString()]);
                    }
                    if (RImpression)
                    {
                        model.RImpression = MyConvert.ToLong(reader[EKeyWord.RImpression.ToString()]);
                    }
                    if (RCtr)
                    {
                        model.RCtr = MyConvert.ToLong(reader[EKeyWord.RCtr.ToString()]);
                    }
                    if (TagBackup)
                    {
                        // TagBackup is read through ToLong, while Tag uses ToShort, and both end
                        // as OnlineType. Anyone changing one of these conversions should check the
                        // other.
                        model.TagBackup = (MelrorixEnum.OnlineType)MyConvert.ToLong(reader[EKeyWord.TagBackup.ToString()]);
                    }
                    if (PriceBackup)
                    {
                        model.PriceBackup = MyConvert.ToDouble(reader[EKeyWord.PriceBackup.ToString()]);
                    }
                    if (VisitUrlBackup)
                    {
                        model.VisitUrlBackup = MyConvert.ToString(reader[EKeyWord.VisitUrlBackup.ToString()]);
                    }
                    if (MobileVisitUrlBackup)
                    {
                        model.MobileVisitUrlBackup = MyConvert.ToString(reader[EKeyWord.MobileVisitUrlBackup.ToString()]);
                    }
                    if (MatchTypeBackup)
                    {
                        // MatchTypeBackup also goes through ToLong, where MatchType uses ToInt.
                        model.MatchTypeBackup = (MelrorixEnum.MatchType)MyConvert.ToLong(reader[EKeyWord.MatchTypeBackup.ToString()]);
                    }
                    if (PauseBackup)
                    {
                        model.PauseBackup = MyConvert.ToBool(reader[EKeyWord.PauseBackup.ToString()]);
                    }
                    if (IsGroupPriceBackup)
                    {
                        model.IsGroupPriceBackup = MyConvert.ToBool(reader[EKeyWord.IsGroupPriceBackup.ToString()]);
                    }

                    // Models are added in reader order. That order follows the ORDER BY text when
                    // sorts are given, and is otherwise whatever order SQLite returns.
                    models.Add(model);
                }
            }
            return models;
        }

        /// <summary>
        /// Returns only the keyword uuids of matching rows, in the requested order.
        /// </summary>
        public List<String> getIndexes(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // Only the uuid column is selected. The where, group, sort and limit parts are
            // appended as in GetTable.
            sb.Append("SELECT KeyWorduuid FROM [KeyWord] ");
            //Where
            MyTools.GetWhere(wheres, ref sb, ref parameters);
            //Group
            sb.Append(MyTools.GroupToString(group));
            //Sort
            sb.Append(MyTools.SortToString(sorts));
            //limit
            sb.Append(MyTools.LimitToString(limit));

            List<String> sqlitedatas = new List<String>();
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), parameters.ToArray()))
            {
                // A null reader is treated as no rows.
                while (reader != null && reader.Read())
                {
                    // A NULL uuid becomes an empty string through DBNull.ToString and is still
                    // added to the list.
                    sqlitedatas.Add(reader[EKeyWord.KeyWorduuid.ToString()].ToString());
                }
            }
            // With no matching rows, or a null reader, the list comes back empty.
            return sqlitedatas;
        }
        #endregion
        #region <<获取KeyWord列表>>
        /// <summary>
        /// Same mapping as GetList, but returns a BindingList so a bound view can follow later
        /// changes to the list.
        /// </summary>
        public BindingList<MKeyWord> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EKeyWord[] columns)
        {
            // No try/finally surrounds the begin and end debug lines, so an exception during the
            // query leaves only the begin line in the log.
            MyLog.DalSqlite.Print.Debug("Begin GetBindingList");
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            sb.Append("SELECT ");
            // The column selection and the flag set below follow GetList exactly. A change to the
            // column handling of one method has to be made in both.
            if (columns == null || columns.Length == 0)
            {
                sb.Append("*");
            }
            else
            {
                foreach (EKeyWord column in columns)
                {
                    sb.Append(column.ToString() + ",");
                }
                if (sb.ToString().EndsWith(","))
                {
                    sb.Remove(sb.Length - 1, 1);
                }
            }
            sb.Append(" FROM [KeyWord] ");
            //Where
            MyTools.GetWhere(wheres, ref sb, ref parameters);
            //Group
            sb.Append(MyTools.GroupToString(group));
            //Sort
            sb.Append(MyTools.SortToString(sorts));
            //limit
            sb.Append(MyTools.LimitToString(limit));

            bool KeyWorduuid = (columns == null || columns.Length == 0) ? true : false;
            bool Planuuid = (columns == null || columns.Length == 0) ? true : false;
            bool Groupuuid = (columns == null || columns.Length == 0) ? true : false;
            bool CpcPlanId = (columns == null || columns.Length == 0) ? true : false;
            bool GroupID = (columns == null || columns.Length == 0) ? true : false;
            bool CpcId = (columns == null || columns.Length == 0) ? true : false;
            bool IsNew = (columns == null || columns.Length == 0) ? true : false;
            bool LocalState = (columns == null || columns.Length == 0) ? true : false;
            bool Tag = (columns == null || columns.Length == 0) ? true : false;
            bool RepeatTag = (columns == null || columns.Length == 0) ? true : false;
            bool PriceTag = (columns == null || columns.Length == 0) ? true : false;
            bool VisitUrlTag = (columns == null || columns.Length == 0) ? true : false;
            bool MobileVisitUrlTag = (columns == null || columns.Length == 0) ? true : false;
            bool MatchTypeTag = (columns == null || columns.Length == 0) ? true : false;
            bool PauseTag = (columns == null || columns.Length == 0) ? true : false;
            bool IsGroupPriceTag = (columns == null || columns.Length == 0) ? true : false;
            bool Cpc = (columns == null || columns.Length == 0) ? true : false;
            bool Price = (columns == null || columns.Length == 0) ? true : false;
            bool VisitUrl = (columns == null || columns.Length == 0) ? true : false;
            bool MobileVisitUrl = (columns == null || columns.Length == 0) ? true : false;
            bool MatchType = (columns == null || columns.Length == 0) ? true : false;
            bool Pause = (columns == null || columns.Length == 0) ? true : false;
            bool Status = (columns == null || columns.Length == 0) ? true : false;
            bool IsGroupPrice = (columns == null || columns.Length == 0) ? true : false;
            bool IsShow = (columns == null || columns.Length == 0) ? true : false;
            bool CpcQuality = (columns == null || columns.Length == 0) ? true : false;
            bool CpcMobileQuality = (columns == null || columns.Length == 0) ? true : false;
            bool CreateTime = (columns == null || columns.Length == 0) ? true : false;
            bool UpdateTime = (columns == null || columns.Length == 0) ? true : false;
            bool RCost = (columns == null || columns.Length == 0) ? true : false;
            bool RCpc = (columns == null || columns.Length == 0) ? true : false;
            bool RClick = (columns == null || columns.Length == 0) ? true : false;
            bool RImpression = (columns == null || columns.Length == 0) ? true : false;
            bool RCtr = (columns == null || columns.Length == 0) ? true : false;
            bool TagBackup = (columns == null || columns.Length == 0) ? true : false;
            bool PriceBackup = (columns == null || columns.Length == 0) ? true : false;
            bool VisitUrlBackup = (columns == null || columns.Length == 0) ? true : false;
            bool MobileVisitUrlBackup = (columns == null || columns.Length == 0) ? true : false;
            bool MatchTypeBackup = (columns == null || columns.Length == 0) ? true : false;
            bool PauseBackup = (columns == null || columns.Length == 0) ? true : false;
            bool IsGroupPriceBackup = (columns == null || columns.Length == 0) ? true : false;


            // This is the same switch as in GetList. NotShowReason and AuditFailedReason again
            // have no case and are never read.
            if (columns != null && columns.Length > 0)
            {
                foreach (EKeyWord column in columns)
                {
                    switch (column)
                    {
                        case EKeyWord.KeyWorduuid:
                            KeyWorduuid = true;
                            break;
                        case EKeyWord.Planuuid:
                            Planuuid = true;
                            break;
                        case EKeyWord.Groupuuid:
                            Groupuuid = true;
                            break;
                        case EKeyWord.CpcPlanId:
                            CpcPlanId = true;
                            break;
                        case EKeyWord.GroupID:
                            GroupID = true;
                            break;
                        case EKeyWord.CpcId:
                            CpcId = true;
                            break;
                        case EKeyWord.IsNew:
                            IsNew = true;
                            break;
                        case EKeyWord.LocalState:
                            LocalState = true;
                            break;
                        case EKeyWord.Tag:
                            Tag = true;
                            break;
                        case EKeyWord.RepeatTag:
                            RepeatTag = true;
                            break;
                        case EKeyWord.PriceTag:
                            PriceTag = true;
                            break;
                        case EKeyWord.VisitUrlTag:
                            VisitUrlTag = true;
                            break;
                        case EKeyWord.MobileVisitUrlTag:
                            MobileVisitUrlTag = true;
                            break;
                        case EKeyWord.MatchTypeTag:
                            MatchTypeTag = true;
                            break;
                        case EKeyWord.PauseTag:
                            PauseTag = true;
                            break;
                        case EKeyWord.IsGroupPriceTag:
                            IsGroupPriceTag = true;
                            break;
                        case EKeyWord.Cpc:
                            Cpc = true;
                            break;
                        case EKeyWord.Price:
                            Price = true;
                            break;
                        case EKeyWord.VisitUrl:
                            VisitUrl = true;
                            break;
                        case EKeyWord.MobileVisitUrl:
                            MobileVisitUrl = true;
                            break;
                        case EKeyWord.MatchType:
                            MatchType = true;
                            break;
                        case EKeyWord.Pause:
                            Pause = true;
                            break;
                        case EKeyWord.Status:
                            Status = true;
                            break;
                        case EKeyWord.IsGroupPrice:
                            IsGroupPrice = true;
                            break;
                        case EKeyWord.IsShow:
                            IsShow = true;
                            break;
                        case EKeyWord.CpcQuality:
                            CpcQuality = true;
                            break;
                        case EKeyWord.CpcMobileQuality:
                            CpcMobileQuality = true;
                            break;
                        case EKeyWord.CreateTime:
                            CreateTime = true;
                            break;
                        case EKeyWord.UpdateTime:
                            UpdateTime = true;
                            break;
                        case EKeyWord.RCost:
                            RCost = true;
                            break;
                        case EKeyWord.RCpc:
                            RCpc = true;
                            break;
                        case EKeyWord.RClick:
                            RClick = true;
                            break;
                        case EKeyWord.RImpression:
                            RImpression = true;
                            break;
                        case EKeyWord.RCtr:
                            RCtr = true;
                            break;
                        case EKeyWord.TagBackup:
                            TagBackup = true;
                            break;
                        case EKeyWord.PriceBackup:
                            PriceBackup = true;
                            break;
                        case EKeyWord.VisitUrlBackup:
                            VisitUrlBackup = true;
                            break;
                        case EKeyWord.MobileVisitUrlBackup:
                            MobileVisitUrlBackup = true;
                            break;
                        case EKeyWord.MatchTypeBackup:
                            MatchTypeBackup = true;
                            break;
                        case EKeyWord.PauseBackup:
                            PauseBackup = true;
                            break;
                        case EKeyWord.IsGroupPriceBackup:
                            IsGroupPriceBackup = true;
                            break;
                    }
                }
            }

            // BindingList raises a ListChanged event for each Add. No handler can be attached
            // before the list is returned, so filling it here notifies nobody.
            BindingList<MKeyWord> models = new BindingList<MKeyWord>();
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), parameters.ToArray()))
            {
                while (reader.Read())
                {
                    MKeyWord model = new MKeyWord();
                    if (KeyWorduuid) {
                        model.KeyWorduuid = reader[EKeyWord.KeyWorduuid.ToString()].ToString();
                    }
                    if (Planuuid) {
                        model.Planuuid = MyConvert.ToString(reader[EKeyWord.Planuuid.ToString()]);
                    }
                    if (Groupuuid){
                        model.Groupuuid = MyConvert.ToString(reader[EKeyWord.Groupuuid.ToString()]);
                    }
                    if (CpcPlanId){
                        model.CpcPlanId = MyConvert.ToLong(reader[EKeyWord.CpcPlanId.ToString()]);
                    }
                    if (GroupID){
                        model.GroupID = MyConvert.ToLong(reader[EKeyWord.GroupID.ToString()]);
                    }
                    if (CpcId){
                        model.CpcId = MyConvert.ToLong(reader[EKeyWord.CpcId.ToString()]);
                    }
                    if (IsNew){
                        model.IsNew = MyConvert.ToShort(reader[EKeyWord.IsNew.ToString()]);
                    }
                    if (LocalState){
                        model.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToShort(reader[EKeyWord.LocalState.ToString()]);
                    }
                    if (Tag){
                        model.Tag = (MelrorixEnum.OnlineType)MyConvert.ToShort(reader[EKeyWord.Tag.ToString()]);
                    }
                    if (RepeatTag){
                        model.RepeatTag = MyConvert.ToInt(reader[EKeyWord.RepeatTag.ToString()]);
                    }
                    if (PriceTag){
                        model.PriceTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.PriceTag.ToString()]);
                    }
                    if (VisitUrlTag){
                        model.VisitUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.VisitUrlTag.ToString()]);
                    }
                    if (MobileVisitUrlTag){
                        model.MobileVisitUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.MobileVisitUrlTag.ToString()]);
                    }
                    if (MatchTypeTag){
                        model.MatchTypeTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.MatchTypeTag.ToString()]);
                    }
                    if (PauseTag){
                        model.PauseTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.PauseTag.ToString()]);
                    }
                    if (IsGroupPriceTag){
                        model.IsGroupPriceTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.IsGroupPriceTag.ToString()]);
                    }
                    if (Cpc){
                        model.Cpc = MyConvert.ToString(reader[EKeyWord.Cpc.ToString()]);
                    }
                    if (Price){
                        model.Price = MyConvert.ToDouble(reader[EKeyWord.Price.ToString()]);
                    }
                    if (VisitUrl){
                        model.VisitUrl = MyConvert.ToString(reader[EKeyWord.VisitUrl.ToString()]);
                    }
                    if (MobileVisitUrl){
                        model.MobileVisitUrl = MyConvert.ToString(reader[EKeyWord.MobileVisitUrl.ToString()]);
                    }
                    if (MatchType){
                        model.MatchType = (MelrorixEnum.MatchType)MyConvert.ToInt(reader[EKeyWord.MatchType.ToString()]);
                    }
                    if (Pause){
                        model.Pause = MyConvert.ToBool(reader[EKeyWord.Pause.ToString()]);
                    }
                    if (Status){
                        model.Status = (MelrorixEnum.StatusAll)MyConvert.ToShort(reader[EKeyWord.Status.ToString()]);
                    }
                    if (IsGroupPrice){
                        model.IsGroupPrice = MyConvert.ToBool(reader[EKeyWord.IsGroupPrice.ToString()]);
                    }
                    if (IsShow){
                        model.IsShow = MyConvert.ToLong(reader[EKeyWord.IsShow.ToString()]);
                    }
                    if (CpcQuality){
                        model.CpcQuality = MyConvert.ToLong(reader[EKeyWord.CpcQuality.ToString()]);
                    }
                    if (CpcMobileQuality){
                        model.CpcMobileQuality = MyConvert.ToLong(reader[EKeyWord.CpcMobileQuality.ToString()]);
                    }
                    if (CreateTime){
                        model.CreateTime = MyConvert.ToDateTime(reader[EKeyWord.CreateTime.ToString()]);
                    }
                    if (UpdateTime){
                        model.UpdateTime = MyConvert.ToDateTime(reader[EKeyWord.UpdateTime.ToString()]);
                    }
                    if (RCost){
                        model.RCost = MyConvert.ToDouble(reader[EKeyWord.RCost.ToString()]);
                    }
                    if (RCpc){
                        model.RCpc = MyConvert.ToDouble(reader[EKeyWord.RCpc.ToString()]);
                    }
                    if (RClick){
                        model.RClick = MyConvert.ToLong(reader[EKeyWord.RClick.ToString()]);
                    }
                    if (RImpression){
                        model.RImpression = MyConvert.ToLong(reader[EKeyWord.RImpression.ToString()]);
                    }
                    if (RCtr){
                        model.RCtr = MyConvert.ToLong(reader[EKeyWord.RCtr.ToString()]);
                    }
                    if (TagBackup){
                        model.TagBackup = (MelrorixEnum.OnlineType)MyConvert.ToLong(reader[EKeyWord.TagBackup.ToString()]);
                    }
                    if (PriceBackup){
                        model.PriceBackup = MyConvert.ToDouble(reader[EKeyWord.PriceBackup.ToString()]);
                    }
                    if (VisitUrlBackup){
                        model.VisitUrlBackup = MyConvert.ToString(reader[EKeyWord.VisitUrlBackup.ToString()]);
                    }
                    if (MobileVisitUrlBackup){
                        model.MobileVisitUrlBackup = MyConvert.ToString(reader[EKeyWord.MobileVisitUrlBackup.ToString()]);
                    }
                    if (MatchTypeBackup){
                        model.MatchTypeBackup = (MelrorixEnum.MatchType)MyConvert.ToLong(reader[EKeyWord.MatchTypeBackup.ToString()]);
                    }
                    if (PauseBackup){
                        model.PauseBackup = MyConvert.ToBool(reader[EKeyWord.PauseBackup.ToString()]);
                    }
                    if (IsGroupPriceBackup){
                        model.IsGroupPriceBackup = MyConvert.ToBool(reader[EKeyWord.IsGroupPriceBackup.ToString()]);
                    }

                    models.Add(model);
                }
            }
            MyLog.DalSqlite.Print.Debug("End GetBindingList");
            return models;
        }
        #endregion
        #region <<新增KeyWord>>
        /// <summary>
        /// Inserts every model in one transaction, writing all columns including NotShowReason and
        /// AuditFailedReason. A null or empty list returns at once with no callback. After the
        /// commit, the local-state and tag counters are refreshed for each group touched.
        /// </summary>
        public void Insert(DBKey key, List<MKeyWord> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            // Returning here also skips the debug log, the connection lookup and the group counter
            // refresh.
            if (list == null || list.Count < 1)
            {
                return;
            }
            MyLog.DalSqlite.Print.Debug("Begin Inser KeyWord");

            // One result object carries State, Totality and CurrentNumber through the whole call.
            // Each report wraps that same instance in a new MyAsyncResult, and the callback runs
            // directly on the calling thread before Insert returns.
            InsertAsyncCallbackEventResult asyncCallbackResult = new InsertAsyncCallbackEventResult();
            asyncCallbackResult.State = MyAsyncCallbackModel.StateType.Active;
            // Totality is fixed at the list size before any row is written. The final success
            // report sets CurrentNumber to this value.
            asyncCallbackResult.Totality = list.Count;

            // The connection is looked up for this key and is not disposed here. Only the
            // transaction below is wrapped in a using block.
            SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);
            // Rows are written through a command on this same connection, so every insert belongs
            // to this transaction until Commit or Rollback.
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    // Holds the distinct group uuids collected during the loop, which are used
                    // once after the commit.
                    List<String> groupuuids = new List<string>();

                    // The INSERT text is built once for the whole list. 2048 is only the builder's
                    // starting capacity, and it grows if needed.
                    StringBuilder sb = new StringBuilder(2048);
                    // Each EKeyWord name below serves three roles: the column name, the
                    // placeholder after "@", and the key into command.Parameters. Renaming an enum
                    // member changes all three together, and the new name must still match the
                    // table.
                    string KeyWorduuid = EKeyWord.KeyWorduuid.ToString();
                    string Planuuid = EKeyWord.Planuuid.ToString();
                    string Groupuuid = EKeyWord.Groupuuid.ToString();
                    string CpcPlanId = EKeyWord.CpcPlanId.ToString();
                    string GroupID = EKeyWord.GroupID.ToString();
                    string CpcId = EKeyWord.CpcId.ToString();
                    string IsNew = EKeyWord.IsNew.ToString();
                    string LocalState = EKeyWord.LocalState.ToString();
                    string Tag = EKeyWord.Tag.ToString();
                    string RepeatTag = EKeyWord.RepeatTag.ToString();
                    string PriceTag = EKeyWord.PriceTag.ToString();
                    string VisitUrlTag = EKeyWord.VisitUrlTag.ToString();
                    string MobileVisitUrlTag = EKeyWord.MobileVisitUrlTag.ToString();
                    string MatchTypeTag = EKeyWord.MatchTypeTag.ToString();
                    string PauseTag = EKeyWord.PauseTag.ToString();
                    string IsGroupPriceTag = EKeyWord.IsGroupPriceTag.ToString();
                    string Cpc = EKeyWord.Cpc.ToString();
                    string Price = EKeyWord.Price.ToString();
                    string VisitUrl = EKeyWord.VisitUrl.ToString();
                    string MobileVisitUrl = EKeyWord.MobileVisitUrl.ToString();
                    string MatchType = EKeyWord.MatchType.ToString();
                    string Pause = EKeyWord.Pause.ToString();
                    string Status = EKeyWord.Status.ToString();
                    string IsGroupPrice = EKeyWord.IsGroupPrice.ToString();
                    string IsShow = EKeyWord.IsShow.ToString();
                    string CpcQuality = EKeyWord.CpcQuality.ToString();
                    string CpcMobileQuality = EKeyWord.CpcMobileQuality.ToString();
                    string CreateTime = EKeyWord.CreateTime.ToString();
                    string UpdateTime = EKeyWord.UpdateTime.ToString();
                    string RCost = EKeyWord.RCost.ToString();
                    string RCpc = EKeyWord.RCpc.ToString();
                    string RClick = EKeyWord.RClick.ToString();
                    string RImpression = EKeyWord.RImpression.ToString();
                    string RCtr = EKeyWord.RCtr.ToString();
                    string TagBackup = EKeyWord.TagBackup.ToString();
                    string PriceBackup = EKeyWord.PriceBackup.ToString();
                    string VisitUrlBackup = EKeyWord.VisitUrlBackup.ToString();
                    string MobileVisitUrlBackup = EKeyWord.MobileVisitUrlBackup.ToString();
                    string MatchTypeBackup = EKeyWord.MatchTypeBackup.ToString();
                    string PauseBackup = EKeyWord.PauseBackup.ToString();
                    string IsGroupPriceBackup = EKeyWord.IsGroupPriceBackup.ToString();
                    string NotShowReason = EKeyWord.NotShowReason.ToString();
                    string AuditFailedReason = EKeyWord.AuditFailedReason.ToString();

                    // The column list and the VALUES list are written in the same order. A new
                    // column needs an entry in both, a parameter, and a value set in the loop, or
                    // the statement no longer lines up.
                    sb.Append("INSERT INTO [KeyWord] (");
                    sb.Append(KeyWorduuid + ",");
                    sb.Append(Planuuid + ",");
                    sb.Append(Groupuuid + ",");
                    sb.Append(CpcPlanId + ",");
                    sb.Append(GroupID + ",");
                    sb.Append(CpcId + ",");
                    sb.Append(IsNew + ",");
                    sb.Append(LocalState + ",");
                    sb.Append(Tag + ",");
                    sb.Append(RepeatTag + ",");
                    sb.Append(PriceTag + ",");
                    sb.Append(VisitUrlTag + ",");
                    sb.Append(MobileVisitUrlTag + ",");
                    sb.Append(MatchTypeTag + ",");
                    sb.Append(PauseTag + ",");
                    sb.Append(IsGroupPriceTag + ",");
                    sb.Append(Cpc + ",");
                    sb.Append(Price + ",");
                    sb.Append(VisitUrl + ",");
                    sb.Append(MobileVisitUrl + ",");
                    sb.Append(MatchType + ",");
                    sb.Append(Pause + ",");
                    sb.Append(Status + ",");
                    sb.Append(IsGroupPrice + ",");
                    sb.Append(IsShow + ",");
                    sb.Append(CpcQuality + ",");
                    sb.Append(CpcMobileQuality + ",");
                    sb.Append(CreateTime + ",");
                    sb.Append(UpdateTime + ",");
                    sb.Append(RCost + ",");
                    sb.Append(RCpc + ",");
                    sb.Append(RClick + ",");
                    sb.Append(RImpression + ",");
                    sb.Append(RCtr + ",");
                    sb.Append(TagBackup + ",");
                    sb.Append(PriceBackup + ",");
                    sb.Append(VisitUrlBackup + ",");
                    sb.Append(MobileVisitUrlBackup + ",");
                    sb.Append(MatchTypeBackup + ",");
                    sb.Append(PauseBackup + ",");
                    sb.Append(IsGroupPriceBackup + ",");
                    sb.Append(NotShowReason + ",");
                    // The last column has no trailing comma, so no trim is needed before the
                    // closing parenthesis.
                    sb.Append(AuditFailedReason);
                    sb.Append(") VALUES (");
                    sb.Append("@" + KeyWorduuid + ",");
                    sb.Append("@" + Planuuid + ",");
                    sb.Append("@" + Groupuuid + ",");
                    sb.Append("@" + CpcPlanId + ",");
                    sb.Append("@" + GroupID + ",");
                    sb.Append("@" + CpcId + ",");
                    sb.Append("@" + IsNew + ",");
                    sb.Append("@" + LocalState + ",");
                    sb.Append("@" + Tag + ",");
                    sb.Append("@" + RepeatTag + ",");
                    sb.Append("@" + PriceTag + ",");
                    sb.Append("@" + VisitUrlTag + ",");
                    sb.Append("@" + MobileVisitUrlTag + ",");
                    sb.Append("@" + MatchTypeTag + ",");
                    sb.Append("@" + PauseTag + ",");
                    sb.Append("@" + IsGroupPriceTag + ",");
                    sb.Append("@" + Cpc + ",");
                    sb.Append("@" + Price + ",");
                    sb.Append("@" + VisitUrl + ",");
                    sb.Append("@" + MobileVisitUrl + ",");
                    sb.Append("@" + MatchType + ",");
                    sb.Append("@" + Pause + ",");
                    sb.Append("@" + Status + ",");
                    sb.Append("@" + IsGroupPrice + ",");
                    sb.Append("@" + IsShow + ",");
                    sb.Append("@" + CpcQuality + ",");
                    sb.Append("@" + CpcMobileQuality + ",");
                    sb.Append("@" + CreateTime + ",");
                    sb.Append("@" + UpdateTime + ",");
                    sb.Append("@" + RCost + ",");
                    sb.Append("@" + RCpc + ",");
                    sb.Append("@" + RClick + ",");
                    sb.Append("@" + RImpression + ",");
                    sb.Append("@" + RCtr + ",");
                    sb.Append("@" + TagBackup + ",");
                    sb.Append("@" + PriceBackup + ",");
                    sb.Append("@" + VisitUrlBackup + ",");
                    sb.Append("@" + MobileVisitUrlBackup + ",");
                    sb.Append("@" + MatchTypeBackup + ",");
                    sb.Append("@" + PauseBackup + ",");
                    sb.Append("@" + IsGroupPriceBackup + ",");
                    sb.Append("@" + NotShowReason + ",");
                    // The last placeholder also has no comma, so the VALUES list closes cleanly.
                    sb.Append("@" + AuditFailedReason);
                    sb.Append(")");

                    // The command is disposed by its using block after the loop. Until then it is
                    // reused for every model.
                    using (SQLiteCommand command = new SQLiteCommand())
                    {

                        // SQLite allows one transaction per connection, so a command on this
                        // connection runs inside the transaction begun above.
                        command.Connection = connection;
                        command.CommandText = sb.ToString();
                        // Parameters are created by name only, in the same order as the
                        // placeholders. Their values are set per row in the loop below.
                        command.Parameters.Add(new SQLiteParameter(KeyWorduuid));
                        command.Parameters.Add(new SQLiteParameter(Planuuid));
                        command.Parameters.Add(new SQLiteParameter(Groupuuid));
                        command.Parameters.Add(new SQLiteParameter(CpcPlanId));
                        command.Parameters.Add(new SQLiteParameter(GroupID));
                        command.Parameters.Add(new SQLiteParameter(CpcId));
                        command.Parameters.Add(new SQLiteParameter(IsNew));
                        command.Parameters.Add(new SQLiteParameter(LocalState));
                        command.Parameters.Add(new SQLiteParameter(Tag));
                        command.Parameters.Add(new SQLiteParameter(RepeatTag));
                        command.Parameters.Add(new SQLiteParameter(PriceTag));
                        command.Parameters.Add(new SQLiteParameter(VisitUrlTag));
                        command.Parameters.Add(new SQLiteParameter(MobileVisitUrlTag));
                        command.Parameters.Add(new SQLiteParameter(MatchTypeTag));
                        command.Parameters.Add(new SQLiteParameter(PauseTag));
                        command.Parameters.Add(new SQLiteParameter(IsGroupPriceTag));
                        command.Parameters.Add(new SQLiteParameter(Cpc));
                        command.Parameters.Add(new SQLiteParameter(Price));
                        command.Parameters.Add(new SQLiteParameter(VisitUrl));
                        command.Parameters.Add(new SQLiteParameter(MobileVisitUrl));
                        command.Parameters.Add(new SQLiteParameter(MatchType));
                        command.Parameters.Add(new SQLiteParameter(Pause));
                        command.Parameters.Add(new SQLiteParameter(Status));
                        command.Parameters.Add(new SQLiteParameter(IsGroupPrice));
                        command.Parameters.Add(new SQLiteParameter(IsShow));
                        command.Parameters.Add(new SQLiteParameter(CpcQuality));
                        command.Parameters.Add(new SQLiteParameter(CpcMobileQuality));
                        command.Parameters.Add(new SQLiteParameter(CreateTime));
                        command.Parameters.Add(new SQLiteParameter(UpdateTime));
                        command.Parameters.Add(new SQLiteParameter(RCost));
                        command.Parameters.Add(new SQLiteParameter(RCpc));
                        command.Parameters.Add(new SQLiteParameter(RClick));
                        command.Parameters.Add(new SQLiteParameter(RImpression));
                        command.Parameters.Add(new SQLiteParameter(RCtr));
                        command.Parameters.Add(new SQLiteParameter(TagBackup));
                        command.Parameters.Add(new SQLiteParameter(PriceBackup));
                        command.Parameters.Add(new SQLiteParameter(VisitUrlBackup));
                        command.Parameters.Add(new SQLiteParameter(MobileVisitUrlBackup));
                        command.Parameters.Add(new SQLiteParameter(MatchTypeBackup));
                        command.Parameters.Add(new SQLiteParameter(PauseBackup));
                        command.Parameters.Add(new SQLiteParameter(IsGroupPriceBackup));
                        command.Parameters.Add(new SQLiteParameter(NotShowReason));
                        command.Parameters.Add(new SQLiteParameter(AuditFailedReason));
                        // The statement is prepared once, and only the parameter values are
                        // rebound for each row. Parameter names must match the "@" placeholders
                        // above, one for each column.
                        command.Prepare();

                        // Models are inserted in list order, each with one ExecuteNonQuery on the
                        // prepared command.
                        foreach (MKeyWord model in list)
                        {
                            // A missing uuid is replaced by a newly generated KeyWord uuid. The
                            // model itself keeps its empty value.
                            command.Parameters[KeyWorduuid].Value = string.IsNullOrEmpty(model.KeyWorduuid) ? UUIDGenerator.NewUUID(key, MelrorixEnum.UUIDGeneratorType.Keyword) : model.KeyWorduuid;
                            // Plan and group uuids are written as given. Nothing here looks up the
                            // plan or group they name.
                            command.Parameters[Planuuid].Value = model.Planuuid;
                            command.Parameters[Groupuuid].Value = model.Groupuuid;
                            command.Parameters[CpcPlanId].Value = model.CpcPlanId;
                            command.Parameters[GroupID].Value = model.GroupID;
                            command.Parameters[CpcId].Value = model.CpcId;
                            // IsNew is derived here rather than taken from the model. It is 1 only
                            // when Tag is Add or CutAdd and CpcId is 0; otherwise it is 0. For
                            // example, Tag = Add with CpcId = 0 gives 1, and Tag = Add with CpcId
                            // = 55 gives 0.
                            command.Parameters[IsNew].Value = (short)((model.Tag == MelrorixEnum.OnlineType.Add || model.Tag == MelrorixEnum.OnlineType.CutAdd) && model.CpcId == 0 ? 1 : 0);
                            // Enum values are bound as their int numbers, except Status, which is
                            // cast to short below.
                            command.Parameters[LocalState].Value = (int)model.LocalState;
                            command.Parameters[Tag].Value = (int)model.Tag;
                            command.Parameters[RepeatTag].Value = model.RepeatTag;
                            command.Parameters[PriceTag].Value = (int)model.PriceTag;
                            command.Parameters[VisitUrlTag].Value = (int)model.VisitUrlTag;
                            command.Parameters[MobileVisitUrlTag].Value = (int)model.MobileVisitUrlTag;
                            command.Parameters[MatchTypeTag].Value = (int)model.MatchTypeTag;
                            command.Parameters[PauseTag].Value = (int)model.PauseTag;
                            command.Parameters[IsGroupPriceTag].Value = (int)model.IsGroupPriceTag;
                            command.Parameters[Cpc].Value = model.Cpc;
                            command.Parameters[Price].Value = model.Price;
                            command.Parameters[VisitUrl].Value = model.VisitUrl;
                            command.Parameters[MobileVisitUrl].Value = model.MobileVisitUrl;
                            command.Parameters[MatchType].Value = (int)model.MatchType;
                            // The bool flags Pause, IsGroupPrice, PauseBackup and
                            // IsGroupPriceBackup are stored as 1 or 0, which MyConvert.ToBool
                            // reads back in the mapping methods.
                            command.Parameters[Pause].Value = model.Pause ? 1 : 0;
                            command.Parameters[Status].Value = (short)model.Status;
                            command.Parameters[IsGroupPrice].Value = model.IsGroupPrice ? 1 : 0;
                            command.Parameters[IsShow].Value = model.IsShow;
                            command.Parameters[CpcQuality].Value = model.CpcQuality;
                            command.Parameters[CpcMobileQuality].Value = model.CpcMobileQuality;
                            // Times are stored with the "s" format, yyyy-MM-ddTHH:mm:ss, with no
                            // fraction or zone. This form sorts correctly as text.
                            command.Parameters[CreateTime].Value = model.CreateTime.ToString("s");
                            command.Parameters[UpdateTime].Value = model.UpdateTime.ToString("s");
                            command.Parameters[RCost].Value = model.RCost;
                            command.Parameters[RCpc].Value = model.RCpc;
                            command.Parameters[RClick].Value = model.RClick;
                            command.Parameters[RImpression].Value = model.RImpression;
                            command.Parameters[RCtr].Value = model.RCtr;
                            command.Parameters[TagBackup].Value = (int)model.TagBackup;
                            command.Parameters[PriceBackup].Value = model.PriceBackup;
                            command.Parameters[VisitUrlBackup].Value = model.VisitUrlBackup;
                            command.Parameters[MobileVisitUrlBackup].Value = model.MobileVisitUrlBackup;
                            command.Parameters[MatchTypeBackup].Value = (int)model.MatchTypeBackup;
                            command.Parameters[PauseBackup].Value = model.PauseBackup ? 1 : 0;
                            command.Parameters[IsGroupPriceBackup].Value = model.IsGroupPriceBackup ? 1 : 0;
                            // NotShowReason and AuditFailedReason are written here, but none of
                            // the reading methods in this class copies them back into a model.
                            command.Parameters[NotShowReason].Value = model.NotShowReason;
                            command.Parameters[AuditFailedReason].Value = model.AuditFailedReason;
                            // An exception from any row leaves the loop and reaches the catch
                            // below. The rollback there undoes every row already inserted in this
                            // call.
                            command.ExecuteNonQuery();
                            // Collects each distinct group touched, so the group counters can be
                            // refreshed once after the commit.
                            if (!groupuuids.Contains(model.Groupuuid))
                            {
                                // Contains scans the whole list, so a null Groupuuid is collected
                                // once, like any other value.
                                groupuuids.Add(model.Groupuuid);
                            }
                            // Without a callback, CurrentNumber is not advanced and no interval
                            // report is made.
                            if (InsertAsyncCallbackEvent != null)
                            {
                                asyncCallbackResult.CurrentNumber += 1;
                                // Progress is reported every 5000 rows, and CurrentNumber is only
                                // advanced when a callback is given. A list of 12000 rows reports
                                // at 5000 and 10000, then once more as Completed.
                                if (asyncCallbackResult.CurrentNumber % 5000 == 0)
                                {
                                    // Interval reports keep State as Active. Only the final report
                                    // after the commit carries Succeed.
                                    InsertAsyncCallbackEvent(new MyAsyncResult(asyncCallbackResult));
                                }
                            }
                        }
                    }
                    MyLog.DalSqlite.Print.Debug("Commit Insert KeyWord");
                    // The counters are refreshed only after the commit, so they are computed from
                    // the saved rows. If the insert fails, they are not refreshed at all.
                    transaction.Commit();
                    MyLog.DalSqlite.Print.Debug("End Insert KeyWord");

                    // Both refreshes take the whole list of distinct groups, so each group is
                    // recounted once per call rather than once per row.
                    if (groupuuids != null && groupuuids.Count > 0)
                    {
                        DOther.updateLocalStateCount(key, groupuuids);
                        DOther.updateTagCount(key, groupuuids);
                    }

                    // State moves to Succeed only after the commit and both counter refreshes have
                    // finished.
                    asyncCallbackResult.State = MyAsyncCallbackModel.StateType.Succeed;
                    // On success the progress is forced to the total, whatever the last interval
                    // report showed.
                    asyncCallbackResult.CurrentNumber = asyncCallbackResult.Totality;
                    if (InsertAsyncCallbackEvent != null)
                    {
                        // The success report is sent once, after the counters are refreshed, so a
                        // caller that reacts to it sees the updated group counts.
                        InsertAsyncCallbackEvent(new MyAsyncResult(asyncCallbackResult));
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged before the rollback, so the log keeps the cause even
                    // if the rollback itself throws.
                    MyLog.DalSqlite.Print.Error("Rollback Insert KeyWord", ex);
                    // The whole batch is rolled back, so either every row is inserted or none is.
                    // The error is reported through the callback as Failure and is not rethrown.
                    transaction.Rollback();

                    // When a callback was given, CurrentNumber still holds the number of rows
                    // executed before the failing one, and all of those rows are now rolled back.
                    asyncCallbackResult.State = MyAsyncCallbackModel.StateType.Failure;
                    if (InsertAsyncCallbackEvent != null)
                    {
                        InsertAsyncCallbackEvent(new MyAsyncResult(asyncCallbackResult));
                    }
                }
                finally
                {
                    // Assigning null changes only this method's copy of the reference. The
                    // caller's list and its models stay as they were.
                    list = null;
                }
            }
        }
        #endregion
        #region <<更新KeyWord>>
        /// <summary>
        /// Updates each model by KeyWorduuid, setting only the columns whose IsEnabled flag is on,
        /// all inside one transaction. A null or empty list returns at once with no callback. After
        /// the commit, the group counters are refreshed for the groups of the updated models.
        /// </summary>
        public void Update(DBKey key, List<MKeyWord> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            // A null or empty list returns before logging, opening a transaction or refreshing
            // counters.
            if (list == null || list.Count < 1)
            {
                return;
            }
            MyLog.DalSqlite.Print.Debug("Begin Update KeyWord");

            // As in Insert, one result object is reused for every report made during the call.
            UpdateAsyncCallbackEvnetResult asyncCallbackResult = new UpdateAsyncCallbackEvnetResult();
            asyncCallbackResult.State = MyAsyncCallbackModel.StateType.Active;
            asyncCallbackResult.Totality = list.Count;

            // The transaction is not in a using block. It ends only through Commit or Rollback on
            // the paths below.
            SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction transaction = connection.BeginTransaction();
            try
            {
                List<String> groupuuids = new List<string>();

                // Names come from EKeyWord as in Insert. Each is used as the column name, as the
                // placeholder after "@", and as the ParameterName, so all three stay matched.
                string KeyWorduuid = EKeyWord.KeyWorduuid.ToString();
                string Planuuid = EKeyWord.Planuuid.ToString();
                string Groupuuid = EKeyWord.Groupuuid.ToString();
                string CpcPlanId = EKeyWord.CpcPlanId.ToString();
                string GroupID = EKeyWord.GroupID.ToString();
                string CpcId = EKeyWord.CpcId.ToString();
                string IsNew = EKeyWord.IsNew.ToString();
                string LocalState = EKeyWord.LocalState.ToString();
                string Tag = EKeyWord.Tag.ToString();
                string RepeatTag = EKeyWord.RepeatTag.ToString();
                string PriceTag = EKeyWord.PriceTag.ToString();
                string VisitUrlTag = EKeyWord.VisitUrlTag.ToString();
                string MobileVisitUrlTag = EKeyWord.MobileVisitUrlTag.ToString();
                string MatchTypeTag = EKeyWord.MatchTypeTag.ToString();
                string PauseTag = EKeyWord.PauseTag.ToString();
                string IsGroupPriceTag = EKeyWord.IsGroupPriceTag.ToString();
                string Cpc = EKeyWord.Cpc.ToString();
                string Price = EKeyWord.Price.ToString();
                string VisitUrl = EKeyWord.VisitUrl.ToString();
                string MobileVisitUrl = EKeyWord.MobileVisitUrl.ToString();
                string MatchType = EKeyWord.MatchType.ToString();
                string Pause = EKeyWord.Pause.ToString();
                string Status = EKeyWord.Status.ToString();
                string IsGroupPrice = EKeyWord.IsGroupPrice.ToString();
                string IsShow = EKeyWord.IsShow.ToString();
                string CpcQuality = EKeyWord.CpcQuality.ToString();
                string CpcMobileQuality = EKeyWord.CpcMobileQuality.ToString();
                string CreateTime = EKeyWord.CreateTime.ToString();
                string UpdateTime = EKeyWord.UpdateTime.ToString();
                string RCost = EKeyWord.RCost.ToString();
                string RCpc = EKeyWord.RCpc.ToString();
                string RClick = EKeyWord.RClick.ToString();
                string RImpression = EKeyWord.RImpression.ToString();
                string RCtr = EKeyWord.RCtr.ToString();
                string TagBackup = EKeyWord.TagBackup.ToString();
                string PriceBackup = EKeyWord.PriceBackup.ToString();
                string VisitUrlBackup = EKeyWord.VisitUrlBackup.ToString();
                string MobileVisitUrlBackup = EKeyWord.MobileVisitUrlBackup.ToString();
                string MatchTypeBackup = EKeyWord.MatchTypeBackup.ToString();
                string PauseBackup = EKeyWord.PauseBackup.ToString();
                string IsGroupPriceBackup = EKeyWord.IsGroupPriceBackup.ToString();
                string NotShowReason = EKeyWord.NotShowReason.ToString();
                string AuditFailedReason = EKeyWord.AuditFailedReason.ToString();

                // Each model gets its own statement and parameter list, because each one can
                // enable a different set of columns.
                foreach (MKeyWord model in list)
                {
                    StringBuilder sb = new StringBuilder(2048);
                    List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                    sb.Append("UPDATE [KeyWord] SET ");
                    // The uuid parameter is always added because the WHERE clause built below
                    // needs it, even though the SET list never assigns the uuid.
                    parameters.Add(new SQLiteParameter { ParameterName = KeyWorduuid, Value = model.KeyWorduuid });

                    // Each IsEnabled_ flag decides whether its column joins the SET list. Example:
                    // with only IsEnabled_Price and IsEnabled_Pause on, the text becomes UPDATE
                    // [KeyWord] SET Price=@Price,Pause=@Pause WHERE KeyWorduuid=@KeyWorduuid.
                    if (model.IsEnabled_Planuuid)
                    {
                        sb.Append(Planuuid + "=@" + Planuuid + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = Planuuid,
                            Value = model.Planuuid
                        });
                    }
                    // Setting Groupuuid moves the keyword to another group. The group collected
                    // for the counter refresh is the one held in model.Groupuuid.
                    if (model.IsEnabled_Groupuuid)
                    {
                        sb.Append(Groupuuid + "=@" + Groupuuid + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = Groupuuid,
                            Value = model.Groupuuid
                        });
                    }
                    if (model.IsEnabled_CpcPlanId)
                    {
                        sb.Append(CpcPlanId + "=@" + CpcPlanId + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = CpcPlanId,
                            Value = model.CpcPlanId
                        });
                    }
                    if (model.IsEnabled_GroupID)
                    {
                        sb.Append(GroupID + "=@" + GroupID + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = GroupID,
                            Value = model.GroupID
                        });
                    }
                    if (model.IsEnabled_CpcId)
                    {
                        sb.Append(CpcId + "=@" + CpcId + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = CpcId,
                            Value = model.CpcId
                        });
                    }
                    // IsNew is taken from the model here, unlike Insert, which derives it from Tag
                    // and CpcId.
                    if (model.IsEnabled_IsNew)
                    {
                        sb.Append(IsNew + "=@" + IsNew + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = IsNew,
                            Value = model.IsNew
                        });
                    }
                    // Enum columns are bound as their int values, as in Insert.
                    if (model.IsEnabled_LocalState)
                    {
                        sb.Append(LocalState + "=@" + LocalState + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = LocalState,
                            Value = (int)model.LocalState
                        });
                    }
                    if (model.IsEnabled_Tag)
                    {
                        sb.Append(Tag + "=@" + Tag + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = Tag,
                            Value = (int)model.Tag
                        });
                    }
                    if (model.IsEnabled_RepeatTag)
                    {
                        sb.Append(RepeatTag + "=@" + RepeatTag + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = RepeatTag,
                            Value = model.RepeatTag
                        });
                    }
                    if (model.IsEnabled_PriceTag)
                    {
                        sb.Append(PriceTag + "=@" + PriceTag + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = PriceTag,
                            Value = (int)model.PriceTag
                        });
                    }
                    if (model.IsEnabled_VisitUrlTag)
                    {
                        sb.Append(VisitUrlTag + "=@" + VisitUrlTag + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = VisitUrlTag,
                            Value = (int)model.VisitUrlTag
                        });
                    }
                    if (model.IsEnabled_MobileVisitUrlTag)
                    {
                        sb.Append(MobileVisitUrlTag + "=@" + MobileVisitUrlTag + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = MobileVisitUrlTag,
                            Value = (int)model.MobileVisitUrlTag
                        });
                    }
                    if (model.IsEnabled_MatchTypeTag)
                    {
                        sb.Append(MatchTypeTag + "=@" + MatchTypeTag + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = MatchTypeTag,
                            Value = (int)model.MatchTypeTag
                        });
                    }
                    if (model.IsEnabled_PauseTag)
                    {
                        sb.Append(PauseTag + "=@" + PauseTag + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = PauseTag,
                            Value = (int)model.PauseTag
                        });
                    }
                    if (model.IsEnabled_IsGroupPriceTag)
                    {
                        sb.Append(IsGroupPriceTag + "=@" + IsGroupPriceTag + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = IsGroupPriceTag,
                            Value = (int)model.IsGroupPriceTag
                        });
                    }
                    if (model.IsEnabled_Cpc)
                    {
                        sb.Append(Cpc + "=@" + Cpc + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = Cpc,
                            Value = model.Cpc
                        });
                    }
                    if (model.IsEnabled_Price)
                    {
                        sb.Append(Price + "=@" + Price + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = Price,
                            Value = model.Price
                        });
                    }
                    if (model.IsEnabled_VisitUrl)
                    {
                        sb.Append(VisitUrl + "=@" + VisitUrl + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = VisitUrl,
                            Value = model.VisitUrl
                        });
                    }
                    if (model.IsEnabled_MobileVisitUrl)
                    {
                        sb.Append(MobileVisitUrl + "=@" + MobileVisitUrl + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = MobileVisitUrl,
                            Value = model.MobileVisitUrl
                        });
                    }
                    if (model.IsEnabled_MatchType)
                    {
                        sb.Append(MatchType + "=@" + MatchType + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = MatchType,
                            Value = (int)model.MatchType
                        });
                    }
                    if (model.IsEnabled_Pause)
                    {
                        sb.Append(Pause + "=@" + Pause + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = Pause,
                            Value = model.Pause
                        });
                    }
                    if (model.IsEnabled_Status)
                    {
                        sb.Append(Status + "=@" + Status + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = Status,
                            Value = (int)model.Status
                        });
                    }
                    if (model.IsEnabled_IsGroupPrice)
                    {
                        sb.Append(IsGroupPrice + "=@" + IsGroupPrice + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = IsGroupPrice,
                            Value = model.IsGroupPrice
                        });
                    }
                    if (model.IsEnabled_IsShow)
                    {
                        sb.Append(IsShow + "=@" + IsShow + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = IsShow,
                            Value = model.IsShow
                        });
                    }
                    if (model.IsEnabled_CpcQuality)
                    {
                        sb.Append(CpcQuality + "=@" + CpcQuality + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = CpcQuality,
                            Value = model.CpcQuality
                        });
                    }
                    if (model.IsEnabled_CpcMobileQuality)
                    {
                        sb.Append(CpcMobileQuality + "=@" + CpcMobileQuality + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = CpcMobileQuality,
                            Value = model.CpcMobileQuality
                        });
                    }
                    if (model.IsEnabled_CreateTime)
                    {
                        sb.Append(CreateTime + "=@" + CreateTime + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = CreateTime,
                            Value = model.CreateTime
                        });
                    }
                    if (model.IsEnabled_UpdateTime)
                    {
                        sb.Append(UpdateTime + "=@" + UpdateTime + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = UpdateTime,
                            Value = model.UpdateTime
                        });
                    }
                    if (model.IsEnabled_RCost)
                    {
                        sb.Append(RCost + "=@" + RCost + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = RCost,
                            Value = model.RCost
                        });
                    }
                    if (model.IsEnabled_RCpc)
                    {
                        sb.Append(RCpc + "=@" + RCpc + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = RCpc,
                            Value = model.RCpc
                        });
                    }
                    if (model.IsEnabled_RClick)
                    {
                        sb.Append(RClick + "=@" + RClick + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = RClick,
                            Value = model.RClick
                        });
                    }
                    if (model.IsEnabled_RImpression)
                    {
                        sb.Append(RImpression + "=@" + RImpression + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = RImpression,
                            Value = model.RImpression
                        });
                    }
                    if (model.IsEnabled_RCtr)
                    {
                        sb.Append(RCtr + "=@" + RCtr + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = RCtr,
                            Value = model.RCtr
                        });
                    }
                    if (model.IsEnabled_TagBackup)
                    {
                        sb.Append(TagBackup + "=@" + TagBackup + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = TagBackup,
                            Value = (int)model.TagBackup
                        });
                    }
                    if (model.IsEnabled_PriceBackup)
                    {
                        sb.Append(PriceBackup + "=@" + PriceBackup + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = PriceBackup,
                            Value = model.PriceBackup
                        });
                    }
                    if (model.IsEnabled_VisitUrlBackup)
                    {
                        sb.Append(VisitUrlBackup + "=@" + VisitUrlBackup + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = VisitUrlBackup,
                            Value = model.VisitUrlBackup
                        });
                    }
                    if (model.IsEnabled_MobileVisitUrlBackup)
                    {
                        sb.Append(MobileVisitUrlBackup + "=@" + MobileVisitUrlBackup + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = MobileVisitUrlBackup,
                            Value = model.MobileVisitUrlBackup
                        });
                    }
                    if (model.IsEnabled_MatchTypeBackup)
                    {
                        sb.Append(MatchTypeBackup + "=@" + MatchTypeBackup + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = MatchTypeBackup,
                            Value = (int)model.MatchTypeBackup
                        });
                    }
                    if (model.IsEnabled_PauseBackup)
                    {
                        sb.Append(PauseBackup + "=@" + PauseBackup + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = PauseBackup,
                            Value = model.PauseBackup
                        });
                    }
                    if (model.IsEnabled_IsGroupPriceBackup)
                    {
                        sb.Append(IsGroupPriceBackup + "=@" + IsGroupPriceBackup + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = IsGroupPriceBackup,
                            Value = model.IsGroupPriceBackup
                        });
                    }
                    if (model.IsEnable_NotShowReason)
                    {
                        sb.Append(NotShowReason + "=@" + NotShowReason + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = NotShowReason,
                            Value = model.NotShowReason
                        });
                    }
                    if (model.IsEnable_AuditFailedReason)
                    {
                        sb.Append(AuditFailedReason + "=@" + AuditFailedReason + ",");
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = AuditFailedReason,
                            Value = model.AuditFailedReason
                        });
                    }
                    // Every SET item is written with a trailing comma, so the last one is trimmed
                    // before WHERE is appended.
                    if (sb.ToString().EndsWith(","))
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                    // The WHERE matches on the uuid parameter added first. A uuid that matches no
                    // row updates nothing and raises no error, so such a model still counts as
                    // done.
                    sb.Append(" WHERE " + EKeyWord.KeyWorduuid.ToString() + "=@" + EKeyWord.KeyWorduuid.ToString());
                    // The uuid parameter is always present, so a count above one means at least
                    // one SET item exists. With no flags on, the text would read UPDATE [KeyWord]
                    // SET  WHERE KeyWorduuid=@KeyWorduuid, which is not valid SQL, so the
                    // statement is skipped.
                    if (parameters.Count > 1)
                    {
                        // Each statement is built as text and run with the parameters collected
                        // for this model. Nothing is prepared or reused between models, unlike in
                        // Insert.
                        ManagerSqlite.ExecuteNonQuery(key, sb.ToString(), parameters.ToArray());
                    }
                    // Progress counts every model, including those skipped for having no enabled
                    // column.
                    if (UpdateAsyncCallbackEvnet != null)
                    {
                        asyncCallbackResult.CurrentNumber += 1;
                        // Update progress is reported every 1000 rows, unlike Insert, which
                        // reports every 5000.
                        if (asyncCallbackResult.CurrentNumber % 1000 == 0)
                        {
                            UpdateAsyncCallbackEvnet(new MyAsyncResult(asyncCallbackResult));
                        }
                    }
                    // The model's Groupuuid is collected even when its statement was skipped or
                    // its Groupuuid column was not updated.
                    if (!groupuuids.Contains(model.Groupuuid))
                    {
                        groupuuids.Add(model.Groupuuid);
                    }
                }

                MyLog.DalSqlite.Print.Debug("Commit Update KeyWord");
                transaction.Commit();
                MyLog.DalSqlite.Print.Debug("End Update KeyWord");

                // The refresh runs after the commit, so it counts the updated rows.
                if (groupuuids != null && groupuuids.Count > 0)
                {
                    DOther.updateLocalStateCount(key, groupuuids);
                    DOther.updateTagCount(key, groupuuids);
                }

                asyncCallbackResult.State = MyAsyncCallbackModel.StateType.Succeed;
                // On success, progress is forced to the total, as in Insert.
                asyncCallbackResult.CurrentNumber = asyncCallbackResult.Totality;
                if (UpdateAsyncCallbackEvnet != null)
                {
                    UpdateAsyncCallbackEvnet(new MyAsyncResult(asyncCallbackResult));
                }
            }
            catch (Exception ex)
            {
                // The cause is logged before the rollback runs.
                MyLog.DalSqlite.Print.Error("Rollback Update KeyWord", ex);
                // A failure rolls back every row already updated in this call and reports Failure
                // instead of throwing.
                transaction.Rollback();

                // When a callback was given, CurrentNumber keeps the count reached before the
                // failing model.
                asyncCallbackResult.State = MyAsyncCallbackModel.StateType.Failure;
                if (UpdateAsyncCallbackEvnet != null)
                {
                    UpdateAsyncCallbackEvnet(new MyAsyncResult(asyncCallbackResult));
                }
            }
            finally
            {
                // Clearing the parameter affects only this method's local reference.
                list = null;
            }
        }
        #endregion
        #region <<删除KeyWord>>
        /// <summary>
        /// Deletes the rows matched by wheres in one transaction, then refreshes the counters of
        /// the groups that held them. With null wheres the group lookup is skipped, so no counters
        /// are refreshed.
        /// </summary>
        public void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Unlike Insert and Update, Delete has no early return. It always opens a transaction
            // and runs the statement.
            MyLog.DalSqlite.Print.Debug("Begin Delete KeyWord");

            DeleteAsyncCallbackEvnetResult asyncCallbackResult = new DeleteAsyncCallbackEvnetResult();
            asyncCallbackResult.State = MyAsyncCallbackModel.StateType.Active;


            SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);
            // The transaction is begun before the SQL is built, and it ends only through the
            // Commit or Rollback below.
            DbTransaction transaction = connection.BeginTransaction();

            // sb and parameters are declared outside the try so that the catch block can log the
            // statement that failed.
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            try
            {
                sb.Append("DELETE FROM [KeyWord] ");
                // The where text and its parameters are added to the DELETE. The same wheres are
                // reused below for the group lookup, which builds its own parameter list.
                MyTools.GetWhere(wheres, ref sb, ref parameters);

                List<String> groupuuids = new List<string>();
                if (wheres != null)
                {
                    // Groups must be read before the delete, because the rows that name them are
                    // gone afterwards. The lookup returns null on error, which the null check
                    // below allows for.
                    groupuuids = GetDistinctGroupUuids(key, wheres);
                }
                ManagerSqlite.ExecuteNonQuery(key, sb.ToString(), parameters.ToArray());
                MyLog.DalSqlite.Print.Debug("Commit Delete KeyWord");
                transaction.Commit();
                MyLog.DalSqlite.Print.Debug("End Delete KeyWord");

                asyncCallbackResult.State = MyAsyncCallbackModel.StateType.Succeed;
                // Totality is never set for a delete, so the completed count equals whatever
                // default Totality holds.
                asyncCallbackResult.CurrentNumber = asyncCallbackResult.Totality;
                // The null check covers GetDistinctGroupUuids returning null after an error. In
                // that case the rows are still deleted, but no counters are refreshed.
                if (groupuuids != null && groupuuids.Count > 0)
                {
                    DOther.updateLocalStateCount(key, groupuuids);
                    DOther.updateTagCount(key, groupuuids);
                }
                if (DeleteAsyncCallbackEvnet != null)
                {
                    // The callback runs after the refresh, so the caller is told Succeed only once
                    // the counters match the remaining rows.
                    DeleteAsyncCallbackEvnet(new MyAsyncResult(asyncCallbackResult));
                }

            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("Rollback Delete KeyWord " + sb.ToString(), ex);
                // The failing SQL is logged together with the error to help trace the where clause
                // that was built.
                transaction.Rollback();

                // On failure the report carries Failure, and no exception reaches the caller.
                asyncCallbackResult.State = MyAsyncCallbackModel.StateType.Failure;
                if (DeleteAsyncCallbackEvnet != null)
                {
                    DeleteAsyncCallbackEvnet(new MyAsyncResult(asyncCallbackResult));
                }
            }
            finally
            {
                // Nulling these locals and the wheres parameter affects only this method. The
                // caller's list is unchanged.
                sb = null;
                parameters = null;
                wheres = null;
            }
        }
        #endregion
        #region <<获取KeyWord列的值>>
        /// <summary>
        /// Returns the first column of the first row matched by wheres. Errors are logged and give
        /// null, so a caller cannot tell a failure from a query that returned no row. The sorts,
        /// group and limit arguments are not added to the SQL.
        /// </summary>
        public object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            MyLog.DalSqlite.Print.Debug("Begin ExecuteScalar KeyWord");
            // sb and parameters are declared before the try so that the catch can log the text
            // built so far.
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            try
            {
                // column is inserted as raw text, so the caller must pass a valid column name or
                // expression.
                sb.Append("SELECT " + column + " FROM [KeyWord]");
                // GetWhere adds both the condition text and its parameter values.
                MyTools.GetWhere(wheres, ref sb, ref parameters);
                // The group, sort and limit text follow the where clause in that order, as in
                // GetTable. A sort plus a limit of one therefore decides which row's value comes
                // back.
                sb.Append(MyTools.GroupToString(group));
                sb.Append(MyTools.SortToString(sorts));
                sb.Append(MyTools.LimitToString(limit));

                // The first column of the first result row is returned as an object, and the
                // caller converts it.
                return ManagerSqlite.ExecuteScalar(key, sb.ToString(), parameters.ToArray());
            }
            catch (Exception ex)
            {
                // Logging the built SQL along with the exception shows exactly what was sent.
                MyLog.DalSqlite.Print.Error("ExecuteScalar KeyWord " + sb.ToString(), ex);
                return null;
            }
            finally
            {
                // The finally block runs on both the return path and the error path, after the
                // return value has been evaluated, so the end log line is written either way.
                sb = null;
                parameters = null;
                wheres = null;
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar KeyWord");
            }
        }

        /// <summary>
        /// 获取KeyWord列的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public object ExecuteScalarCustom(DBKey key, string queryString)
        {
            try
            {
                // Runs the caller's text as is, with no parameters.
                return ManagerSqlite.ExecuteScalar(key, queryString, null);
            }
            catch (Exception ex)
            {
                // A failure is logged with the query text and reported as null, the same way as in
                // ExecuteScalar.
                MyLog.DalSqlite.Print.Error("ExecuteScalar KeyWord " + queryString, ex);
                return null;
            }
        }
        #endregion
        #region <<执行SQL>>
        /// <summary>
        /// Runs the given SQL inside a transaction. Any error is logged and swallowed, so the
        /// caller gets no sign of failure.
        /// </summary>
        public void ExecuteNonQuery(DBKey key, string sqlString)
        {
            MyLog.DalSqlite.Print.Debug("Begin ExecuteNonQuery KeyWord");

            try
            {
                // The connection sits inside a using block, so it is disposed when the block
                // exits, whether the statement succeeded or threw.
                using (SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key))
                {
                    // If the statement throws, Commit is never reached, and the transaction is
                    // disposed uncommitted, which rolls the change back.
                    using (DbTransaction transaction = connection.BeginTransaction())
                    {
                        // No parameters are passed, so every value must be written into sqlString
                        // itself.
                        ManagerSqlite.ExecuteNonQuery(key, sqlString, null);
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the SQL text and not rethrown, so the method
                // returns normally either way.
                MyLog.DalSqlite.Print.Error("ExecuteNonQuery KeyWord " + sqlString, ex);

            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End ExecuteNonQuery KeyWord");
            }
        }
        /// <summary>
        /// 根据column 来统计
        /// </summary>
        /// <param name="key"></param>
        /// <param name="column"></param>
        /// <param name="wheres"></param>
        /// <returns></returns>
        public Dictionary<string, int> GetCountGroupByColumn(DBKey key, EKeyWord column,List<SqlWhere> wheres)
        {
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            sb.Append("SELECT ");
            // The column name comes from the EKeyWord member name. It appears three times: in the
            // SELECT, inside COUNT and in GROUP BY.
            sb.Append(column.ToString());
            // COUNT(column) counts only non-NULL values, so the group formed by NULL values gets a
            // Number of 0.
            sb.Append(",COUNT("+ column.ToString()+") AS Number");
            
            sb.Append(" FROM [KeyWord] ");

            MyTools.GetWhere(wheres, ref sb, ref parameters);
            // GROUP BY is appended after the where text, so each distinct value among the matched
            // rows forms one group. Example: Tag values 1, 1, 2 give the rows (1, 2) and (2, 1).
            sb.Append("GROUP BY "+ column.ToString());
            BindingList<MGroup> models = new BindingList<MGroup>();
            Dictionary<string, int> results = new Dictionary<string,int>();
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), parameters.ToArray()))
            {
                while (reader.Read())
                {
                    // Keys are the text form of each value, so a NULL group becomes the key ""
                    // with a count of 0. Convert.ToInt32 narrows the count, which SQLite returns
                    // as a 64-bit integer.
                    results.Add(reader[column.ToString()].ToString(), Convert.ToInt32(reader["Number"]));
                }
            }
            // With no matching rows, the dictionary comes back empty.
            return results;
        }
        /// <summary>
        /// Counts the matched keywords per Groupuuid of each model. Only KeyWorduuid and the given
        /// column, plus Groupuuid, are loaded, and the count is keyed by the model's Groupuuid.
        /// </summary>
        public Dictionary<string, int> GetCountGroupByColumn2(DBKey key, EKeyWord column, List<SqlWhere> wheres)
        {

            Dictionary<string, int> rst = new Dictionary<string, int>();
            // GetList loads only the uuid, Groupuuid and the given column, with no sort, group or
            // limit. The column is only added to the SELECT, and its value plays no part in the
            // count.
            List<MKeyWord> mKeyWordTmps = GetList(key, wheres, null, null, null, EKeyWord.KeyWorduuid, EKeyWord.Groupuuid, column);
            foreach (MKeyWord mGroupTmp in mKeyWordTmps)
            {
                // Example: three rows in the groups g1, g1 and g2 give g1 = 2 and g2 = 1.
                if (rst.ContainsKey(mGroupTmp.Groupuuid))
                {
                    Dictionary<string, int> dictTmp = rst;
                    dictTmp[mGroupTmp.Groupuuid] = dictTmp[mGroupTmp.Groupuuid] + 1;
                }
                else
                {
                    rst.Add(mGroupTmp.Groupuuid,1);
                }
            }
            // Unlike GetCountGroupByColumn, the keys here are group uuids, not values of the
            // column.
            return rst;
        }

        /// <summary>
        /// Maps every keyword column from a caller-written query. The query must return each column
        /// read here, or the reader fails on the missing name.
        /// </summary>
        public List<MKeyWord> GetCustomQuery(DBKey key, string sqlstring)
        {
            List<MKeyWord> list = new List<MKeyWord>();

            // The caller's SQL runs as is, with no parameters.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sqlstring, null))
            {
                while (reader.Read())
                {
                    MKeyWord model = new MKeyWord();

                    // Every property is set from its column with no selection flags, using the
                    // same conversions as GetList. For example, SELECT * FROM [KeyWord] followed
                    // by any where clause supplies every column read here.
                    model.KeyWorduuid = reader[EKeyWord.KeyWorduuid.ToString()].ToString();
                    model.Planuuid = MyConvert.ToString(reader[EKeyWord.Planuuid.ToString()]);
                    model.Groupuuid = MyConvert.ToString(reader[EKeyWord.Groupuuid.ToString()]);
                    model.CpcPlanId = MyConvert.ToLong(reader[EKeyWord.CpcPlanId.ToString()]);
                    model.GroupID = MyConvert.ToLong(reader[EKeyWord.GroupID.ToString()]);
                    model.CpcId = MyConvert.ToLong(reader[EKeyWord.CpcId.ToString()]);
                    model.IsNew = MyConvert.ToShort(reader[EKeyWord.IsNew.ToString()]);
                    model.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToShort(reader[EKeyWord.LocalState.ToString()]);
                    model.Tag = (MelrorixEnum.OnlineType)MyConvert.ToShort(reader[EKeyWord.Tag.ToString()]);
                    model.RepeatTag = MyConvert.ToInt(reader[EKeyWord.RepeatTag.ToString()]);
                    model.PriceTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.PriceTag.ToString()]);
                    model.VisitUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.VisitUrlTag.ToString()]);
                    model.MobileVisitUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.MobileVisitUrlTag.ToString()]);
                    model.MatchTypeTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.MatchTypeTag.ToString()]);
                    model.PauseTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.PauseTag.ToString()]);
                    model.IsGroupPriceTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader[EKeyWord.IsGroupPriceTag.ToString()]);
                    model.Cpc = MyConvert.ToString(reader[EKeyWord.Cpc.ToString()]);
                    model.Price = MyConvert.ToDouble(reader[EKeyWord.Price.ToString()]);
                    model.VisitUrl = MyConvert.ToString(reader[EKeyWord.VisitUrl.ToString()]);
                    model.MobileVisitUrl = MyConvert.ToString(reader[EKeyWord.MobileVisitUrl.ToString()]);
                    model.MatchType = (MelrorixEnum.MatchType)MyConvert.ToInt(reader[EKeyWord.MatchType.ToString()]);
                    model.Pause = MyConvert.ToBool(reader[EKeyWord.Pause.ToString()]);
                    model.Status = (MelrorixEnum.StatusAll)MyConvert.ToShort(reader[EKeyWord.Status.ToString()]);
                    model.IsGroupPrice = MyConvert.ToBool(reader[EKeyWord.IsGroupPrice.ToString()]);
                    model.IsShow = MyConvert.ToLong(reader[EKeyWord.IsShow.ToString()]);
                    model.CpcQuality = MyConvert.ToLong(reader[EKeyWord.CpcQuality.ToString()]);
                    model.CpcMobileQuality = MyConvert.ToLong(reader[EKeyWord.CpcMobileQuality.ToString()]);
                    model.CreateTime = MyConvert.ToDateTime(reader[EKeyWord.CreateTime.ToString()]);
                    model.UpdateTime = MyConvert.ToDateTime(reader[EKeyWord.UpdateTime.ToString()]);
                    model.RCost = MyConvert.ToDouble(reader[EKeyWord.RCost.ToString()]);
                    model.RCpc = MyConvert.ToDouble(reader[EKeyWord.RCpc.ToString()]);
                    model.RClick = MyConvert.ToLong(reader[EKeyWord.RClick.ToString()]);
                    model.RImpression = MyConvert.ToLong(reader[EKeyWord.RImpression.ToString()]);
                    model.RCtr = MyConvert.ToLong(reader[EKeyWord.RCtr.ToString()]);
                    model.TagBackup = (MelrorixEnum.OnlineType)MyConvert.ToLong(reader[EKeyWord.TagBackup.ToString()]);
                    model.PriceBackup = MyConvert.ToDouble(reader[EKeyWord.PriceBackup.ToString()]);
                    model.VisitUrlBackup = MyConvert.ToString(reader[EKeyWord.VisitUrlBackup.ToString()]);
                    model.MobileVisitUrlBackup = MyConvert.ToString(reader[EKeyWord.MobileVisitUrlBackup.ToString()]);
                    model.MatchTypeBackup = (MelrorixEnum.MatchType)MyConvert.ToLong(reader[EKeyWord.MatchTypeBackup.ToString()]);
                    model.PauseBackup = MyConvert.ToBool(reader[EKeyWord.PauseBackup.ToString()]);
                    model.IsGroupPriceBackup = MyConvert.ToBool(reader[EKeyWord.IsGroupPriceBackup.ToString()]);

                    list.Add(model);
                }
            }
            // With no rows, the list comes back empty.
            return list;
        }
        #endregion
        /// <summary>
        /// Appends the where clause built from wheres to startSql and runs it in one transaction.
        /// Any error is logged and swallowed.
        /// </summary>
        public void ExecuteNonQuery(DBKey key, string startSql, List<SqlWhere> wheres)
        {
            MyLog.DalSqlite.Print.Debug("Begin ExecuteNonQuery KeyWord");

            try
            {
                // The connection is disposed at the end of this using block, as in the other
                // ExecuteNonQuery overload.
                using (SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key))
                {
                    using (DbTransaction transaction = connection.BeginTransaction())
                    {
                        // startSql seeds the builder, and GetWhere appends the where text and
                        // parameters to it. For example, startSql "DELETE FROM [KeyWord] " with
                        // the same wheres yields the statement that Delete builds, but without the
                        // group counter refresh.
                        StringBuilder sb = new StringBuilder(startSql);
                        List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                        MyTools.GetWhere(wheres, ref sb, ref parameters);
                        // The parameter array built by GetWhere goes with the text, so the values
                        // in wheres are bound rather than pasted into the SQL.
                        ManagerSqlite.ExecuteNonQuery(key, sb.ToString(), parameters.ToArray());
                        // Commit is reached only if the statement succeeds. Otherwise the
                        // transaction is disposed uncommitted and rolled back.
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only startSql is logged, not the full statement with its where clause.
                MyLog.DalSqlite.Print.Error("ExecuteNonQuery KeyWord " + startSql, ex);

            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End ExecuteNonQuery KeyWord");
            }
        }

        /// <summary>
        /// Resets the local state of keywords from their repeat marks, limited to the given groups.
        /// Keywords whose repeat mark appears at most once among those groups get
        /// ErrorCode.Succeed. Keywords whose repeat mark appears more than once get
        /// ErrorCode.KeywordCpcRepeat. Nothing runs when columns is null, when groupuuids is
        /// null, or when both mark arrays are null or empty.
        /// </summary>
        public void DataValidation(DBKey key, string[] groupuuids, string[] aRepTags, string[] bRepTags, params EValidationcolumn[] columns)
        {
            // A null columns array returns at once. An empty array builds no text and returns at
            // the length check below.
            if (columns == null)
            {
                return;
            }

            // Statements are collected into one batch, so they run in a single call under one
            // transaction.
            StringBuilder sb = new StringBuilder(512);
            // Values other than Cpc and RepeatTag have no case and add nothing. Because both share
            // one case, listing both appends the same statements twice, and they run one after the
            // other with the same final result.
            foreach(EValidationcolumn column in columns){
                switch (column)
                {
                    case EValidationcolumn.Cpc:
                    case EValidationcolumn.RepeatTag:
                        // Without groupuuids no statement is built, so a null array turns off the
                        // whole check.
                        if (groupuuids != null)
                        {
                            if (aRepTags != null && aRepTags.Length > 0)
                            {
                                // A mark in aRepTags is set to Succeed only if it occurs on at
                                // most one row in the listed groups. For example, mark 7 on one
                                // row gets Succeed, while mark 8 on two rows is left untouched by
                                // this statement.
                                sb.Append("update Keyword set localstate=" + (int)MelrorixEnum.ErrorCode.Succeed + " where repeattag in (" + JoinNumbers(aRepTags) + ") and groupuuid in (" + JoinQuoted(groupuuids) + ") and repeattag in (select repeattag from (select repeattag,count(1) as num from Keyword where repeattag in (" + JoinNumbers(aRepTags) + ") and groupuuid in (" + JoinQuoted(groupuuids) + ") group by repeattag) as t where t.num<=1);");
                            }
                            // aRepTags and bRepTags are handled separately, so either may be null
                            // or empty while the other still produces its statement.
                            if (bRepTags != null && bRepTags.Length > 0)
                            {
                                // This is the mirror of the statement above. A mark in bRepTags is
                                // flagged only when it occurs on more than one row in the listed
                                // groups. Both statements end with a semicolon so they can run as
                                // one batch.
                                sb.Append("update Keyword set localstate=" + (int)MelrorixEnum.ErrorCode.KeywordCpcRepeat + " where repeattag in (" + JoinNumbers(bRepTags) + ") and groupuuid in (" + JoinQuoted(groupuuids) + ") and repeattag in (select repeattag from (select repeattag,count(1) as num from Keyword where repeattag in (" + JoinNumbers(bRepTags) + ") and groupuuid in (" + JoinQuoted(groupuuids) + ") group by repeattag) as t where t.num>1);");
                            }
                        }
                        break;
                }
            }

            // If no statement was built, the method returns before opening a transaction.
            if (sb.Length == 0)
            {
                return;
            }

            // The connection for this key is taken only once there is something to run.
            SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction transaction = connection.BeginTransaction();
            try
            {
                // The whole batch is passed in one call with no parameters. Its values were
                // already written into the text through JoinNumbers and JoinQuoted.
                ManagerSqlite.ExecuteNonQuery(key, sb.ToString(), null);
                transaction.Commit();
            }
            catch(Exception ex)
            {
                MyLog.DalSqlite.Print.Error("DataValidation KeyWord " + sb.ToString(), ex);
                // A failure is logged with the batch text and rolled back. Nothing is thrown, so
                // the caller cannot tell that local states were left unchanged.
                transaction.Rollback();
            }
        }

        /// <summary>
        /// Wraps each value in single quotes and doubles any inner quote, so that a'b becomes
        /// 'a''b'. A null value becomes an empty quoted string. Example: ["g1", "a'b"] gives
        /// 'g1','a''b'.
        /// </summary>
        private static string JoinQuoted(string[] values)
        {
            // An empty array gives an empty string, so the clause reads groupuuid in (), which
            // SQLite accepts and which matches no row. A null array would throw from Select, which
            // is why DataValidation checks groupuuids first.
            return string.Join(",", values.Select(value => "'" + (value ?? string.Empty).Replace("'", "''") + "'"));
        }

        /// <summary>
        /// Keeps only the values that parse as a long and writes them back in canonical form.
        /// Values that do not parse are dropped silently. Example: ["12", "x", "007"] gives 12,7.
        /// </summary>
        private static string JoinNumbers(string[] values)
        {
            // Holds only the values that parsed, in their input order.
            List<string> numbers = new List<string>();
            foreach (string value in values)
            {
                long number;
                // long.TryParse uses the current culture with integer style, so surrounding spaces
                // and a leading sign are accepted. " 5 " gives 5 and "+5" gives 5, while "1.5" is
                // dropped.
                if (long.TryParse(value, out number))
                {
                    // Writing the parsed number back, rather than the input, means only digits and
                    // an optional minus sign reach the SQL text.
                    numbers.Add(number.ToString());
                }
            }
            // If no value parses, the result is empty and the clause becomes repeattag in (),
            // which matches no row.
            return string.Join(",", numbers);
        }

        /// <summary>
        /// Returns the uuid of every keyword whose Cpc value occurs more than once within the same
        /// plan. When matching is Equal, MatchType must also be equal, so two rows with the
        /// same Cpc in one plan but with different match types are not reported.
        /// </summary>
        public List<string> GetPlanRepeateKeywords(DBKey key, MelrorixEnum.SearchMatching matching)
        {
            List<String> list = new List<string>();
            // These four fragments are spliced in only when matching is Equal. In any other mode
            // the query groups by Cpc and plan alone.
            string count = "AND count(MatchType)>1";
            string matchType = "AND k.MatchType = a.MatchType";
            string matchs = ",a.MatchType";
            string matchss = ",MatchType";
            // In Equal mode a.MatchType is selected too, though only KeyWorduuid is read from the
            // result.
            StringBuilder sb = new StringBuilder("SELECT a.KeyWorduuid" + (matching == MelrorixEnum.SearchMatching.Equal ? matchs : string.Empty) + " FROM KeyWord a JOIN ");
            // The subquery k lists each Cpc and plan pair, plus MatchType in Equal mode, that has
            // more than one keyword.
            sb.Append("(SELECT Cpc,Planuuid" + (matching == MelrorixEnum.SearchMatching.Equal ? matchss : string.Empty) + " FROM KeyWord ");

            // count(MatchType) counts only rows where MatchType is not null, so a group only
            // qualifies with at least two such rows.
            sb.Append("GROUP BY Cpc,Planuuid" + (matching == MelrorixEnum.SearchMatching.Equal ? matchss : string.Empty) + " HAVING count(Cpc)>1 " + (matching == MelrorixEnum.SearchMatching.Equal ? count : string.Empty) + ") as k ");
            // Joining back to the full table returns every member of each duplicate set, not just
            // one row per set. For example, three equal rows give three uuids.
            sb.Append("ON k.Cpc = a.Cpc " + (matching == MelrorixEnum.SearchMatching.Equal ? matchType : string.Empty) + " AND k.Planuuid = a.Planuuid");

            // Example: the rows (Cpc x, plan P, MatchType 1), (x, P, 2) and (x, Q, 1). In other
            // modes the pair (x, P) has two rows, so both P uuids are returned. In Equal mode each
            // (x, P, type) group has one row, so none are. Rows with a NULL Cpc or Planuuid are
            // never returned, because = never matches NULL in the join.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key,sb.ToString(), null))
            {
                while (reader.Read())
                {
                    // Each keyword row joins at most one row of k, because k has one row per
                    // grouping key, so no uuid is listed twice.
                    list.Add(MyConvert.ToString(reader["KeyWorduuid"]));
                }
            }

            return list;
        }

        /// <summary>
        /// Same rule as the plan check, but duplicates are sought within each group.
        /// </summary>
        public List<string> GetGroupRepeateKeywords(DBKey key, MelrorixEnum.SearchMatching matching)
        {
            List<String> list = new List<string>();

            // These are the same fragments as in the plan check, used only in Equal mode.
            string count = "AND count(MatchType)>1";
            string matchType = "AND k.MatchType = a.MatchType";
            string matchs = ",a.MatchType";
            string matchss = ",MatchType";

            StringBuilder sb = new StringBuilder("SELECT a.KeyWorduuid" + (matching == MelrorixEnum.SearchMatching.Equal ? matchs : string.Empty) + " FROM KeyWord a JOIN ");
            // The subquery groups by Cpc and Groupuuid, so the same Cpc in two different groups
            // does not count as a repeat here.
            sb.Append("(SELECT Cpc,Groupuuid" + (matching == MelrorixEnum.SearchMatching.Equal ? matchss : string.Empty) + " from KeyWord ");
            sb.Append("GROUP BY Cpc,Groupuuid" + (matching == MelrorixEnum.SearchMatching.Equal ? matchss : string.Empty) + " HAVING count(Cpc)>1 " + (matching == MelrorixEnum.SearchMatching.Equal ? count : string.Empty) + ") as k ");
            // The join matches on Groupuuid instead of Planuuid. A NULL Groupuuid never matches,
            // so such rows are never reported.
            sb.Append("ON k.Cpc = a.Cpc " + (matching == MelrorixEnum.SearchMatching.Equal ? matchType : string.Empty) + " AND k.Groupuuid = a.Groupuuid");

            // Example: Cpc x appearing twice in group g1 and once in g2 gives only the two g1
            // uuids.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), null))
            {
                while (reader.Read())
                {
                    list.Add(MyConvert.ToString(reader["KeyWorduuid"]));
                }
            }

            return list;
        }

        /// <summary>
        /// Same rule over the whole account: only the Cpc value, plus MatchType in PC mode, has to
        /// match, regardless of plan or group.
        /// </summary>
        public List<string> GetAccountRepeateKeywords(DBKey key, MelrorixEnum.SearchMatching matching)
        {
            List<String> list = new List<string>();
            // These are the same Equal-only fragments as in the plan and group checks.
            string count = "AND count(MatchType)>1";
            string matchType = "AND k.MatchType = a.MatchType";
            string matchs = ",a.MatchType";
            string matchss = ",MatchType";
            StringBuilder sb = new StringBuilder("SELECT a.KeyWorduuid" + (matching == MelrorixEnum.SearchMatching.Equal ? matchs : string.Empty) + " FROM KeyWord a JOIN ");
            // The subquery groups by Cpc alone, plus MatchType in Equal mode, so keywords in
            // different plans and groups count together.
            sb.Append("(SELECT Cpc" + (matching == MelrorixEnum.SearchMatching.Equal ? matchss : string.Empty) + " FROM KeyWord ");
            sb.Append("GROUP BY Cpc" + (matching == MelrorixEnum.SearchMatching.Equal ? matchss : string.Empty) + " HAVING count(Cpc)>1 " + (matching == MelrorixEnum.SearchMatching.Equal ? count : string.Empty) + ") as k ");
            // The join has no plan or group condition. Example: Cpc x with one row in plan P and
            // one in plan Q gives both uuids, though neither the plan check nor the group check
            // would report them.
            sb.Append("ON k.Cpc = a.Cpc " + (matching == MelrorixEnum.SearchMatching.Equal ? matchType : string.Empty));

            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), null))
            {
                while (reader.Read())
                {
                    list.Add(MyConvert.ToString(reader["KeyWorduuid"]));
                }
            }

            return list;
        }



        /// <summary>
        /// 查询多个Keyword的Planuuid
        /// </summary>
        /// <param name="aDBKey"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public List<string> GetDistinctPlanUuids(DBKey aDBKey, string sql)
        {
            MyLog.DalSqlite.Print.Debug("Begin GetDistinctPlanUuids Keyword");
            List<String> ids = new List<string>();
            try
            {
                // The parameter list stays empty, so sql must carry all of its values in its own
                // text.
                List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(aDBKey, sql, parameters.ToArray()))
                {
                    while (reader.Read())
                    {
                        // The query must return a column named Planuuid. Rows are added as
                        // returned, so any removal of duplicates has to happen in the query
                        // itself, and a NULL value becomes an empty string.
                        ids.Add(reader[Model.EKeyWord.Planuuid.ToString()].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. The list returned then holds whatever rows were
                // read before the failure.
                MyLog.DalSqlite.Print.Error("GetDistinctPlanUuids Keyword " + sql, ex);
            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End GetDistinctPlanUuids Keyword");
            }
            return ids;
        }
        /// <summary>
        /// 查询关键词对应的组ID
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <returns></returns>
        public List<string> GetDistinctGroupUuids(DBKey key, List<SqlWhere> wheres)
        {
            List<String> ids = new List<string>();

            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder sb = new StringBuilder();
            // DISTINCT gives each group uuid once, with NULL counted as one value.
            sb.Append("select DISTINCT Groupuuid from [KeyWord]");
            // The where clause is built before the try, so only the read is covered by the catch
            // below.
            MyTools.GetWhere(wheres, ref sb, ref parameters);
            try
            {
                using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), parameters.ToArray()))
                {
                    while (reader.Read())
                    {
                        // A NULL group uuid comes back as an empty string through DBNull.ToString.
                        ids.Add(reader["Groupuuid"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("ExecuteScalar KeyWord " + sb.ToString(), ex);
                // On error the method returns null instead of a list. Callers such as Delete test
                // for null before refreshing counters.
                return null;
            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar KeyWord");
            }
            return ids;
        }
        /// <summary>
        /// 查询指定关键词某列的不同值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="keywordUuids"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public HashSet<int> GetDistinctColumnValuesByUuids(DBKey key, List<string> keywordUuids,EKeyWord column)
        {

            // The set keeps each converted int once, however many keywords share it.
            HashSet<int> columnvalues = new HashSet<int>();

            // The connection is looked up for this key and is not disposed here. Only the
            // transaction, command and reader are disposed.
            SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);

            using (DbTransaction transaction = connection.BeginTransaction())
            {
                try
                {
                    using (SQLiteCommand command = new SQLiteCommand())
                    {
                        StringBuilder sb = new StringBuilder();
                        // One placeholder and one parameter are added per uuid. An empty list
                        // gives KeyWorduuid in (), which matches nothing. A null list throws
                        // inside the try and is caught, leaving the set empty.
                        for (int i = 0; i < keywordUuids.Count; i++)
                        {
                            // Placeholders are built in the same order as the parameters they
                            // name. For three uuids the list reads @id0,@id1,@id2.
                            sb.Append("@id" + i + ",");
                            command.Parameters.Add(new SQLiteParameter("@id" + i, keywordUuids[i]));
                        }

                        StringBuilder strbulder = new StringBuilder();
                        // The column name is written into the text from the enum member name,
                        // while the uuids are bound as parameters.
                        strbulder.Append(string.Format("select distinct " + column.ToString() + " from keyword where KeyWorduuid in ({0})",
                            sb.ToString().TrimEnd(',')));

                        command.Connection = connection;
                        command.CommandText = strbulder.ToString();
                        // Prepare compiles the statement with every placeholder in place before it
                        // runs.
                        command.Prepare();
                        using (SQLiteDataReader reader = command.ExecuteReader())
                        {
                        transaction.Commit();
                        while(reader.Read())
                        {
                            // Each value goes through MyConvert.ToInt before it is added, so the
                            // set holds ints whatever type the column stores.
                            columnvalues.Add(MyConvert.ToInt(reader[column.ToString()]));
                        }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged with the column name and swallowed, and the set read so
                    // far is returned.
                    MyLog.DalSqlite.Print.Error(string.Format("GetCustomQuery{0} Keyword ", column.ToString()), ex);
                }
            }

            return columnvalues;
        }

        /// <summary>
        /// 查询自定义查询 只返回KeyWorduuid
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sqlstring"></param>
        /// <returns></returns>
        public List<String> GetCustomQueryString(DBKey key, string sqlstring)
        {
            List<String> list = new List<string>();

            // The query must return a column named KeyWorduuid. When it is missing, GetOrdinal
            // throws before any row is read, and the exception is not caught here.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sqlstring, null))
            {
                // The ordinal is looked up once, before reading, and reused for every row.
                int KeyWorduuidOrdinal = reader.GetOrdinal(EKeyWord.KeyWorduuid.ToString());
                while (reader.Read())
                {
                    // GetString reads the value as text through the cached ordinal, and rows are
                    // added in the order the query returns them.
                    list.Add(reader.GetString(KeyWorduuidOrdinal));
                }
            }
            return list;
        }
    }
}
