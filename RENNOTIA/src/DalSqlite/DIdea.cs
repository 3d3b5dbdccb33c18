/*
 * Reads and writes rows of the SQLite Idea table for the connection chosen by a DBKey, building
 * each statement as text from enum member names plus bound parameters. Queries go through
 * ManagerSqlite and return a DataTable, a List or BindingList of MIdea models filled only for the
 * requested columns, or plain lists of uuids. Insert, Update and Delete take the connection from
 * ManagerConnection, run inside a transaction begun on it, and report their outcome through an
 * optional AsyncCallback instead of throwing. The class keeps no fields, so its methods share no
 * state. The one order that matters is inside each write: the transaction is committed first, and
 * only then are the per-group counts recomputed through DOther.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENNOTIA.Model;
using RENNOTIA.DalSqlite.Common;
using MyTools = RENNOTIA.DalSqlite.Common.MyTools;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using RENNOTIA.Model.Common;
using RENNOTIA.Common;
using RENNOTIA.Log;

namespace RENNOTIA.DalSqlite
{
    /// <summary>
    /// SQLite storage for the Idea table. Column names in the SQL are the names of the EIdea
    /// members, so renaming an enum member changes the column that is read or written. Insert,
    /// Update, Delete and DataValidation each refresh the per-group counts for the groups they
    /// touched.
    /// </summary>
    public class DIdea : RENNOTIA.DalInterface.IIdea
    {
        #region IIdea 成员

        /// <summary>
        /// 获得DataTable类型的数据集
        /// </summary>
        /// <returns>DataTable类型对象</returns>
        public DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EIdea[] columns)
        {
            // The SQL text and its parameter list are built side by side. Every placeholder that a
            // helper writes into sb must have a matching entry in ls when the query finally runs,
            // which is why both are passed on together.
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> ls = new List<SQLiteParameter>();
            sb.Append("SELECT ");
            // A null array and an empty array are treated alike and select every column. Otherwise
            // only the listed members are selected; for example, columns {Title, Status} produce
            // "SELECT Title,Status FROM [Idea] ".
            if (columns == null || columns.Length == 0)
            {
                sb.Append("*");
            }
            else
            {
                foreach (EIdea e in columns)
                {
                    // The enum member name is written unbracketed as the column name, so
                    // EIdea.Title becomes Title. A member listed twice is selected twice.
                    sb.Append(e.ToString() + ",");
                }
                // Each chosen column is followed by a comma; the last one is trimmed so that FROM
                // follows a valid list.
                if (sb.ToString().EndsWith(","))
                {
                    sb.Remove(sb.Length - 1, 1);
                }
            }
            // The spaces on both sides let the where, group, sort and limit fragments be appended
            // directly without a separator of their own.
            sb.Append(" FROM [Idea] ");

            // The where helper adds its values as parameters to ls. The same list is passed to the
            // query, so the clause and its values stay paired.
            MyTools.GetWhere(wheres, ref sb, ref ls);
            // The fragments are appended in SQL grammar order (filter, grouping, ordering, limit).
            // Changing this order would produce a statement SQLite rejects.
            sb.Append(MyTools.GroupToString(group));
            sb.Append(MyTools.SortToString(sorts));
            sb.Append(MyTools.LimitToString(limit));
            // The parameter list is copied to an array here, so anything added to ls after this
            // call would not reach the query.
            return ManagerSqlite.GetTable(key, sb.ToString(), ls.ToArray());
        }

        /// <summary>
        /// 获得DataTable类型的数据集
        /// </summary>
        /// <returns>DataTable类型对象</returns>
        public DataTable GetTableALL(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EKeyWord[] columns)
        {
            // Builds the same kind of query as GetTable, but joins the plan, group and shadow
            // rows, so each result row carries its plan name, group name and shadow values
            // alongside the idea columns.
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> ls = new List<SQLiteParameter>();
            sb.Append("SELECT ");
            if (columns == null || columns.Length == 0)
            {
                // With no columns given, the trailing comma is kept on purpose, because the joined
                // plan, group and shadow columns follow in the same SELECT list.
                sb.Append("[Idea].*,");
            }
            else
            {
                // The chosen columns are qualified with [Idea] and keep their trailing commas,
                // because the plan, group and shadow columns are appended after them.
                foreach (EKeyWord e in columns)
                {
                    // The member names of EKeyWord, not EIdea, are used here as Idea column names,
                    // so only members whose names match real Idea columns produce a valid query.
                    sb.Append("[Idea]." + e.ToString() + ",");
                }
            }
            // Three joined tables each have a Status column, so the aliases PStatus, GStatus and
            // ShIdeaStatus keep them apart. The shadow columns all get a ShIdea prefix so that
            // they do not clash with the Idea columns of the same names. Code reading this
            // DataTable must use these alias names.
            sb.Append("p.[CpcPlanName],p.[Status] as PStatus,g.[GroupName],g.[Status] as GStatus, s.[Status] as ShIdeaStatus, s.[Title] as ShIdeaTitle, s.[Description1] as ShIdeaDes1, s.[Description2] as ShIdeaDes2, s.[VisitUrl] as ShIdeaVisitUrl, s.[ShowUrl] as ShIdeaShowUrl, s.[MobileVisitUrl] as ShIdeaMobileVisitUrl, s.[MobileShowUrl] as ShIdeaMobileShowUrl ");
            sb.Append(" FROM [Idea] ");
            // Inner joins drop any idea whose plan row or group row is missing. Such ideas never
            // appear in this table, even if they match the where clause.
            sb.Append("INNER JOIN [Plan] as p ");
            // The plan is matched on Planuuid alone. The Idea side is bracketed as [Idea] because
            // the table has no alias in this query.
            sb.Append("ON [Idea].[Planuuid] = p.[planuuid] ");
            sb.Append("INNER JOIN [Group]  as g ");
            // The group is matched on both planuuid and groupuuid, so an idea whose group uuid
            // belongs to a different plan is not joined.
            sb.Append("ON [Idea].[Planuuid] = g.[planuuid] and Idea.[Groupuuid] = g.[Groupuuid] ");
            // The left join keeps ideas that have no shadow row. For those ideas all ShIdea
            // columns are null.
            sb.Append("LEFT JOIN [IdeaShadow] as s ");
            sb.Append("ON [Idea].Ideauuid = s.[Ideauuid] ");
            // The table name is passed to the where and sort helpers so that column names are
            // qualified. Without it, names such as Status would be ambiguous across the joined
            // tables.
            MyTools.GetWhere("Idea", wheres, ref sb, ref ls);
            // The group fragment is built without a table name, unlike the where and sort
            // fragments. Any grouped column is therefore written unqualified.
            sb.Append(MyTools.GroupToString(group));
            sb.Append(MyTools.SortToString("Idea", sorts));
            sb.Append(MyTools.LimitToString(limit));
            // The result has one row per idea that survives the inner joins, plus the joined
            // columns. A where clause that filters out every idea gives an empty table.
            return ManagerSqlite.GetTable(key, sb.ToString(), ls.ToArray());
        }

        /// <summary>
        /// 获得List类型的数据链表
        /// </summary>
        /// <returns>List类型对象</returns>
        public List<MIdea> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EIdea[] columns)
        {
            // GetList builds exactly the same SELECT as GetTable, then reads the rows itself into
            // MIdea models instead of a DataTable.
            MyLog.DalSqlite.Print.Debug("Begin GetList");
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> ls = new List<SQLiteParameter>();
            sb.Append("SELECT ");
            if (columns == null || columns.Length == 0)
            {
                sb.Append("*");
            }
            else
            {
                foreach (EIdea e in columns)
                {
                    sb.Append(e.ToString() + ",");
                }
                if (sb.ToString().EndsWith(","))
                {
                    sb.Remove(sb.Length - 1, 1);
                }
            }
            // From here to the query call the text is identical to GetTable's, so a change to the
            // clause building in one method should be matched in the other.
            sb.Append(" FROM [Idea] ");

            MyTools.GetWhere(wheres, ref sb, ref ls);
            sb.Append(MyTools.GroupToString(group));
            sb.Append(MyTools.SortToString(sorts));
            sb.Append(MyTools.LimitToString(limit));

            // With no columns given, every member is read. Otherwise only the members listed are
            // read, which matches the SELECT list built above; reading a column that was not
            // selected would fail.
            bool flag = (columns == null || columns.Length == 0);
            // Each per-member flag starts as the value of flag: true for every member when all
            // columns are read, and false until the switch below sets it when a column list is
            // given.
            bool ideauuid = flag;
            bool groupuuid = flag;
            bool planuuid = flag;
            bool cpcplanid = flag;
            bool groupid = flag;
            bool ideaid = flag;
            bool isnew = flag;
            bool tag = flag;
            bool localstate = flag;
            bool repeattag = flag;
            bool titletag = flag;
            bool description1tag = flag;
            bool description2tag = flag;
            bool visiturltag = flag;
            bool showurltag = flag;
            bool pausetag = flag;
            bool pause = flag;
            bool status = flag;
            bool title = flag;
            bool description1 = flag;
            bool description2 = flag;
            bool visiturl = flag;
            bool showurl = flag;
            bool createtime = flag;
            bool updatetime = flag;
            bool tagbackup = flag;
            bool titlebackup = flag;
            bool description1backup = flag;
            bool description2backup = flag;
            bool visiturlbackup = flag;
            bool showurlbackup = flag;
            bool pausebackup = flag;
            bool rcost = flag;
            bool rcpc = flag;
            bool rclick = flag;
            bool rimpression = flag;
            bool rctr = flag;
            bool shadowstatus = flag;
            bool auditfailedreason = flag;
            bool mobilevisiturl = flag;
            bool mobilevisiturltag = flag;
            bool mobilevisiturlbackup = flag;
            bool mobileshowurl = flag;
            bool mobileshowurltag = flag;
            bool mobileshowurlbackup = flag;

            // Listing a member twice only sets its flag twice. A member value that has no case
            // below leaves every flag unchanged, because the switch has no default branch.
            if (columns != null && columns.Length > 0)
            {
                foreach (EIdea e in columns)
                {
                    switch (e)
                    {
                        case EIdea.Ideauuid:
                            ideauuid = true;
                            break;
                        case EIdea.Groupuuid:
                            groupuuid = true;
                            break;
                        case EIdea.Planuuid:
                            planuuid = true;
                            break;
                        case EIdea.CpcPlanId:
                            cpcplanid = true;
                            break;
                        case EIdea.GroupID:
                            groupid = true;
                            break;
                        case EIdea.IdeaID:
                            ideaid = true;
                            break;
                        case EIdea.IsNew:
                            isnew = true;
                            break;
                        case EIdea.Tag:
                            tag = true;
                            break;
                        case EIdea.LocalState:
                            localstate = true;
                            break;
                        case EIdea.RepeatTag:
                            repeattag = true;
                            break;
                        case EIdea.TitleTag:
                            titletag = true;
                            break;
                        case EIdea.Description1Tag:
                            description1tag = true;
                            break;
                        case EIdea.Description2Tag:
                            description2tag = true;
                            break;
                        case EIdea.VisitUrlTag:
                            visiturltag = true;
                            break;
                        case EIdea.ShowUrlTag:
                            showurltag = true;
                            break;
                        case EIdea.PauseTag:
                            pausetag = true;
                            break;
                        case EIdea.Pause:
                            pause = true;
                            break;
                        case EIdea.Status:
                            status = true;
                            break;
                        case EIdea.Title:
                            title = true;
                            break;
                        case EIdea.Description1:
                            description1 = true;
                            break;
                        case EIdea.Description2:
                            description2 = true;
                            break;
                        case EIdea.VisitUrl:
                            visiturl = true;
                            break;
                        case EIdea.ShowUrl:
                            showurl = true;
                            break;
                        case EIdea.CreateTime:
                            createtime = true;
                            break;
                        case EIdea.UpdateTime:
                            updatetime = true;
                            break;
                        case EIdea.TagBackup:
                            tagbackup = true;
                            break;
                        case EIdea.TitleBackup:
                            titlebackup = true;
                            break;
                        case EIdea.Description1Backup:
                            description1backup = true;
                            break;
                        case EIdea.Description2Backup:
                            description2backup = true;
                            break;
                        case EIdea.VisitUrlBackup:
                            visiturlbackup = true;
                            break;
                        case EIdea.ShowUrlBackup:
                            showurlbackup = true;
                            break;
                        case EIdea.PauseBackup:
                            pausebackup = true;
                            break;
                        case EIdea.RCost:
                            rcost = true;
                            break;
                        case EIdea.RCpc:
                            rcpc = true;
                            break;
                        case EIdea.RClick:
                            rclick = true;
                            break;
                        case EIdea.RImpression:
                            rimpression = true;
                            break;
                        case EIdea.RCtr:
                            rctr = true;
                            break;
                        case EIdea.ShadowStatus:
                            shadowstatus = true;
                            break;
                        case EIdea.AuditFailedReason:
                            auditfailedreason = true;
                            break;
                        case EIdea.MobileVisitUrl:
                            mobilevisiturl = true;
                            break;
                        case EIdea.MobileVisitUrlTag:
                            mobilevisiturltag = true;
                            break;
                        case EIdea.MobileVisitUrlBackup:
                            mobilevisiturlbackup = true;
                            break;
                        case EIdea.MobileShowUrl:
                            mobileshowurl = true;
                            break;
                        case EIdea.MobileShowUrlTag:
                            mobileshowurltag = true;
                            break;
                        case EIdea.MobileShowUrlBackup:
                            mobileshowurlbackup = true;
                            break;
                    }
                }
            }

            // The using block disposes the reader even when a conversion below throws. In that
            // case no partial list is returned.
            using (IDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), ls.ToArray()))
            {
                List<MIdea> ldl = new List<MIdea>();
                // A null reader yields an empty list instead of an exception.
                while (reader != null && reader.Read())
                {
                    // A fresh model is made for every row. Members whose flag is false keep
                    // MIdea's defaults; for example, columns {Title} give models where only Title
                    // comes from the database.
                    MIdea mi = new MIdea();
                    if (ideauuid)
                    {
                        // The uuid is converted with ToString directly, unlike the other members,
                        // which go through MyConvert.
                        mi.Ideauuid = reader["" + EIdea.Ideauuid].ToString();
                    }
                    if (groupuuid)
                    {
                        // The remaining text members go through MyConvert.ToString instead of
                        // calling ToString on the raw value.
                        mi.Groupuuid = MyConvert.ToString(reader["" + EIdea.Groupuuid]);
                    }
                    if (planuuid)
                    {
                        mi.Planuuid = MyConvert.ToString(reader["" + EIdea.Planuuid]);
                    }
                    if (cpcplanid)
                    {
                        // The three numeric ids are read as long.
                        mi.CpcPlanId = MyConvert.ToLong(reader["" + EIdea.CpcPlanId]);
                    }
                    if (groupid)
                    {
                        mi.GroupID = MyConvert.ToLong(reader["" + EIdea.GroupID]);
                    }
                    if (ideaid)
                    {
                        mi.IdeaID = MyConvert.ToLong(reader["" + EIdea.IdeaID]);
                    }
                    if (isnew)
                    {
                        // IsNew is read as a short number, not as a bool.
                        mi.IsNew = MyConvert.ToShort(reader["" + EIdea.IsNew]);
                    }
                    if (tag)
                    {
                        // Stored numbers are cast straight to the enum types; a number with no
                        // matching member still becomes a value of that type.
                        mi.Tag = (MelrorixEnum.OnlineType)MyConvert.ToShort(reader["" + EIdea.Tag]);
                    }
                    if (localstate)
                    {
                        mi.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToShort(reader["" + EIdea.LocalState]);
                    }
                    if (repeattag)
                    {
                        // RepeatTag is kept as a plain int, not as an enum. DataValidation later
                        // compares these numbers to find repeated ideas.
                        mi.RepeatTag = MyConvert.ToInt(reader["" + EIdea.RepeatTag]);
                    }
                    if (titletag)
                    {
                        // All per-column tag members share the ColumnState type and are read the
                        // same way: short first, then cast.
                        mi.TitleTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.TitleTag]);
                    }
                    if (description1tag)
                    {
                        mi.Description1Tag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.Description1Tag]);
                    }
                    if (description2tag)
                    {
                        mi.Description2Tag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.Description2Tag]);
                    }
                    if (visiturltag)
                    {
                        mi.VisitUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.VisitUrlTag]);
                    }
                    if (showurltag)
                    {
                        mi.ShowUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.ShowUrlTag]);
                    }
                    if (mobilevisiturltag)
                    {
                        mi.MobileVisitUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.MobileVisitUrlTag]);
                    }
                    if (mobileshowurltag)
                    {
                        mi.MobileShowUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.MobileShowUrlTag]);
                    }
                    if (pausetag)
                    {
                        mi.PauseTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.PauseTag]);
                    }
                    if (pause)
                    {
                        // Pause and PauseBackup are the only members converted to bool.
                        mi.Pause = MyConvert.ToBool(reader["" + EIdea.Pause]);
                    }
                    if (status)
                    {
                        // Status and ShadowStatus share the StatusAll type, so the two columns
                        // hold numbers from the same set.
                        mi.Status = (MelrorixEnum.StatusAll)MyConvert.ToShort(reader["" + EIdea.Status]);
                    }
                    if (title)
                    {
                        mi.Title = MyConvert.ToString(reader["" + EIdea.Title]);
                    }
                    if (description1)
                    {
                        mi.Description1 = MyConvert.ToString(reader["" + EIdea.Description1]);
                    }
                    if (description2)
                    {
                        mi.Description2 = MyConvert.ToString(reader["" + EIdea.Description2]);
                    }
                    if (visiturl)
                    {
                        mi.VisitUrl = MyConvert.ToString(reader["" + EIdea.VisitUrl]);
                    }
                    if (showurl)
                    {
                        mi.ShowUrl = MyConvert.ToString(reader["" + EIdea.ShowUrl]);
                    }
                    if (mobilevisiturl)
                    {
                        mi.MobileVisitUrl = MyConvert.ToString(reader["" + EIdea.MobileVisitUrl]);
                    }
                    if (mobileshowurl)
                    {
                        mi.MobileShowUrl = MyConvert.ToString(reader["" + EIdea.MobileShowUrl]);
                    }
                    if (createtime)
                    {
                        // Both timestamps are converted with MyConvert.ToDateTime, whatever form
                        // SQLite stored them in.
                        mi.CreateTime = MyConvert.ToDateTime(reader["" + EIdea.CreateTime]);
                    }
                    if (updatetime)
                    {
                        mi.UpdateTime = MyConvert.ToDateTime(reader["" + EIdea.UpdateTime]);
                    }
                    if (tagbackup)
                    {
                        // TagBackup uses the same OnlineType as Tag, so the two can be compared
                        // directly.
                        mi.TagBackup = (MelrorixEnum.OnlineType)MyConvert.ToShort(reader["" + EIdea.TagBackup]);
                    }
                    if (titlebackup)
                    {
                        mi.TitleBackup = MyConvert.ToString(reader["" + EIdea.TitleBackup]);
                    }
                    if (description1backup)
                    {
                        mi.Description1Backup = MyConvert.ToString(reader["" + EIdea.Description1Backup]);
                    }
                    if (description2backup)
                    {
                        mi.Description2Backup = MyConvert.ToString(reader["" + EIdea.Description2Backup]);
                    }
                    if (visiturlbackup)
                    {
                        mi.VisitUrlBackup = MyConvert.ToString(reader["" + EIdea.VisitUrlBackup]);
                    }
                    if (showurlbackup)
                    {
                        mi.ShowUrlBackup = MyConvert.ToString(reader["" + EIdea.ShowUrlBackup]);
                    }
                    if (mobilevisiturlbackup)
                    {
                        mi.MobileVisitUrlBackup = MyConvert.ToString(reader["" + EIdea.MobileVisitUrlBackup]);
                    }
                    if (mobileshowurlbackup)
                    {
                        mi.MobileShowUrlBackup = MyConvert.ToString(reader["" + EIdea.MobileShowUrlBackup]);
                    }
                    if (pausebackup)
                    {
                        mi.PauseBackup = MyConvert.ToBool(reader["" + EIdea.PauseBackup]);
                    }
                    if (rcost)
                    {
                        // The cost and per-click figures are read as double. The click, impression
                        // and RCtr figures are read as long.
                        mi.RCost = MyConvert.ToDouble(reader["" + EIdea.RCost]);
                    }
                    if (rcpc)
                    {
                        mi.RCpc = MyConvert.ToDouble(reader["" + EIdea.RCpc]);
                    }
                    if (rclick)
                    {
                        mi.RClick = MyConvert.ToLong(reader["" + EIdea.RClick]);
                    }
                    if (rimpression)
                    {
                        mi.RImpression = MyConvert.ToLong(reader["" + EIdea.RImpression]);
                    }
                    if (rctr)
                    {
                        mi.RCtr = MyConvert.ToLong(reader["" + EIdea.RCtr]);
                    }
                    if (shadowstatus)
                    {
                        // ShadowStatus is read from the Idea table's own ShadowStatus column, not
                        // from the IdeaShadow table that GetTableALL joins.
                        mi.ShadowStatus = (MelrorixEnum.StatusAll)MyConvert.ToShort(reader["" + EIdea.ShadowStatus]);
                    }
                    if (auditfailedreason)
                    {
                        mi.AuditFailedReason = MyConvert.ToString(reader["" + EIdea.AuditFailedReason]);
                    }
                    // Rows are added in reader order, so the list follows the sort passed in.
                    ldl.Add(mi);
                }
                MyLog.DalSqlite.Print.Debug("End GetList");
                // Returning from inside the using block still disposes the reader before the
                // caller gets the list.
                return ldl;
            }
        }

        /// <summary>
        /// 获得BindingList类型的数据链表
        /// </summary>
        /// <returns>BindingList类型对象</returns>
        public BindingList<MIdea> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EIdea[] columns)
        {
            // Builds the same SQL and the same flag set as GetList. Only the collection type of
            // the result differs.
            MyLog.DalSqlite.Print.Debug("Begin GetBindingList");
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> ls = new List<SQLiteParameter>();
            sb.Append("SELECT ");
            if (columns == null || columns.Length == 0)
            {
                sb.Append("*");
            }
            else
            {
                foreach (EIdea e in columns)
                {
                    sb.Append(e.ToString() + ",");
                }
                if (sb.ToString().EndsWith(","))
                {
                    sb.Remove(sb.Length - 1, 1);
                }
            }
            sb.Append(" FROM [Idea] ");

            MyTools.GetWhere(wheres, ref sb, ref ls);
            sb.Append(MyTools.GroupToString(group));
            sb.Append(MyTools.SortToString(sorts));
            sb.Append(MyTools.LimitToString(limit));

            // Same flag rule as GetList: all true when no columns are given, otherwise set one by
            // one by the switch.
            bool flag = (columns == null || columns.Length == 0);
            bool ideauuid = flag;
            bool groupuuid = flag;
            bool planuuid = flag;
            bool cpcplanid = flag;
            bool groupid = flag;
            bool ideaid = flag;
            bool isnew = flag;
            bool tag = flag;
            bool localstate = flag;
            bool repeattag = flag;
            bool titletag = flag;
            bool description1tag = flag;
            bool description2tag = flag;
            bool visiturltag = flag;
            bool showurltag = flag;
            bool pausetag = flag;
            bool pause = flag;
            bool status = flag;
            bool title = flag;
            bool description1 = flag;
            bool description2 = flag;
            bool visiturl = flag;
            bool showurl = flag;
            bool createtime = flag;
            bool updatetime = flag;
            bool tagbackup = flag;
            bool titlebackup = flag;
            bool description1backup = flag;
            bool description2backup = flag;
            bool visiturlbackup = flag;
            bool showurlbackup = flag;
            bool pausebackup = flag;
            bool rcost = flag;
            bool rcpc = flag;
            bool rclick = flag;
            bool rimpression = flag;
            bool rctr = flag;
            bool shadowstatus = flag;
            bool auditfailedreason = flag;
            bool mobilevisiturl = flag;
            bool mobilevisiturltag = flag;
            bool mobilevisiturlbackup = flag;
            bool mobileshowurl = flag;
            bool mobileshowurltag = flag;
            bool mobileshowurlbackup = flag;

            if (columns != null && columns.Length > 0)
            {
                foreach (EIdea e in columns)
                {
                    switch (e)
                    {
                        case EIdea.Ideauuid:
                            ideauuid = true;
                            break;
                        case EIdea.Groupuuid:
                            groupuuid = true;
                            break;
                        case EIdea.Planuuid:
                            planuuid = true;
                            break;
                        case EIdea.CpcPlanId:
                            cpcplanid = true;
                            break;
                        case EIdea.GroupID:
                            groupid = true;
                            break;
                        case EIdea.IdeaID:
                            ideaid = true;
                            break;
                        case EIdea.IsNew:
                            isnew = true;
                            break;
                        case EIdea.Tag:
                            tag = true;
                            break;
                        case EIdea.LocalState:
                            localstate = true;
                            break;
                        case EIdea.RepeatTag:
                            repeattag = true;
                            break;
                        case EIdea.TitleTag:
                            titletag = true;
                            break;
                        case EIdea.Description1Tag:
                            description1tag = true;
                            break;
                        case EIdea.Description2Tag:
                            description2tag = true;
                            break;
                        case EIdea.VisitUrlTag:
                            visiturltag = true;
                            break;
                        case EIdea.ShowUrlTag:
                            showurltag = true;
                            break;
                        case EIdea.PauseTag:
                            pausetag = true;
                            break;
                        case EIdea.Pause:
                            pause = true;
                            break;
                        case EIdea.Status:
                            status = true;
                            break;
                        case EIdea.Title:
                            title = true;
                            break;
                        case EIdea.Description1:
                            description1 = true;
                            break;
                        case EIdea.Description2:
                            description2 = true;
                            break;
                        case EIdea.VisitUrl:
                            visiturl = true;
                            break;
                        case EIdea.ShowUrl:
                            showurl = true;
                            break;
                        case EIdea.CreateTime:
                            createtime = true;
                            break;
                        case EIdea.UpdateTime:
                            updatetime = true;
                            break;
                        case EIdea.TagBackup:
                            tagbackup = true;
                            break;
                        case EIdea.TitleBackup:
                            titlebackup = true;
                            break;
                        case EIdea.Description1Backup:
                            description1backup = true;
                            break;
                        case EIdea.Description2Backup:
                            description2backup = true;
                            break;
                        case EIdea.VisitUrlBackup:
                            visiturlbackup = true;
                            break;
                        case EIdea.ShowUrlBackup:
                            showurlbackup = true;
                            break;
                        case EIdea.PauseBackup:
                            pausebackup = true;
                            break;
                        case EIdea.RCost:
                            rcost = true;
                            break;
                        case EIdea.RCpc:
                            rcpc = true;
                            break;
                        case EIdea.RClick:
                            rclick = true;
                            break;
                        case EIdea.RImpression:
                            rimpression = true;
                            break;
                        case EIdea.RCtr:
                            rctr = true;
                            break;
                        case EIdea.ShadowStatus:
                            shadowstatus = true;
                            break;
                        case EIdea.AuditFailedReason:
                            auditfailedreason = true;
                            break;
                        case EIdea.MobileVisitUrl:
                            mobilevisiturl = true;
                            break;
                        case EIdea.MobileVisitUrlTag:
                            mobilevisiturltag = true;
                            break;
                        case EIdea.MobileVisitUrlBackup:
                            mobilevisiturlbackup = true;
                            break;
                        case EIdea.MobileShowUrl:
                            mobileshowurl = true;
                            break;
                        case EIdea.MobileShowUrlTag:
                            mobileshowurltag = true;
                            break;
                        case EIdea.MobileShowUrlBackup:
                            mobileshowurlbackup = true;
                            break;
                    }
                }
            }

            // The reader is disposed by the using block, whether the loop ends normally or a
            // conversion throws.
            using (IDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), ls.ToArray()))
            {
                // Each Add on a BindingList raises a ListChanged notification, so any subscriber
                // attached later sees the filled list, not each addition.
                BindingList<MIdea> ldl = new BindingList<MIdea>();
                // Unlike GetList, the reader is not checked for null before the first Read.
                while (reader.Read())
                {
                    MIdea mi = new MIdea();
                    if (ideauuid)
                    {
                        mi.Ideauuid = reader["" + EIdea.Ideauuid].ToString();
                    }
                    if (groupuuid)
                    {
                        mi.Groupuuid = MyConvert.ToString(reader["" + EIdea.Groupuuid]);
                    }
                    if (planuuid)
                    {
                        mi.Planuuid = MyConvert.ToString(reader["" + EIdea.Planuuid]);
                    }
                    if (cpcplanid)
                    {
                        mi.CpcPlanId = MyConvert.ToLong(reader["" + EIdea.CpcPlanId]);
                    }
                    if (groupid)
                    {
                        mi.GroupID = MyConvert.ToLong(reader["" + EIdea.GroupID]);
                    }
                    if (ideaid)
                    {
                        mi.IdeaID = MyConvert.ToLong(reader["" + EIdea.IdeaID]);
                    }
                    if (isnew)
                    {
                        mi.IsNew = MyConvert.ToShort(reader["" + EIdea.IsNew]);
                    }
                    if (tag)
                    {
                        mi.Tag = (MelrorixEnum.OnlineType)MyConvert.ToShort(reader["" + EIdea.Tag]);
                    }
                    if (localstate)
                    {
                        mi.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToShort(reader["" + EIdea.LocalState]);
                    }
                    if (repeattag)
                    {
                        mi.RepeatTag = MyConvert.ToInt(reader["" + EIdea.RepeatTag]);
                    }
                    if (titletag)
                    {
                        mi.TitleTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.TitleTag]);
                    }
                    if (description1tag)
                    {
                        mi.Description1Tag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.Description1Tag]);
                    }
                    if (description2tag)
                    {
                        mi.Description2Tag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.Description2Tag]);
                    }
                    // The visit and show URL tags are assigned here in a different order from
                    // GetList. Each member is independent, so the resulting model is the same.
                    if (showurltag)
                    {
                        mi.ShowUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.ShowUrlTag]);
                    }
                    if (visiturltag)
                    {
                        mi.VisitUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.VisitUrlTag]);
                    }
                    if (mobilevisiturltag)
                    {
                        mi.MobileVisitUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.MobileVisitUrlTag]);
                    }
                    if (mobileshowurltag)
                    {
                        mi.MobileShowUrlTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.MobileShowUrlTag]);
                    }
                    if (pausetag)
                    {
                        mi.PauseTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(reader["" + EIdea.PauseTag]);
                    }
                    if (pause)
                    {
                        mi.Pause = MyConvert.ToBool(reader["" + EIdea.Pause]);
                    }
                    if (status)
                    {
                        mi.Status = (MelrorixEnum.StatusAll)MyConvert.ToShort(reader["" + EIdea.Status]);
                    }
                    if (title)
                    {
                        mi.Title = MyConvert.ToString(reader["" + EIdea.Title]);
                    }
                    if (description1)
                    {
                        mi.Description1 = MyConvert.ToString(reader["" + EIdea.Description1]);
                    }
                    if (description2)
                    {
                        mi.Description2 = MyConvert.ToString(reader["" + EIdea.Description2]);
                    }
                    if (visiturl)
                    {
                        mi.VisitUrl = MyConvert.ToString(reader["" + EIdea.VisitUrl]);
                    }
                    if (showurl)
                    {
                        mi.ShowUrl = MyConvert.ToString(reader["" + EIdea.ShowUrl]);
                    }
                    if (mobilevisiturl)
                    {
                        mi.MobileVisitUrl = MyConvert.ToString(reader["" + EIdea.MobileVisitUrl]);
                    }
                    if (mobileshowurl)
                    {
                        mi.MobileShowUrl = MyConvert.ToString(reader["" + EIdea.MobileShowUrl]);
                    }
                    if (createtime)
                    {
                        mi.CreateTime = MyConvert.ToDateTime(reader["" + EIdea.CreateTime]);
                    }
                    if (updatetime)
                    {
                        mi.UpdateTime = MyConvert.ToDateTime(reader["" + EIdea.UpdateTime]);
                    }
                    if (tagbackup)
                    {
                        mi.TagBackup = (MelrorixEnum.OnlineType)MyConvert.ToShort(reader["" + EIdea.TagBackup]);
                    }
                    if (titlebackup)
                    {
                        mi.TitleBackup = MyConvert.ToString(reader["" + EIdea.TitleBackup]);
                    }
                    if (description1backup)
                    {
                        mi.Description1Backup = MyConvert.ToString(reader["" + EIdea.Description1Backup]);
                    }
                    if (description2backup)
                    {
                        mi.Description2Backup = MyConvert.ToString(reader["" + EIdea.Description2Backup]);
                    }
                    if (visiturlbackup)
                    {
                        mi.VisitUrlBackup = MyConvert.ToString(reader["" + EIdea.VisitUrlBackup]);
                    }
                    if (showurlbackup)
                    {
                        mi.ShowUrlBackup = MyConvert.ToString(reader["" + EIdea.ShowUrlBackup]);
                    }
                    if (mobilevisiturlbackup)
                    {
                        mi.MobileVisitUrlBackup = MyConvert.ToString(reader["" + EIdea.MobileVisitUrlBackup]);
                    }
                    if (mobileshowurlbackup)
                    {
                        mi.MobileShowUrlBackup = MyConvert.ToString(reader["" + EIdea.MobileShowUrlBackup]);
                    }
                    if (pausebackup)
                    {
                        mi.PauseBackup = MyConvert.ToBool(reader["" + EIdea.PauseBackup]);
                    }
                    if (rcost)
                    {
                        mi.RCost = MyConvert.ToDouble(reader["" + EIdea.RCost]);
                    }
                    if (rcpc)
                    {
                        mi.RCpc = MyConvert.ToDouble(reader["" + EIdea.RCpc]);
                    }
                    if (rclick)
                    {
                        mi.RClick = MyConvert.ToLong(reader["" + EIdea.RClick]);
                    }
                    if (rimpression)
                    {
                        mi.RImpression = MyConvert.ToLong(reader["" + EIdea.RImpression]);
                    }
                    if (rctr)
                    {
                        mi.RCtr = MyConvert.ToLong(reader["" + EIdea.RCtr]);
                    }
                    if (shadowstatus)
                    {
                        mi.ShadowStatus = (MelrorixEnum.StatusAll)MyConvert.ToShort(reader["" + EIdea.ShadowStatus]);
                    }
                    if (auditfailedreason)
                    {
                        mi.AuditFailedReason = MyConvert.ToString(reader["" + EIdea.AuditFailedReason]);
                    }
                    // As in GetList, rows keep the order given by the sort.
                    ldl.Add(mi);
                }
                MyLog.DalSqlite.Print.Debug("End GetBindingList");
                return ldl;
            }
        }

        /// <summary>
        /// Returns only the idea uuids matching the filter, in the order given by the sort.
        /// </summary>
        public List<string> getIndexes(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            // Returns only the uuids, with the same where, group, sort and limit handling as the
            // other reads, so one filter can give either full models or just their keys.
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> ls = new List<SQLiteParameter>();
            // The column name is unqualified, which is enough because only the Idea table is
            // queried.
            sb.Append("SELECT Ideauuid FROM [Idea] ");

            MyTools.GetWhere(wheres, ref sb, ref ls);
            sb.Append(MyTools.GroupToString(group));
            sb.Append(MyTools.SortToString(sorts));
            sb.Append(MyTools.LimitToString(limit));
            List<string> ldl = new List<string>();
            using (IDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), ls.ToArray()))
            {
                // Unlike GetList, the reader is used without a null check.
                while (reader.Read())
                {
                    // A stored null comes back as DBNull, whose ToString is the empty string, so
                    // it appears as "" in the list.
                    ldl.Add(reader["Ideauuid"].ToString());
                }
            }
            // The list is returned after the using block has disposed the reader; with no matching
            // row it is empty, never null.
            return ldl;
        }

        /// <summary>
        /// 选择器插入数据
        /// </summary>
        /// <param name="key">连接关键字</param>
        /// <param name="list">数据链表</param>
        /// <param name="InsertAsyncCallbackEvent">插入的回调事件</param>
        public void Insert(DBKey key, List<MIdea> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            // With a null or empty list the method returns at once, and the callback is never
            // invoked, not even with a success state.
            if (list == null || list.Count < 1)
            {
                return;
            }
            MyLog.DalSqlite.Print.Debug("Begin Insert Idea");
            // One result object is reused for every report in this call. Each callback gets it
            // wrapped in a new MyAsyncResult.
            InsertAsyncCallbackEventResult result = new InsertAsyncCallbackEventResult();
            result.State = MyAsyncCallbackModel.StateType.Active;
            // Totality is the number of models passed in; it is used for the final progress value.
            result.Totality = list.Count;
            // The connection is the one ManagerConnection holds for this key, and the transaction
            // below is begun on it.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            using (DbTransaction action = conn.BeginTransaction())
            {
                try
                {
                    // Holds each group touched by this insert, so the counts of exactly those
                    // groups are recomputed after commit.
                    List<string> llGroupUuids = new List<string>();
                    // 2048 is only the initial buffer size; the builder grows if the statement is
                    // longer.
                    StringBuilder sb = new StringBuilder(2048);
                    // Each name is used three ways: as the column in the INSERT list, as the
                    // @placeholder in VALUES, and as the key for setting the parameter value in
                    // the loop. All three come from the same enum member, so they cannot drift
                    // apart.
                    string ideauuid = EIdea.Ideauuid.ToString();
                    string groupuuid = EIdea.Groupuuid.ToString();
                    string planuuid = EIdea.Planuuid.ToString();
                    string cpcplanid = EIdea.CpcPlanId.ToString();
                    string groupid = EIdea.GroupID.ToString();
                    string ideaid = EIdea.IdeaID.ToString();
                    string isnew = EIdea.IsNew.ToString();
                    string tag = EIdea.Tag.ToString();
                    string localstate = EIdea.LocalState.ToString();
                    string repeattag = EIdea.RepeatTag.ToString();
                    string titletag = EIdea.TitleTag.ToString();
                    string description1tag = EIdea.Description1Tag.ToString();
                    string description2tag = EIdea.Description2Tag.ToString();
                    string visiturltag = EIdea.VisitUrlTag.ToString();
                    string showurltag = EIdea.ShowUrlTag.ToString();
                    string pausetag = EIdea.PauseTag.ToString();
                    string pause = EIdea.Pause.ToString();
                    string status = EIdea.Status.ToString();
                    string title = EIdea.Title.ToString();
                    string description1 = EIdea.Description1.ToString();
                    string description2 = EIdea.Description2.ToString();
                    string visiturl = EIdea.VisitUrl.ToString();
                    string showurl = EIdea.ShowUrl.ToString();
                    string createtime = EIdea.CreateTime.ToString();
                    string updatetime = EIdea.UpdateTime.ToString();
                    string tagbackup = EIdea.TagBackup.ToString();
                    string titlebackup = EIdea.TitleBackup.ToString();
                    string description1backup = EIdea.Description1Backup.ToString();
                    string description2backup = EIdea.Description2Backup.ToString();
                    string visiturlbackup = EIdea.VisitUrlBackup.ToString();
                    string showurlbackup = EIdea.ShowUrlBackup.ToString();
                    string pausebackup = EIdea.PauseBackup.ToString();
                    string rcost = EIdea.RCost.ToString();
                    string rcpc = EIdea.RCpc.ToString();
                    string rclick = EIdea.RClick.ToString();
                    string rimpression = EIdea.RImpression.ToString();
                    string rctr = EIdea.RCtr.ToString();
                    string mobilevisiturl = EIdea.MobileVisitUrl.ToString();
                    string mobilevisiturltag = EIdea.MobileVisitUrlTag.ToString();
                    string mobilevisiturlbackup = EIdea.MobileVisitUrlBackup.ToString();
                    string mobileshowurl = EIdea.MobileShowUrl.ToString();
                    string mobileshowurltag = EIdea.MobileShowUrlTag.ToString();
                    string mobileshowurlbackup = EIdea.MobileShowUrlBackup.ToString();
                    string auditfailedreason = EIdea.AuditFailedReason.ToString();

                    // The column list here and the VALUES list below must name the same columns in
                    // the same order. Parameters are bound by name, so the order of the
                    // Parameters.Add calls does not matter, but a column added to one list and not
                    // the other breaks the statement.
                    sb.Append("INSERT INTO [Idea] (");
                    sb.Append(ideauuid + ",");
                    sb.Append(groupuuid + ",");
                    sb.Append(planuuid + ",");
                    sb.Append(cpcplanid + ",");
                    sb.Append(groupid + ",");
                    sb.Append(ideaid + ",");
                    sb.Append(isnew + ",");
                    sb.Append(tag + ",");
                    sb.Append(localstate + ",");
                    sb.Append(repeattag + ",");
                    sb.Append(titletag + ",");
                    sb.Append(description1tag + ",");
                    sb.Append(description2tag + ",");
                    sb.Append(visiturltag + ",");
                    sb.Append(showurltag + ",");
                    sb.Append(mobilevisiturltag + ",");
                    sb.Append(mobileshowurltag + ",");
                    sb.Append(pausetag + ",");
                    sb.Append(pause + ",");
                    sb.Append(status + ",");
                    sb.Append(title + ",");
                    sb.Append(description1 + ",");
                    sb.Append(description2 + ",");
                    sb.Append(visiturl + ",");
                    sb.Append(showurl + ",");
                    sb.Append(mobilevisiturl + ",");
                    sb.Append(mobileshowurl + ",");
                    sb.Append(createtime + ",");
                    sb.Append(updatetime + ",");
                    sb.Append(tagbackup + ",");
                    sb.Append(titlebackup + ",");
                    sb.Append(description1backup + ",");
                    sb.Append(description2backup + ",");
                    sb.Append(visiturlbackup + ",");
                    sb.Append(showurlbackup + ",");
                    sb.Append(mobilevisiturlbackup + ",");
                    sb.Append(mobileshowurlbackup + ",");
                    sb.Append(pausebackup + ",");
                    sb.Append(rcost + ",");
                    sb.Append(rcpc + ",");
                    sb.Append(rclick + ",");
                    sb.Append(rimpression + ",");
                    sb.Append(rctr + ",");
                    // AuditFailedReason is last and carries no trailing comma. A column added
                    // after it needs a comma here as well as a new placeholder in VALUES.
                    sb.Append(auditfailedreason);
                    // ShadowStatus is not part of this column list, so mi.ShadowStatus is never
                    // stored by Insert.
                    sb.Append(") VALUES (");
                    sb.Append("@" + ideauuid + ",");
                    sb.Append("@" + groupuuid + ",");
                    sb.Append("@" + planuuid + ",");
                    sb.Append("@" + cpcplanid + ",");
                    sb.Append("@" + groupid + ",");
                    sb.Append("@" + ideaid + ",");
                    sb.Append("@" + isnew + ",");
                    sb.Append("@" + tag + ",");
                    sb.Append("@" + localstate + ",");
                    sb.Append("@" + repeattag + ",");
                    sb.Append("@" + titletag + ",");
                    sb.Append("@" + description1tag + ",");
                    sb.Append("@" + description2tag + ",");
                    sb.Append("@" + visiturltag + ",");
                    sb.Append("@" + showurltag + ",");
                    sb.Append("@" + mobilevisiturltag + ",");
                    sb.Append("@" + mobileshowurltag + ",");
                    sb.Append("@" + pausetag + ",");
                    sb.Append("@" + pause + ",");
                    sb.Append("@" + status + ",");
                    sb.Append("@" + title + ",");
                    sb.Append("@" + description1 + ",");
                    sb.Append("@" + description2 + ",");
                    sb.Append("@" + visiturl + ",");
                    sb.Append("@" + showurl + ",");
                    sb.Append("@" + mobilevisiturl + ",");
                    sb.Append("@" + mobileshowurl + ",");
                    sb.Append("@" + createtime + ",");
                    sb.Append("@" + updatetime + ",");
                    sb.Append("@" + tagbackup + ",");
                    sb.Append("@" + titlebackup + ",");
                    sb.Append("@" + description1backup + ",");
                    sb.Append("@" + description2backup + ",");
                    sb.Append("@" + visiturlbackup + ",");
                    sb.Append("@" + showurlbackup + ",");
                    sb.Append("@" + mobilevisiturlbackup + ",");
                    sb.Append("@" + mobileshowurlbackup + ",");
                    sb.Append("@" + pausebackup + ",");
                    sb.Append("@" + rcost + ",");
                    sb.Append("@" + rcpc + ",");
                    sb.Append("@" + rclick + ",");
                    sb.Append("@" + rimpression + ",");
                    sb.Append("@" + rctr + ",");
                    // The placeholders repeat the column list in the same order, each with an @
                    // prefix.
                    sb.Append("@" + auditfailedreason);
                    sb.Append(")");

                    // One command is prepared once and reused for every row with new parameter
                    // values. Building a new statement per row would repeat the parse for each of
                    // possibly tens of thousands of rows.
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        // Only the connection is set on the command; it runs on the connection
                        // where the transaction above was begun.
                        cmd.Connection = conn;
                        cmd.CommandText = sb.ToString();
                        // Each parameter is created with its name only. Its value is filled in per
                        // row in the loop below.
                        cmd.Parameters.Add(new SQLiteParameter(ideauuid));
                        cmd.Parameters.Add(new SQLiteParameter(groupuuid));
                        cmd.Parameters.Add(new SQLiteParameter(planuuid));
                        cmd.Parameters.Add(new SQLiteParameter(cpcplanid));
                        cmd.Parameters.Add(new SQLiteParameter(groupid));
                        cmd.Parameters.Add(new SQLiteParameter(ideaid));
                        cmd.Parameters.Add(new SQLiteParameter(isnew));
                        cmd.Parameters.Add(new SQLiteParameter(tag));
                        cmd.Parameters.Add(new SQLiteParameter(localstate));
                        cmd.Parameters.Add(new SQLiteParameter(repeattag));
                        cmd.Parameters.Add(new SQLiteParameter(titletag));
                        cmd.Parameters.Add(new SQLiteParameter(description1tag));
                        cmd.Parameters.Add(new SQLiteParameter(description2tag));
                        cmd.Parameters.Add(new SQLiteParameter(visiturltag));
                        cmd.Parameters.Add(new SQLiteParameter(showurltag));
                        cmd.Parameters.Add(new SQLiteParameter(mobilevisiturltag));
                        cmd.Parameters.Add(new SQLiteParameter(mobileshowurltag));
                        cmd.Parameters.Add(new SQLiteParameter(pausetag));
                        cmd.Parameters.Add(new SQLiteParameter(pause));
                        cmd.Parameters.Add(new SQLiteParameter(status));
                        cmd.Parameters.Add(new SQLiteParameter(title));
                        cmd.Parameters.Add(new SQLiteParameter(description1));
                        cmd.Parameters.Add(new SQLiteParameter(description2));
                        cmd.Parameters.Add(new SQLiteParameter(visiturl));
                        cmd.Parameters.Add(new SQLiteParameter(showurl));
                        cmd.Parameters.Add(new SQLiteParameter(mobilevisiturl));
                        cmd.Parameters.Add(new SQLiteParameter(mobileshowurl));
                        cmd.Parameters.Add(new SQLiteParameter(createtime));
                        cmd.Parameters.Add(new SQLiteParameter(updatetime));
                        cmd.Parameters.Add(new SQLiteParameter(tagbackup));
                        cmd.Parameters.Add(new SQLiteParameter(titlebackup));
                        cmd.Parameters.Add(new SQLiteParameter(description1backup));
                        cmd.Parameters.Add(new SQLiteParameter(description2backup));
                        cmd.Parameters.Add(new SQLiteParameter(visiturlbackup));
                        cmd.Parameters.Add(new SQLiteParameter(showurlbackup));
                        cmd.Parameters.Add(new SQLiteParameter(mobilevisiturlbackup));
                        cmd.Parameters.Add(new SQLiteParameter(mobileshowurlbackup));
                        cmd.Parameters.Add(new SQLiteParameter(pausebackup));
                        cmd.Parameters.Add(new SQLiteParameter(rcost));
                        cmd.Parameters.Add(new SQLiteParameter(rcpc));
                        cmd.Parameters.Add(new SQLiteParameter(rclick));
                        cmd.Parameters.Add(new SQLiteParameter(rimpression));
                        cmd.Parameters.Add(new SQLiteParameter(rctr));
                        cmd.Parameters.Add(new SQLiteParameter(auditfailedreason));
                        // Prepare is called after all parameters exist; every name used in the
                        // loop below must have been added above, or the indexer lookup by name
                        // fails.
                        cmd.Prepare();
                        foreach (MIdea mi in list)
                        {
                            // A null or empty Ideauuid gets a freshly generated uuid for this row.
                            // The generated value is only bound to the parameter and is not
                            // written back into mi, so after the insert the caller's object still
                            // has no uuid and cannot be matched to its stored row by uuid.
                            cmd.Parameters[ideauuid].Value = (string.IsNullOrEmpty(mi.Ideauuid) ? UUIDGenerator.NewUUID(key, MelrorixEnum.UUIDGeneratorType.Idea) : mi.Ideauuid);
                            // The plan and group uuids are stored exactly as given; nothing here
                            // checks that the plan or group exists.
                            cmd.Parameters[groupuuid].Value = mi.Groupuuid;
                            cmd.Parameters[planuuid].Value = mi.Planuuid;
                            cmd.Parameters[cpcplanid].Value = mi.CpcPlanId;
                            cmd.Parameters[groupid].Value = mi.GroupID;
                            cmd.Parameters[ideaid].Value = mi.IdeaID;
                            // IsNew is not copied from the model. It is derived from Tag: 1 when
                            // Tag is Add or CutAdd, otherwise 0. Whatever the caller put in
                            // mi.IsNew is ignored on insert, so a row's IsNew always agrees with
                            // its Tag at the moment it was written.
                            cmd.Parameters[isnew].Value = ((mi.Tag == MelrorixEnum.OnlineType.Add || mi.Tag == MelrorixEnum.OnlineType.CutAdd) ? 1 : 0);
                            // Enum members are stored as their numbers, and GetList turns those
                            // numbers back into enums, so both sides must use the same enum types.
                            cmd.Parameters[tag].Value = (int)mi.Tag;
                            cmd.Parameters[localstate].Value = (int)mi.LocalState;
                            // RepeatTag is stored as given. DataValidation compares it across rows
                            // of the same groups to find repeats.
                            cmd.Parameters[repeattag].Value = mi.RepeatTag;
                            cmd.Parameters[titletag].Value = (int)mi.TitleTag;
                            cmd.Parameters[description1tag].Value = (int)mi.Description1Tag;
                            cmd.Parameters[description2tag].Value = (int)mi.Description2Tag;
                            cmd.Parameters[visiturltag].Value = (int)mi.VisitUrlTag;
                            cmd.Parameters[showurltag].Value = (int)mi.ShowUrlTag;
                            cmd.Parameters[pausetag].Value = (int)mi.PauseTag;
                            // Pause is bound as a bool and read back by GetList through
                            // MyConvert.ToBool.
                            cmd.Parameters[pause].Value = mi.Pause;
                            cmd.Parameters[status].Value = (int)mi.Status;
                            cmd.Parameters[title].Value = mi.Title;
                            cmd.Parameters[description1].Value = mi.Description1;
                            cmd.Parameters[description2].Value = mi.Description2;
                            cmd.Parameters[visiturl].Value = mi.VisitUrl;
                            cmd.Parameters[showurl].Value = mi.ShowUrl;
                            // The caller sets both timestamps; Insert does not fill either with
                            // the current time.
                            cmd.Parameters[createtime].Value = mi.CreateTime;
                            cmd.Parameters[updatetime].Value = mi.UpdateTime;
                            cmd.Parameters[tagbackup].Value = (int)mi.TagBackup;
                            cmd.Parameters[titlebackup].Value = mi.TitleBackup;
                            cmd.Parameters[description1backup].Value = mi.Description1Backup;
                            cmd.Parameters[description2backup].Value = mi.Description2Backup;
                            cmd.Parameters[visiturlbackup].Value = mi.VisitUrlBackup;
                            cmd.Parameters[showurlbackup].Value = mi.ShowUrlBackup;
                            cmd.Parameters[pausebackup].Value = mi.PauseBackup;
                            // The report figures are written as the model holds them, with no
                            // rounding or derivation.
                            cmd.Parameters[rcost].Value = mi.RCost;
                            cmd.Parameters[rcpc].Value = mi.RCpc;
                            cmd.Parameters[rclick].Value = mi.RClick;
                            cmd.Parameters[rimpression].Value = mi.RImpression;
                            cmd.Parameters[rctr].Value = mi.RCtr;
                            // The mobile URL members are bound here, after the report figures, but
                            // binding by name means the position in this list does not matter.
                            cmd.Parameters[mobilevisiturl].Value = mi.MobileVisitUrl;
                            cmd.Parameters[mobilevisiturltag].Value = mi.MobileVisitUrlTag;
                            cmd.Parameters[mobilevisiturlbackup].Value = mi.MobileVisitUrlBackup;
                            cmd.Parameters[mobileshowurl].Value = mi.MobileShowUrl;
                            cmd.Parameters[mobileshowurltag].Value = mi.MobileShowUrlTag;
                            cmd.Parameters[mobileshowurlbackup].Value = mi.MobileShowUrlBackup;
                            // AuditFailedReason is stored as given, so a null in the model stays
                            // null in the row.
                            cmd.Parameters[auditfailedreason].Value = mi.AuditFailedReason;
                            // Each row is executed on its own. If one throws, the loop stops at
                            // that row and control jumps to the catch below.
                            cmd.ExecuteNonQuery();
                            // The row counter is advanced only when a callback exists, since it
                            // serves only progress reporting.
                            if (InsertAsyncCallbackEvent != null)
                            {
                                result.CurrentNumber++;
                                // Progress is reported once every 5000 rows, not per row. For
                                // example, 12000 rows give callbacks at 5000 and 10000, then one
                                // final callback after commit with CurrentNumber set to 12000.
                                // Without a callback nothing is counted here at all; that is
                                // harmless because CurrentNumber is overwritten with Totality
                                // after commit.
                                if (result.CurrentNumber % 5000 == 0)
                                {
                                    InsertAsyncCallbackEvent(new MyAsyncResult(result));
                                }
                            }
                            // Collects each distinct group uuid in order of first appearance, so
                            // the group counts can be refreshed once per group rather than once
                            // per row. List.Contains makes this a linear scan per row. A null
                            // Groupuuid is collected once like any other value.
                            if (!llGroupUuids.Contains(mi.Groupuuid))
                            {
                                llGroupUuids.Add(mi.Groupuuid);
                            }
                        }
                    }
                    // Reaching this line means every row ran without throwing.
                    MyLog.DalSqlite.Print.Debug("Commit Insert Idea");
                    // Nothing written in the loop is visible to other connections until this
                    // commit.
                    action.Commit();
                    MyLog.DalSqlite.Print.Debug("End Insert Idea");

                    // The success state is set only after the commit. A callback that sees Succeed
                    // can rely on all rows having been stored.
                    result.State = MyAsyncCallbackModel.StateType.Succeed;
                    // After a successful commit the reported number is set to the total, even if
                    // no intermediate callback ran.
                    result.CurrentNumber = result.Totality;
                    // This final callback comes before the group counts are refreshed, so a
                    // listener reacting to it may still read the old counts.
                    if (InsertAsyncCallbackEvent != null)
                    {
                        InsertAsyncCallbackEvent(new MyAsyncResult(result));
                    }
                    // The group counts are refreshed only after the commit, so they are computed
                    // from the rows just written. They run outside the transaction above; they are
                    // not undone if a later step fails.
                    if (llGroupUuids != null && llGroupUuids.Count > 0)
                    {
                        // The two count refreshes take the same list of groups. The first handles
                        // local states and the second tags, as their names say.
                        DOther.updateLocalStateCount(key, llGroupUuids);
                        DOther.updateTagCount(key, llGroupUuids);
                    }
                }
                catch (Exception err)
                {
                    // Any failure in a row undoes every row of this call, because all rows share
                    // one transaction. The exception is logged and reported through the callback
                    // as Failed, but it is not rethrown. A caller without a callback gets no
                    // signal that nothing was stored.
                    MyLog.DalSqlite.Print.Debug("Rollback Insert Idea", err);
                    // Rollback undoes every row executed in this call, including those already
                    // reported by a progress callback.
                    action.Rollback();
                    // CurrentNumber is left at the last counted row, so a failure report shows
                    // roughly how far the loop got.
                    result.State = MyAsyncCallbackModel.StateType.Failure;
                    if (InsertAsyncCallbackEvent != null)
                    {
                        InsertAsyncCallbackEvent(new MyAsyncResult(result));
                    }
                }
                finally
                {
                    // This clears only the local reference; the caller's list is not emptied.
                    list = null;
                }
            }

        }

        /// <summary>
        /// 选择器更改数据
        /// </summary>
        /// <param name="key">连接关键字</param>
        /// <param name="list">数据链表</param>
        /// <param name="UpdateAsyncCallbackEvnet">修改的回调事件</param>
        public void Update(DBKey key, List<MIdea> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            // As in Insert, an empty or null list returns without any callback.
            if (list == null || list.Count < 1)
            {
                return;
            }
            MyLog.DalSqlite.Print.Debug("Begin Update Idea");
            // A separate result type is used for updates, but it is filled and reported the same
            // way as Insert's.
            UpdateAsyncCallbackEvnetResult result = new UpdateAsyncCallbackEvnetResult();
            result.State = MyAsyncCallbackModel.StateType.Active;
            result.Totality = list.Count;
            // The connection is taken from ManagerConnection for this key and the transaction
            // below is begun on it.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            using (DbTransaction action = conn.BeginTransaction())
            {
                try
                {
                    // Collects the group of every model in the list, even models whose update is
                    // skipped below.
                    List<string> llGroupUuids = new List<string>();
                    string ideauuid = EIdea.Ideauuid.ToString();
                    string groupuuid = EIdea.Groupuuid.ToString();
                    string planuuid = EIdea.Planuuid.ToString();
                    string cpcplanid = EIdea.CpcPlanId.ToString();
                    string groupid = EIdea.GroupID.ToString();
                    string ideaid = EIdea.IdeaID.ToString();
                    string isnew = EIdea.IsNew.ToString();
                    string tag = EIdea.Tag.ToString();
                    string localstate = EIdea.LocalState.ToString();
                    string repeattag = EIdea.RepeatTag.ToString();
                    string titletag = EIdea.TitleTag.ToString();
                    string description1tag = EIdea.Description1Tag.ToString();
                    string description2tag = EIdea.Description2Tag.ToString();
                    string visiturltag = EIdea.VisitUrlTag.ToString();
                    string showurltag = EIdea.ShowUrlTag.ToString();
                    string pausetag = EIdea.PauseTag.ToString();
                    string pause = EIdea.Pause.ToString();
                    string status = EIdea.Status.ToString();
                    string title = EIdea.Title.ToString();
                    string description1 = EIdea.Description1.ToString();
                    string description2 = EIdea.Description2.ToString();
                    string visiturl = EIdea.VisitUrl.ToString();
                    string showurl = EIdea.ShowUrl.ToString();
                    string createtime = EIdea.CreateTime.ToString();
                    string updatetime = EIdea.UpdateTime.ToString();
                    string tagbackup = EIdea.TagBackup.ToString();
                    string titlebackup = EIdea.TitleBackup.ToString();
                    string description1backup = EIdea.Description1Backup.ToString();
                    string description2backup = EIdea.Description2Backup.ToString();
                    string visiturlbackup = EIdea.VisitUrlBackup.ToString();
                    string showurlbackup = EIdea.ShowUrlBackup.ToString();
                    string pausebackup = EIdea.PauseBackup.ToString();
                    string rcost = EIdea.RCost.ToString();
                    string rcpc = EIdea.RCpc.ToString();
                    string rclick = EIdea.RClick.ToString();
                    string rimpression = EIdea.RImpression.ToString();
                    string rctr = EIdea.RCtr.ToString();
                    //shadowstatus 没用
                    string auditfailedreason = EIdea.AuditFailedReason.ToString();
                    string mobilevisiturl = EIdea.MobileVisitUrl.ToString();
                    string mobilevisiturltag = EIdea.MobileVisitUrlTag.ToString();
                    string mobilevisiturlbackup = EIdea.MobileVisitUrlBackup.ToString();
                    string mobileshowurl = EIdea.MobileShowUrl.ToString();
                    string mobileshowurltag = EIdea.MobileShowUrlTag.ToString();
                    string mobileshowurlbackup = EIdea.MobileShowUrlBackup.ToString();

                    // Each row gets its own statement, because the set of enabled columns can
                    // differ from row to row. The statement cannot be prepared once as in Insert.
                    foreach (MIdea mi in list)
                    {
                        // A fresh builder and parameter list are made for each model, so
                        // parameters from one row never leak into the next.
                        StringBuilder sb = new StringBuilder(2048);
                        List<SQLiteParameter> ls = new List<SQLiteParameter>();
                        // Only the Idea table is updated; the joined plan, group and shadow rows
                        // are not touched.
                        sb.Append("UPDATE [Idea] SET ");
                        // The Ideauuid parameter is always added, because the WHERE clause below
                        // matches the row by it. Ideauuid itself is never part of the SET list, so
                        // an update can never change a row's uuid.
                        ls.Add(new SQLiteParameter() { ParameterName = ideauuid, Value = mi.Ideauuid });
                        // Only members whose IsEnabled_ flag is set are written. A field changed
                        // on the model without its flag being set keeps its stored value.
                        if (mi.IsEnabled_Groupuuid)
                        {
                            sb.Append(groupuuid + "=@" + groupuuid + ",");
                            // The parameter name equals the column name, matching the @name
                            // placeholder written just above.
                            ls.Add(new SQLiteParameter() { ParameterName = groupuuid, Value = mi.Groupuuid });
                        }
                        if (mi.IsEnabled_Planuuid)
                        {
                            sb.Append(planuuid + "=@" + planuuid + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = planuuid, Value = mi.Planuuid });
                        }
                        if (mi.IsEnabled_CpcPlanId)
                        {
                            sb.Append(cpcplanid + "=@" + cpcplanid + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = cpcplanid, Value = mi.CpcPlanId });
                        }
                        if (mi.IsEnabled_GroupID)
                        {
                            sb.Append(groupid + "=@" + groupid + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = groupid, Value = mi.GroupID });
                        }
                        if (mi.IsEnabled_IdeaID)
                        {
                            sb.Append(ideaid + "=@" + ideaid + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = ideaid, Value = mi.IdeaID });
                        }
                        if (mi.IsEnabled_IsNew)
                        {
                            sb.Append(isnew + "=@" + isnew + ",");
                            // Unlike Insert, IsNew here is taken from the model and is not derived
                            // from Tag. Changing Tag through Update therefore leaves IsNew as it
                            // was unless IsNew is enabled too.
                            ls.Add(new SQLiteParameter() { ParameterName = isnew, Value = mi.IsNew });
                        }
                        if (mi.IsEnabled_Tag)
                        {
                            sb.Append(tag + "=@" + tag + ",");
                            // Enum members are written as their numbers, like in Insert, so rows
                            // written by either method read back the same.
                            ls.Add(new SQLiteParameter() { ParameterName = tag, Value = (int)mi.Tag });
                        }
                        if (mi.IsEnabled_LocalState)
                        {
                            sb.Append(localstate + "=@" + localstate + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = localstate, Value = (int)mi.LocalState });
                        }
                        if (mi.IsEnabled_RepeatTag)
                        {
                            sb.Append(repeattag + "=@" + repeattag + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = repeattag, Value = mi.RepeatTag });
                        }
                        if (mi.IsEnabled_TitleTag)
                        {
                            sb.Append(titletag + "=@" + titletag + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = titletag, Value = (int)mi.TitleTag });
                        }
                        if (mi.IsEnabled_Description1Tag)
                        {
                            sb.Append(description1tag + "=@" + description1tag + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = description1tag, Value = (int)mi.Description1Tag });
                        }
                        if (mi.IsEnabled_Description2Tag)
                        {
                            sb.Append(description2tag + "=@" + description2tag + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = description2tag, Value = (int)mi.Description2Tag });
                        }
                        if (mi.IsEnabled_VisitUrlTag)
                        {
                            sb.Append(visiturltag + "=@" + visiturltag + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = visiturltag, Value = (int)mi.VisitUrlTag });
                        }
                        if (mi.IsEnabled_ShowUrlTag)
                        {
                            sb.Append(showurltag + "=@" + showurltag + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = showurltag, Value = (int)mi.ShowUrlTag });
                        }
                        if (mi.IsEnabled_MobileVisitUrlTag)
                        {
                            sb.Append(mobilevisiturltag + "=@" + mobilevisiturltag + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = mobilevisiturltag, Value = (int)mi.MobileVisitUrlTag });
                        }
                        if (mi.IsEnabled_MobileShowUrlTag)
                        {
                            sb.Append(mobileshowurltag + "=@" + mobileshowurltag + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = mobileshowurltag, Value = (int)mi.MobileShowUrlTag });
                        }
                        if (mi.IsEnabled_PauseTag)
                        {
                            sb.Append(pausetag + "=@" + pausetag + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = pausetag, Value = (int)mi.PauseTag });
                        }
                        if (mi.IsEnabled_Pause)
                        {
                            sb.Append(pause + "=@" + pause + ",");
                            // Pause is bound as a bool, matching Insert.
                            ls.Add(new SQLiteParameter() { ParameterName = pause, Value = mi.Pause });
                        }
                        if (mi.IsEnabled_Status)
                        {
                            sb.Append(status + "=@" + status + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = status, Value = (int)mi.Status });
                        }
                        if (mi.IsEnabled_Title)
                        {
                            sb.Append(title + "=@" + title + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = title, Value = mi.Title });
                        }
                        if (mi.IsEnabled_Description1)
                        {
                            sb.Append(description1 + "=@" + description1 + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = description1, Value = mi.Description1 });
                        }
                        if (mi.IsEnabled_Description2)
                        {
                            sb.Append(description2 + "=@" + description2 + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = description2, Value = mi.Description2 });
                        }
                        if (mi.IsEnabled_VisitUrl)
                        {
                            sb.Append(visiturl + "=@" + visiturl + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = visiturl, Value = mi.VisitUrl });
                        }
                        if (mi.IsEnabled_ShowUrl)
                        {
                            sb.Append(showurl + "=@" + showurl + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = showurl, Value = mi.ShowUrl });
                        }
                        if (mi.IsEnabled_MobileVisitUrl)
                        {
                            sb.Append(mobilevisiturl + "=@" + mobilevisiturl + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = mobilevisiturl, Value = mi.MobileVisitUrl });
                        }
                        if (mi.IsEnabled_MobileShowUrl)
                        {
                            sb.Append(mobileshowurl + "=@" + mobileshowurl + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = mobileshowurl, Value = mi.MobileShowUrl });
                        }
                        if (mi.IsEnabled_CreateTime)
                        {
                            sb.Append(createtime + "=@" + createtime + ",");
                            // CreateTime can be overwritten by Update when its flag is set;
                            // nothing keeps it fixed after insert.
                            ls.Add(new SQLiteParameter() { ParameterName = createtime, Value = mi.CreateTime });
                        }
                        if (mi.IsEnabled_UpdateTime)
                        {
                            sb.Append(updatetime + "=@" + updatetime + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = updatetime, Value = mi.UpdateTime });
                        }
                        if (mi.IsEnabled_TagBackup)
                        {
                            sb.Append(tagbackup + "=@" + tagbackup + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = tagbackup, Value = (int)mi.TagBackup });
                        }
                        if (mi.IsEnabled_TitleBackup)
                        {
                            sb.Append(titlebackup + "=@" + titlebackup + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = titlebackup, Value = mi.TitleBackup });
                        }
                        if (mi.IsEnabled_Description1Backup)
                        {
                            sb.Append(description1backup + "=@" + description1backup + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = description1backup, Value = mi.Description1Backup });
                        }
                        if (mi.IsEnabled_Description2Backup)
                        {
                            sb.Append(description2backup + "=@" + description2backup + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = description2backup, Value = mi.Description2Backup });
                        }
                        if (mi.IsEnabled_VisitUrlBackup)
                        {
                            sb.Append(visiturlbackup + "=@" + visiturlbackup + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = visiturlbackup, Value = mi.VisitUrlBackup });
                        }
                        if (mi.IsEnabled_ShowUrlBackup)
                        {
                            sb.Append(showurlbackup + "=@" + showurlbackup + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = showurlbackup, Value = mi.ShowUrlBackup });
                        }
                        if (mi.IsEnabled_MobileVisitUrlBackup)
                        {
                            sb.Append(mobilevisiturlbackup + "=@" + mobilevisiturlbackup + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = mobilevisiturlbackup, Value = mi.MobileVisitUrlBackup });
                        }
                        if (mi.IsEnabled_MobileShowUrlBackup)
                        {
                            sb.Append(mobileshowurlbackup + "=@" + mobileshowurlbackup + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = mobileshowurlbackup, Value = mi.MobileShowUrlBackup });
                        }
                        if (mi.IsEnabled_PauseBackup)
                        {
                            sb.Append(pausebackup + "=@" + pausebackup + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = pausebackup, Value = mi.PauseBackup });
                        }
                        if (mi.IsEnabled_RCost)
                        {
                            sb.Append(rcost + "=@" + rcost + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = rcost, Value = mi.RCost });
                        }
                        if (mi.IsEnabled_RCpc)
                        {
                            sb.Append(rcpc + "=@" + rcpc + ",");
                            // The report figures can be updated one by one; an enabled RCost does
                            // not imply that RCpc or RClick change.
                            ls.Add(new SQLiteParameter() { ParameterName = rcpc, Value = mi.RCpc });
                        }
                        if (mi.IsEnabled_RClick)
                        {
                            sb.Append(rclick + "=@" + rclick + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = rclick, Value = mi.RClick });
                        }
                        if (mi.IsEnabled_RImpression)
                        {
                            sb.Append(rimpression + "=@" + rimpression + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = rimpression, Value = mi.RImpression });
                        }
                        if (mi.IsEnabled_RCtr)
                        {
                            sb.Append(rctr + "=@" + rctr + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = rctr, Value = mi.RCtr });
                        }
                        // AuditFailedReason is the last member checked. There is no flag for
                        // ShadowStatus, so Update never writes that column.
                        if (mi.IsEnabled_AuditFailedReason)
                        {
                            sb.Append(auditfailedreason + "=@" + auditfailedreason + ",");
                            ls.Add(new SQLiteParameter() { ParameterName = auditfailedreason, Value = mi.AuditFailedReason });
                        }
                        // Every SET entry ends with a comma; the last one is trimmed so that the
                        // WHERE clause follows a valid list.
                        if (sb.ToString().EndsWith(","))
                        {
                            sb.Remove(sb.Length - 1, 1);
                        }
                        // Rows are matched only by Ideauuid. A model whose uuid matches no stored
                        // row updates nothing, and no error is raised.
                        sb.Append(" WHERE " + EIdea.Ideauuid.ToString() + "=@" + EIdea.Ideauuid.ToString());
                        // The Ideauuid parameter is always present, so a count of 1 means no
                        // member was enabled. Executing then would produce "UPDATE [Idea] SET
                        // WHERE ...", which is invalid, so the statement is skipped. For example,
                        // a model with only IsEnabled_Title set gives two parameters and runs.
                        if (ls.Count > 1)
                        {
                            // The statement is run through ManagerSqlite by key, with the
                            // parameters built for this model only.
                            ManagerSqlite.ExecuteNonQuery(key, sb.ToString(), ls.ToArray());
                        }
                        if (UpdateAsyncCallbackEvnet != null)
                        {
                            // The counter advances for every model, including those whose
                            // statement was skipped, so progress counts models, not changed rows.
                            result.CurrentNumber++;
                            // Same 5000-row reporting step as Insert. The final callback after
                            // commit always reports CurrentNumber equal to Totality.
                            if (result.CurrentNumber % 5000 == 0)
                            {
                                UpdateAsyncCallbackEvnet(new MyAsyncResult(result));
                            }
                        }
                        // The group taken is the model's Groupuuid whether or not that member was
                        // enabled for writing. A model that moves an idea to another group adds
                        // only the new group, not the old one.
                        if (!llGroupUuids.Contains(mi.Groupuuid))
                        {
                            llGroupUuids.Add(mi.Groupuuid);
                        }
                    }
                    MyLog.DalSqlite.Print.Debug("Commit Update Idea");
                    // All per-row updates become visible together at this commit.
                    action.Commit();
                    MyLog.DalSqlite.Print.Debug("End Update Idea");
                    result.State = MyAsyncCallbackModel.StateType.Succeed;
                    // CurrentNumber is set to the list size, even if some models were skipped for
                    // having no enabled members.
                    result.CurrentNumber = result.Totality;
                    if (UpdateAsyncCallbackEvnet != null)
                    {
                        UpdateAsyncCallbackEvnet(new MyAsyncResult(result));
                    }
                    // The count refresh is wrapped in a second transaction that is begun only
                    // after the first one has committed. The group counts are therefore written
                    // separately from the edited rows.
                    DbTransaction action2 = conn.BeginTransaction();
                    if (llGroupUuids != null && llGroupUuids.Count > 0)
                    {
                        DOther.updateLocalStateCount(key, llGroupUuids);
                        DOther.updateTagCount(key, llGroupUuids);
                    }
                    // This second transaction contains only the count refresh. If that refresh
                    // throws, control goes to the catch below, where the first transaction has
                    // already been committed.
                    action2.Commit();
                }
                catch (Exception err)
                {
                    // A failure in any row rolls back all updated rows of this call. As in Insert,
                    // it is reported only through the callback and the log, not rethrown.
                    MyLog.DalSqlite.Print.Debug("Rollback Update Idea", err);
                    // Rollback undoes every row statement run in this call.
                    action.Rollback();
                    result.State = MyAsyncCallbackModel.StateType.Failure;
                    if (UpdateAsyncCallbackEvnet != null)
                    {
                        UpdateAsyncCallbackEvnet(new MyAsyncResult(result));
                    }
                }
                finally
                {
                    list = null;
                }
            }
        }

        /// <summary>
        /// 选择器删除数据
        /// </summary>
        /// <param name="key">连接关键字</param>
        /// <param name="wheres">条件链表</param>
        /// <param name="DeleteAsyncCallbackEvnet">删除的回调事件</param>
        public void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Delete has no early return; it runs whatever wheres it is given.
            MyLog.DalSqlite.Print.Debug("Begin Delete Idea");
            // Delete never sets Totality or counts rows, so its callback reports only the state.
            DeleteAsyncCallbackEvnetResult result = new DeleteAsyncCallbackEvnetResult();
            result.State = MyAsyncCallbackModel.StateType.Active;
            // The connection comes from ManagerConnection for this key, and the transaction below
            // is begun on it.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            // This transaction is not in a using block. It ends only through the Commit or
            // Rollback calls below.
            DbTransaction action = conn.BeginTransaction();
            // sb and ls are declared before the try so that the catch can log the built SQL.
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> ls = new List<SQLiteParameter>();
            try
            {
                // The statement names only the Idea table, so rows in other tables that refer to
                // the deleted ideas are left as they are.
                sb.Append("DELETE FROM [Idea] ");
                // The where helper fills both the clause text and its parameters in one call.
                MyTools.GetWhere(wheres, ref sb, ref ls);
                // Starts as an empty list, so when wheres is null the check before the refresh
                // finds nothing to do.
                List<string> groupUuids = new List<string>();
                // The affected groups are read before the delete, because the matching rows and
                // their Groupuuid values no longer exist afterwards. With null wheres every row is
                // deleted, but no groups are collected, so no counts are refreshed.
                if (wheres != null)
                {
                    // GetDistinctGroupUuids returns null when its query fails. The null check
                    // before the refresh below covers that case.
                    groupUuids = GetDistinctGroupUuids(key, wheres);
                }
                // The DELETE and the group lookup use the same wheres and the same built clause,
                // so both see the same set of rows.
                ManagerSqlite.ExecuteNonQuery(key, sb.ToString(), ls.ToArray());
                MyLog.DalSqlite.Print.Debug("Commit Delete Idea");
                // The delete is committed before the counts are refreshed, so the counts no longer
                // include the removed rows.
                action.Commit();
                MyLog.DalSqlite.Print.Debug("End Delete Idea");
                // GetDistinctGroupUuids builds its own copy of the where clause with its own
                // parameter list, separate from sb and ls. Its groups are the ones whose counts
                // change here.
                if (groupUuids != null && groupUuids.Count > 0)
                {
                    DOther.updateLocalStateCount(key, groupUuids);
                    DOther.updateTagCount(key, groupUuids);
                }
                // Success is set only after both the commit and the count refresh have returned
                // without throwing.
                result.State = MyAsyncCallbackModel.StateType.Succeed;
                // Totality is not assigned anywhere in Delete, so the reported CurrentNumber is
                // whatever default the result type starts with, not the number of rows deleted.
                result.CurrentNumber = result.Totality;
                if (DeleteAsyncCallbackEvnet != null)
                {
                    DeleteAsyncCallbackEvnet(new MyAsyncResult(result));
                }
            }
            catch (Exception err)
            {
                // The built SQL is logged with the error so that the condition which failed can be
                // seen. Parameter values are not part of that text.
                MyLog.DalSqlite.Print.Debug("Rollback Delete Idea " + sb.ToString(), err);
                // Rolling back here restores every matched row, since the delete ran inside this
                // transaction.
                action.Rollback();
                result.State = MyAsyncCallbackModel.StateType.Failure;
                if (DeleteAsyncCallbackEvnet != null)
                {
                    DeleteAsyncCallbackEvnet(new MyAsyncResult(result));
                }
            }
            finally
            {
                // These assignments clear only local references; the caller's wheres list is not
                // changed.
                sb = null;
                ls = null;
                wheres = null;
            }
        }

        /// <summary>
        /// 返回第一行第一列数据
        /// </summary>
        public object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            // Builds a single-value query from a column expression plus the usual where, group,
            // sort and limit fragments.
            MyLog.DalSqlite.Print.Debug("Begin ExecuteScalar Idea");

            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> ls = new List<SQLiteParameter>();
            try
            {
                // The column text is placed into the SQL as given, so it may be any expression,
                // such as count(1) or max(IdeaID). Only the where values are bound as parameters.
                sb.Append("SELECT " + column + " FROM [Idea]");
                // The where fragment follows "[Idea]" with no space added here, so it relies on
                // the helper's text starting with its own separator.
                MyTools.GetWhere(wheres, ref sb, ref ls);
                sb.Append(MyTools.GroupToString(group));
                sb.Append(MyTools.SortToString(sorts));
                sb.Append(MyTools.LimitToString(limit));
                // The value returned is whatever ManagerSqlite.ExecuteScalar gives for the first
                // column of the first row.
                return ManagerSqlite.ExecuteScalar(key, sb.ToString(), ls.ToArray());
            }
            catch (Exception err)
            {
                // A failed query returns null, which cannot be told apart from a query that
                // matched no row. The caller sees the failure only in the log.
                MyLog.DalSqlite.Print.Debug("ExecuteScalar Idea " + sb.ToString(), err);
                // Null here means the query threw; the error and the built SQL are in the debug
                // log.
                return null;
            }
            finally
            {
                // The finally block runs after the return value has been computed, so clearing
                // these locals does not affect the result or the logging in the catch.
                sb = null;
                ls = null;
                wheres = null;
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar Idea");
            }

        }

        /// <summary>
        /// 返回第一行第一列数据
        /// </summary>
        public object ExecuteScalarCustom(DBKey key, string queryString)
        {
            // The same begin and end messages as ExecuteScalar are logged, so the two methods
            // cannot be told apart in the log.
            MyLog.DalSqlite.Print.Debug("Begin ExecuteScalar Idea");

            try
            {
                // The query text is run exactly as passed, with no parameters. It returns null
                // both on failure and when there is no row.
                return ManagerSqlite.ExecuteScalar(key, queryString, null);
            }
            catch (Exception err)
            {
                // The query text is logged as given when it fails.
                MyLog.DalSqlite.Print.Debug("ExecuteScalar Idea " + queryString, err);
                return null;
            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar Idea");
            }

        }

        /// <summary>
        /// 执行根据查询语句
        /// </summary>
        /// <param name="sqlString">查询语句</param>
        public void ExecuteNonQuery(DBKey key, string sqlString)
        {
            // Runs one caller-written statement in its own transaction on this key's connection.
            MyLog.DalSqlite.Print.Debug("Begin ExecuteNonQuery Idea");
            try
            {
                // The connection is the one ManagerConnection holds for this key.
                SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
                using (DbTransaction action = conn.BeginTransaction())
                {

                    // The statement is run through the shared helper by key inside the
                    // transaction begun above. It commits only when the helper returns without
                    // throwing.
                    ManagerSqlite.ExecuteNonQuery(key, sqlString, null);
                    // If the helper throws, Commit is skipped and the using block disposes the
                    // transaction without committing it.
                    action.Commit();
                }
            }
            catch (Exception err)
            {
                // Failures are logged at error level and swallowed; the caller is not told the
                // statement failed.
                MyLog.DalSqlite.Print.Error("ExecuteNonQuery Idea " + sqlString, err);
            }
            finally
            {
                // The end message is logged on both the success and the failure path.
                MyLog.DalSqlite.Print.Debug("End ExecuteNonQuery Idea");
            }
        }

        /// <summary>
        /// Sets LocalState for the rows of the given groups according to whether their repeattag is
        /// shared with another row. The first tag list is used to clear the flag and the second to
        /// set it. A null columns array does nothing.
        /// </summary>
        public void DataValidation(DBKey key, string[] groupuuids, string[] aRepTags, string[] bRepTags, params EValidationcolumn[] columns)
        {
            // Only a null array returns here. An empty array passes on, builds no SQL and is
            // stopped by the length check below.
            if (columns == null)
            {
                return;
            }
            // 512 is only the initial buffer size; both statements together can be longer.
            StringBuilder sb = new StringBuilder(512);
            // Columns other than Cpc and RepeatTag match no case and add nothing.
            foreach (EValidationcolumn col in columns)
            {
                switch (col)
                {
                    // Cpc and RepeatTag share one body. Listing both, or one twice, appends the
                    // same statements again; running them twice gives the same outcome, because
                    // each sets a fixed state from counts that do not depend on that state.
                    case EValidationcolumn.Cpc:
                    case EValidationcolumn.RepeatTag:
                        // Nothing is built without group uuids. Because this is the only branch
                        // that appends SQL, a non-empty statement below always means groupuuids is
                        // not null.
                        if (groupuuids != null)
                        {
                            // An empty first list skips only the reset statement; the duplicate
                            // statement below can still be built.
                            if (aRepTags != null && aRepTags.Length > 0)
                            {
                                // This resets rows to Succeed when their repeattag occurs at most
                                // once among the rows of the given groups whose repeattag is in
                                // the first list. For example, with aRepTags {7, 9}, tag 7 on one
                                // row and tag 9 on two rows, only the tag-7 row is reset. The
                                // tag-9 rows keep their current state.
                                sb.Append("update idea set localstate=" + (int)MelrorixEnum.ErrorCode.Succeed + " where repeattag in (" + JoinNumbers(aRepTags) + ") and groupuuid in ('" + JoinQuoted(groupuuids) + "') and repeattag in (select repeattag from (select repeattag,count(1) as num from idea where repeattag in (" + JoinNumbers(aRepTags) + ") and groupuuid in ('" + JoinQuoted(groupuuids) + "') group by repeattag) as t where t.num<=1);");
                            }
                            // A tag found in both lists is not handled twice: the first statement
                            // acts only when its count is at most 1, this one only when it is
                            // above 1, so each row gets exactly one outcome.
                            if (bRepTags != null && bRepTags.Length > 0)
                            {
                                // This marks every row of a repeattag occurring more than once
                                // within the given groups as a duplicate. For example, tag 9 on
                                // two rows in the same group sets both rows, not just the second.
                                // Counting is limited to the given groups, so the same tag in
                                // another group does not count as a repeat.
                                sb.Append("update idea set localstate=" + (int)MelrorixEnum.ErrorCode.IdeaTitleRepeat + " where repeattag in (" + JoinNumbers(bRepTags) + ") and groupuuid in ('" + JoinQuoted(groupuuids) + "') and repeattag in (select repeattag from (select repeattag,count(1) as num from idea where repeattag in (" + JoinNumbers(bRepTags) + ") and groupuuid in ('" + JoinQuoted(groupuuids) + "') group by repeattag) as t where t.num>1);");
                            }
                        }
                        // An empty groupuuids array is not null, so it still builds SQL, with
                        // groupuuid in ('') matching only rows whose group uuid is the empty
                        // string.
                        break;
                }
            }
            // No statement was built, either because no RepeatTag column was asked for or because
            // the lists were empty. Returning here skips the transaction and the count refresh.
            if (sb.Length == 0)
            {
                return;
            }

            // Only reached when at least one statement was built, so groupuuids is known not to be
            // null for the refresh below.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            using (DbTransaction action = conn.BeginTransaction())
            {
                try
                {
                    // Both updates run as one multi-statement text in one transaction, so either
                    // both take effect or neither does.
                    ManagerSqlite.ExecuteNonQuery(key, sb.ToString(), null);
                    // The commit comes before the refresh, so the counts are taken from the
                    // updated local states.
                    action.Commit();
                    // The count refresh runs after the commit and covers every group passed in,
                    // not only the groups whose rows actually changed.
                    DOther.updateLocalStateCount(key, new List<string>(groupuuids));
                    // The array is copied into a new list for each call because the refresh takes
                    // a list, not an array.
                    DOther.updateTagCount(key, new List<string>(groupuuids));
                }
                catch (Exception err)
                {
                    // Unlike Insert and Update, this failure is logged at error level; there is no
                    // callback to report it.
                    MyLog.DalSqlite.Print.Error("DataValidation Idea " + sb.ToString(), err);
                    // On failure both updates are rolled back, and the count refresh after the
                    // commit is skipped because it is never reached.
                    action.Rollback();
                }
            }
        }

        /// <summary>
        /// The text produced here is placed directly into the SQL string, not bound as a parameter.
        /// The quoting above is the only thing keeping values inside their literals.
        /// </summary>
        private static string JoinQuoted(string[] values)
        {
            // Single quotes inside each value are doubled so that the value stays inside its SQL
            // string literal. For example, it's becomes it''s. Values are joined with ',' and the
            // caller supplies the outer quotes: {a, b} gives a','b, which becomes 'a','b'. A null
            // element becomes an empty string.
            return string.Join("','", values.Select(v => v == null ? null : v.Replace("'", "''")));
        }

        /// <summary>
        /// Turns an array of tag texts into a comma-separated list of numbers, for use inside the
        /// parentheses of an SQL in clause.
        /// </summary>
        private static string JoinNumbers(string[] values)
        {
            // The parsed value is discarded; the variable exists only to satisfy TryParse's out
            // parameter.
            long number;
            // Values that are not whole numbers are dropped before the join, so only digits and
            // signs reach the SQL text. For example, {3, x, 5} gives 3,5.
            return string.Join(",", values.Where(v => long.TryParse(v, out number)));
        }

        /// <summary>
        /// Runs caller-written SQL and collects the distinct LocalState values it returns.
        /// </summary>
        public HashSet<int> GetCustomQueryLocalState(DBKey key, string sqlstring)
        {
            // A HashSet is used so that each state is counted once, no matter how many rows share
            // it.
            HashSet<int> ldl = new HashSet<int>();
            // The column name comes from the enum member, so it matches the name used by the other
            // reads.
            string localstate = EIdea.LocalState.ToString();
            // The query runs without parameters, so all of its values must already be in the text.
            using (IDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sqlstring, null))
            {
                while (reader.Read())
                {
                    // The custom query must return a column named LocalState. The HashSet keeps
                    // each state once, so the result tells which states occur, not how often.
                    ldl.Add(MyConvert.ToInt(reader[localstate]));
                }
            }
            // With no row, the set is empty, never null.
            return ldl;
        }

        /// <summary>
        /// Runs caller-written SQL and collects the Ideauuid values it returns.
        /// </summary>
        public List<string> GetCustomQuery(DBKey key, string sqlstring)
        {
            // The result keeps reader order, so any ORDER BY in the query decides the order of the
            // list.
            List<string> ldl = new List<string>();
            // The query text runs as given, with no parameters.
            using (IDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sqlstring, null))
            {
                while (reader.Read())
                {
                    // The custom query must return a column named Ideauuid; any other columns are
                    // ignored. Duplicates are kept, in reader order.
                    ldl.Add(reader[EIdea.Ideauuid.ToString()].ToString());
                }
            }
            // With no row, the list is empty, never null.
            return ldl;
        }

        /// <summary>
        /// Lists each group uuid that has at least one idea matching the filter.
        /// </summary>
        public List<string> GetDistinctGroupUuids(DBKey key, List<SqlWhere> wheres)
        {
            // Returns the groups of the ideas that match the filter. Delete uses this list to
            // choose which group counts to recompute.
            List<string> ldl = new List<string>();
            // A separate parameter list is built here, so a caller's own list is never reused.
            List<SQLiteParameter> ls = new List<SQLiteParameter>();
            StringBuilder sb = new StringBuilder();
            // DISTINCT makes each group appear once, however many of its ideas match.
            sb.Append("select DISTINCT Groupuuid from [Idea]");
            // The where clause comes from the same helper as the other queries, so the same wheres
            // always select the same ideas.
            MyTools.GetWhere(wheres, ref sb, ref ls);
            // Only the read is guarded; a failure while building the where clause above is not
            // caught here.
            try
            {
                // The reader is disposed by the using block even if a read throws.
                using (IDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), ls.ToArray()))
                {
                    while (reader.Read())
                    {
                        // A stored null group uuid comes back as DBNull, whose ToString is the
                        // empty string, so it is listed as "".
                        ldl.Add(reader["Groupuuid"].ToString());
                    }
                }
            }
            catch (Exception err)
            {
                MyLog.DalSqlite.Print.Error("ExecuteScalar Idea " + sb.ToString(), err);
                // Returns null on a failed query but an empty list when nothing matched. Callers
                // must handle both results.
                return null;
            }
            finally
            {
                // This message is logged on both the success and the failure path.
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar Idea");
            }
            // Groups appear in whatever order SQLite returns the distinct values, since no sort is
            // applied.
            return ldl;
        }
        #endregion
    }
}
