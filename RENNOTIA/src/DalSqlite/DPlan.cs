/*
 * Reads and writes rows of the [Plan] SQLite table for a given DBKey and maps them to and from
 * MPlan objects. The read methods build a SELECT from EPlan member names and let MyTools append
 * the WHERE, GROUP, ORDER and LIMIT text together with its bound parameters. Each reader cell is
 * then converted with MyConvert or, for array and list columns, with MyJson. Insert, Update and
 * Delete open a transaction on the connection that ManagerConnection returns for the key and
 * report through an optional AsyncCallback; the result object's State moves from Active to Succeed
 * or Failure. The two DataValidation overloads recompute the tag and localstate columns with SQL
 * scripts. AddInParameters supplies the numbered IN-list placeholders shared by the scoped
 * overload and GetDistinctColumnValuesByUuids.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RENNOTIA.Model;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using RENNOTIA.DalSqlite.Common;
using MyTools = RENNOTIA.DalSqlite.Common.MyTools;
using System.ComponentModel;
using RENNOTIA.Common;
using RENNOTIA.Log;

namespace RENNOTIA.DalSqlite
{
    /// <summary>
    /// SQLite-backed store for rows of the [Plan] table. Every method takes a DBKey that picks the
    /// database connection. Column names are always taken from EPlan member names, so an EPlan
    /// member and its table column must keep the same spelling.
    /// </summary>
    public class DPlan : RENNOTIA.DalInterface.IPlan
    {

        /// <summary>
        /// 获得表数据
        /// </summary>
        public DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit,
            params EPlan[] columns)
        {
            // The statement text and its parameter list are built side by side and are only
            // combined at the final call. GetWhere receives both by reference so it can extend
            // them in one step. Any placeholder it writes into the text must have a matching entry
            // in the list.
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            sb.Append("SELECT ");
            // A null or empty column list means all columns.
            if (columns == null || columns.Length == 0)
            {
                // With * the DataTable receives every column the table currently has, in table
                // order. The explicit column list used by GetList and GetBindingList does not
                // apply here, because nothing in this method reads columns by name.
                sb.Append("*");
            }
            else
            {
                foreach (EPlan col in columns)
                {
                    // col.ToString() gives the enum member name, and that name is used directly as
                    // the column name. For example, columns {Budget, Pause} append "Budget," and
                    // then "Pause,". Passing the same member twice selects that column twice.
                    sb.Append(col.ToString() + ",");
                }
                // Each chosen column is written with a trailing comma, and the last comma is
                // trimmed here.
                if (sb.ToString().EndsWith(","))
                {
                    // This branch only runs with at least one column, so the text always ends with
                    // a comma at this point. For example, "SELECT Budget,Pause," becomes "SELECT
                    // Budget,Pause".
                    sb.Remove(sb.Length - 1, 1);
                }
            }
            // The brackets quote Plan as an identifier, since PLAN is also an SQLite keyword. The
            // surrounding spaces keep the select list and whatever GetWhere appends from running
            // together.
            sb.Append(" FROM [Plan] ");
            // The WHERE text and its bound parameters are produced together. The group, sort and
            // limit clauses are then appended in that order.
            MyTools.GetWhere(wheres,ref sb,ref parameters);
            // SQLite accepts these clauses only in the order GROUP BY, ORDER BY, LIMIT. The three
            // appends must therefore stay in this sequence if the helpers return non-empty text.
            sb.Append(MyTools.GroupToString(group));
            sb.Append(MyTools.SortToString(sorts));
            sb.Append(MyTools.LimitToString(limit));
            // The parameter list becomes an array only after every clause has had its chance to
            // add to it. The DataTable is returned exactly as ManagerSqlite produces it, without
            // any mapping to MPlan.
            return ManagerSqlite.GetTable(key, sb.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// 获得泛型集合类型返回
        /// </summary>
        public List<MPlan> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, 
            SqlLimit limit, params EPlan[] columns)
        {
            // The statement is built the same way as in GetTable. The difference is that the rows
            // are mapped into MPlan objects rather than returned as a DataTable.
            StringBuilder sql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            sql.Append("SELECT ");
            // A null array and an empty array are treated the same: both select the full fixed
            // column list.
            if (columns == null || columns.Length == 0)
            {
                // The default list names every column explicitly instead of using *, so that every
                // field read below is guaranteed to be present.
                sql.Append("Planuuid,Accountuuid,AccountID,CpcPlanId,IsNew,LocalState,Tag,RepeatTag,BudgetTag,ExcludeIpsTag,RegionsTag,NegativeWordsTag,ExactNegativeWordsTag,ShowProbTag,PauseTag,JoinUnionTag,CpcPlanNameTag,OfflineTimeTag,ScheduleTag,CpcPlanName,Budget,ShowProb,Pause,JoinUnion,UntionPrice,Status,Regions,MobilePriceRate,ExcludeIps,NegativeWords,ExactNegativeWords,OfflineTime,Schedule,IsAccountRegions,CreateTime,UpdateTime,RCost,RCpc,RClick,RImpression,RCtr,TagBackup,BudgetBackup,ShowProbBackup,PauseBackup,JoinUnionBackup,RegionsBackup,ExcludeIpsBackup,NegativeWordsBackup,ExactNegativeWordsBackup,CpcPlanNameBackup,OfflineTimeBackup,ScheduleBackup,MobilePriceRateBackup,MobilePriceRateTag");
            }
            else
            {
                foreach (EPlan col in columns)
                {
                    // In this branch only the listed columns reach the reader. The flag variables
                    // below therefore have to stop the mapping loop from asking for any other
                    // column name, which would not exist in the result.
                    sql.Append(col.ToString() + ",");
                }
                if (sql.ToString().EndsWith(","))
                {
                    sql.Remove(sql.Length - 1, 1);
                }
            }
            // The brackets quote the table name, and the trailing space separates it from the
            // clauses appended next.
            sql.Append(" FROM [Plan] ");
            // The WHERE text and its parameters come from the same call, so filters given as
            // SqlWhere values end up as bound parameters in the list passed to the reader.
            MyTools.GetWhere(wheres, ref sql, ref parameters);
            sql.Append(MyTools.GroupToString(group));
            sql.Append(MyTools.SortToString(sorts));
            // LIMIT is appended last. The helpers' output must follow the GROUP BY, ORDER BY,
            // LIMIT order that SQLite requires.
            sql.Append(MyTools.LimitToString(limit));
            // Each flag starts true when no columns were requested and false otherwise. The switch
            // below turns on the flags for the requested columns, and a flag decides whether its
            // field is read from the row.
            bool planuuid = columns == null || columns.Length == 0;
            // One flag exists per MPlan field that can be read. Every flag gets the same starting
            // value, so a full read sets all of them together.
            bool accountuuid = columns == null || columns.Length == 0;
            bool AccountID = columns == null || columns.Length == 0;
            bool CpcPlanId = columns == null || columns.Length == 0;
            bool IsNew = columns == null || columns.Length == 0;
            bool LocalState = columns == null || columns.Length == 0;
            bool Tag = columns == null || columns.Length == 0;
            bool RepeatTag = columns == null || columns.Length == 0;
            bool BudgetTag = columns == null || columns.Length == 0;
            bool ExcludeIpsTag = columns == null || columns.Length == 0;
            bool RegionsTag = columns == null || columns.Length == 0;
            // This flag guards the MobilePriceRateTag column even though its name drops "Rate".
            // The switch and the reading loop both use this variable for that column.
            bool MobilePriceTag = columns == null || columns.Length == 0;
            bool NegativeWordsTag = columns == null || columns.Length == 0;
            bool ExactNegativeWordsTag = columns == null || columns.Length == 0;
            bool ShowProbTag = columns == null || columns.Length == 0;
            bool PauseTag = columns == null || columns.Length == 0;
            bool JoinUnionTag = columns == null || columns.Length == 0;
            bool CpcPlanNameTag = columns == null || columns.Length == 0;
            bool OfflineTimeTag = columns == null || columns.Length == 0;
            bool ScheduleTag = columns == null || columns.Length == 0;
            bool CpcPlanName = columns == null || columns.Length == 0;
            bool Budget = columns == null || columns.Length == 0;
            bool ShowProb = columns == null || columns.Length == 0;
            bool Pause = columns == null || columns.Length == 0;
            bool JoinUnion = columns == null || columns.Length == 0;
            bool UntionPrice = columns == null || columns.Length == 0;
            bool Status = columns == null || columns.Length == 0;
            bool Regions = columns == null || columns.Length == 0;
            // MobilePrice guards the MobilePriceRate column, and MobilePriceBackup further down
            // guards MobilePriceRateBackup. The local names are shortened, but the column names
            // they control are not.
            bool MobilePrice = columns == null || columns.Length == 0;
            bool ExcludeIps = columns == null || columns.Length == 0;
            bool NegativeWords = columns == null || columns.Length == 0;
            bool ExactNegativeWords = columns == null || columns.Length == 0;
            bool OfflineTime = columns == null || columns.Length == 0;
            bool Schedule = columns == null || columns.Length == 0;
            bool IsAccountRegions = columns == null || columns.Length == 0;
            bool CreateTime = columns == null || columns.Length == 0;
            bool UpdateTime = columns == null || columns.Length == 0;
            bool RCost = columns == null || columns.Length == 0;
            bool RCpc = columns == null || columns.Length == 0;
            bool RClick = columns == null || columns.Length == 0;
            bool RImpression = columns == null || columns.Length == 0;
            bool RCtr = columns == null || columns.Length == 0;
            bool TagBackup = columns == null || columns.Length == 0;
            bool BudgetBackup = columns == null || columns.Length == 0;
            bool ShowProbBackup = columns == null || columns.Length == 0;
            bool PauseBackup = columns == null || columns.Length == 0;
            bool JoinUnionBackup = columns == null || columns.Length == 0;
            bool RegionsBackup = columns == null || columns.Length == 0;
            bool MobilePriceBackup = columns == null || columns.Length == 0;
            bool ExcludeIpsBackup = columns == null || columns.Length == 0;
            bool NegativeWordsBackup = columns == null || columns.Length == 0;
            bool ExactNegativeWordsBackup = columns == null || columns.Length == 0;
            bool CpcPlanNameBackup = columns == null || columns.Length == 0;
            bool OfflineTimeBackup = columns == null || columns.Length == 0;
            bool ScheduleBackup = columns == null || columns.Length == 0;
            // The planuuid flag is false exactly when a column list was given, so it serves as the
            // test for whether the switch needs to run.
            if (planuuid == false)
            {
                // Each listed member turns its flag on. Listing a member twice just sets the same
                // flag again. The order of the members does not matter, because lookups below go
                // by name.
                foreach (EPlan col in columns)
                {
                    switch (col)
                    {
                        case Model.EPlan.Planuuid:
                            planuuid = true;
                            break;
                        case Model.EPlan.Accountuuid:
                            accountuuid = true;
                            break;
                        case Model.EPlan.AccountID:
                            AccountID = true;
                            break;
                        case Model.EPlan.CpcPlanId:
                            CpcPlanId = true;
                            break;
                        case Model.EPlan.IsNew:
                            IsNew = true;
                            break;
                        case Model.EPlan.LocalState:
                            LocalState = true;
                            break;
                        case Model.EPlan.Tag:
                            Tag = true;
                            break;
                        case Model.EPlan.RepeatTag:
                            RepeatTag = true;
                            break;
                        case Model.EPlan.BudgetTag:
                            BudgetTag = true;
                            break;
                        case Model.EPlan.ExcludeIpsTag:
                            ExcludeIpsTag = true;
                            break;
                        case Model.EPlan.RegionsTag:
                            RegionsTag = true;
                            break;
                        // The MobilePriceRateTag member maps to the MobilePriceTag flag, so a
                        // requested MobilePriceRateTag column is read into m.MobilePriceRateTag.
                        case Model.EPlan.MobilePriceRateTag:
                            MobilePriceTag = true;
                            break;
                        case Model.EPlan.NegativeWordsTag:
                            NegativeWordsTag = true;
                            break;
                        case Model.EPlan.ExactNegativeWordsTag:
                            ExactNegativeWordsTag = true;
                            break;
                        case Model.EPlan.ShowProbTag:
                            ShowProbTag = true;
                            break;
                        case Model.EPlan.PauseTag:
                            PauseTag = true;
                            break;
                        case Model.EPlan.JoinUnionTag:
                            JoinUnionTag = true;
                            break;
                        case Model.EPlan.CpcPlanNameTag:
                            CpcPlanNameTag = true;
                            break;
                        case Model.EPlan.OfflineTimeTag:
                            OfflineTimeTag = true;
                            break;
                        case Model.EPlan.ScheduleTag:
                            ScheduleTag = true;
                            break;
                        case Model.EPlan.CpcPlanName:
                            CpcPlanName = true;
                            break;
                        case Model.EPlan.Budget:
                            Budget = true;
                            break;
                        case Model.EPlan.ShowProb:
                            ShowProb = true;
                            break;
                        case Model.EPlan.Pause:
                            Pause = true;
                            break;
                        case Model.EPlan.JoinUnion:
                            JoinUnion = true;
                            break;
                        case Model.EPlan.UntionPrice:
                            UntionPrice = true;
                            break;
                        case Model.EPlan.Status:
                            Status = true;
                            break;
                        case Model.EPlan.Regions:
                            Regions = true;
                            break;
                        // The MobilePriceRate member maps to the flag named MobilePrice.
                        case Model.EPlan.MobilePriceRate:
                            MobilePrice = true;
                            break;
                        case Model.EPlan.ExcludeIps:
                            ExcludeIps = true;
                            break;
                        case Model.EPlan.NegativeWords:
                            NegativeWords = true;
                            break;
                        case Model.EPlan.ExactNegativeWords:
                            ExactNegativeWords = true;
                            break;
                        case Model.EPlan.OfflineTime:
                            OfflineTime = true;
                            break;
                        case Model.EPlan.Schedule:
                            Schedule = true;
                            break;
                        case Model.EPlan.IsAccountRegions:
                            IsAccountRegions = true;
                            break;
                        case Model.EPlan.CreateTime:
                            CreateTime = true;
                            break;
                        case Model.EPlan.UpdateTime:
                            UpdateTime = true;
                            break;
                        case Model.EPlan.RCost:
                            RCost = true;
                            break;
                        case Model.EPlan.RCpc:
                            RCpc = true;
                            break;
                        case Model.EPlan.RClick:
                            RClick = true;
                            break;
                        case Model.EPlan.RImpression:
                            RImpression = true;
                            break;
                        case Model.EPlan.RCtr:
                            RCtr = true;
                            break;
                        case Model.EPlan.TagBackup:
                            TagBackup = true;
                            break;
                        case Model.EPlan.BudgetBackup:
                            BudgetBackup = true;
                            break;
                        case Model.EPlan.ShowProbBackup:
                            ShowProbBackup = true;
                            break;
                        case Model.EPlan.PauseBackup:
                            PauseBackup = true;
                            break;
                        case Model.EPlan.JoinUnionBackup:
                            JoinUnionBackup = true;
                            break;
                        case Model.EPlan.RegionsBackup:
                            RegionsBackup = true;
                            break;
                        // The MobilePriceRateBackup member maps to the flag named
                        // MobilePriceBackup.
                        case Model.EPlan.MobilePriceRateBackup:
                            MobilePriceBackup = true;
                            break;
                        case Model.EPlan.ExcludeIpsBackup:
                            ExcludeIpsBackup = true;
                            break;
                        case Model.EPlan.NegativeWordsBackup:
                            NegativeWordsBackup = true;
                            break;
                        case Model.EPlan.ExactNegativeWordsBackup:
                            ExactNegativeWordsBackup = true;
                            break;
                        case Model.EPlan.CpcPlanNameBackup:
                            CpcPlanNameBackup = true;
                            break;
                        case Model.EPlan.OfflineTimeBackup:
                            OfflineTimeBackup = true;
                            break;
                        case Model.EPlan.ScheduleBackup:
                            ScheduleBackup = true;
                            break;
                        // Unknown EPlan members are ignored and leave every flag unchanged, even
                        // though the name was still placed in the SELECT.
                        default:
                            break;
                    }
                }
            }
            // Rows are collected in the order the reader returns them, which follows any ORDER BY
            // that SortToString appended.
            List<MPlan> list = new List<MPlan>();
            // The using block disposes the reader when the loop ends. It also does so when a
            // conversion throws. GetList has no catch, so such an exception reaches the caller.
            using (SQLiteDataReader rd = ManagerSqlite.GetSQLiteDataReader(key, sql.ToString(), parameters.ToArray()))
            {
                // A null reader ends the loop at once, so the result is an empty list.
                while (rd != null && rd.Read())
                {
                    // Each row gets a fresh MPlan. Fields whose flag is off are never touched and
                    // keep whatever default the MPlan constructor gives them.
                    MPlan m = new MPlan();
                    // Planuuid is taken with the cell's own ToString rather than
                    // MyConvert.ToString.
                    if (planuuid)
                        m.Planuuid = rd[EPlan.Planuuid.ToString()].ToString();
                    if (accountuuid)
                        m.Accountuuid = rd[EPlan.Accountuuid.ToString()].ToString();
                    if (AccountID)
                        m.AccountID = MyConvert.ToLong(rd[EPlan.AccountID.ToString()]);
                    if (CpcPlanId)
                        m.CpcPlanId = MyConvert.ToLong(rd[EPlan.CpcPlanId.ToString()]);
                    if (IsNew)
                        m.IsNew = MyConvert.ToShort(rd[EPlan.IsNew.ToString()]);
                    if (LocalState)
                        m.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToInt(rd[EPlan.LocalState.ToString()]);
                    if (Tag)
                        m.Tag = (MelrorixEnum.OnlineType)MyConvert.ToInt(rd[EPlan.Tag.ToString()]);
                    if (RepeatTag)
                        m.RepeatTag = MyConvert.ToInt(rd[EPlan.RepeatTag.ToString()]);
                    if (BudgetTag)
                        m.BudgetTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.BudgetTag.ToString()]);
                    if (ExcludeIpsTag)
                        m.ExcludeIpsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.ExcludeIpsTag.ToString()]);
                    if (RegionsTag)
                        m.RegionsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.RegionsTag.ToString()]);
                    if (MobilePriceTag)
                        m.MobilePriceRateTag = (MelrorixEnum.ColumnState)(MyConvert.ToShort(rd[EPlan.MobilePriceRateTag.ToString()]));
                    if (NegativeWordsTag)
                        m.NegativeWordsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.NegativeWordsTag.ToString()]);
                    if (ExactNegativeWordsTag)
                        m.ExactNegativeWordsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.ExactNegativeWordsTag.ToString()]);
                    if (ShowProbTag)
                        m.ShowProbTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.ShowProbTag.ToString()]);
                    if (PauseTag)
                        m.PauseTag = (MelrorixEnum.ColumnState)(MyConvert.ToShort(rd[EPlan.PauseTag.ToString()]));
                    if (JoinUnionTag)
                        m.JoinUnionTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.JoinUnionTag.ToString()]);
                    if (CpcPlanNameTag)
                        m.CpcPlanNameTag = (MelrorixEnum.ColumnState)(MyConvert.ToShort(rd[EPlan.CpcPlanNameTag.ToString()]));
                    if (OfflineTimeTag)
                        m.OfflineTimeTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.OfflineTimeTag.ToString()]);
                    if (ScheduleTag)
                        m.ScheduleTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.ScheduleTag.ToString()]);
                    if (CpcPlanName)
                        m.CpcPlanName = MyConvert.ToString(rd[EPlan.CpcPlanName.ToString()]);
                    // Budget, UntionPrice, RCost and RCpc are floating-point columns and are read
                    // as double.
                    if (Budget)
                        m.Budget = MyConvert.ToDouble(rd[EPlan.Budget.ToString()]);
                    if (ShowProb)
                        m.ShowProb = MyConvert.ToShort(rd[EPlan.ShowProb.ToString()]);
                    // Pause is written from a bool by Insert and Update and is turned back into a
                    // bool by MyConvert.ToBool.
                    if (Pause)
                        m.Pause = MyConvert.ToBool(rd[EPlan.Pause.ToString()]);
                    if (JoinUnion)
                        m.JoinUnion = MyConvert.ToBool(rd[EPlan.JoinUnion.ToString()]);
                    if (UntionPrice)
                        m.UntionPrice = MyConvert.ToDouble(rd[EPlan.UntionPrice.ToString()]);
                    if (Status)
                        m.Status = (MelrorixEnum.StatusAll)MyConvert.ToShort(rd[EPlan.Status.ToString()]);
                    if (Regions)
                        m.Regions = MyJson.Deserialize<int[]>(MyConvert.ToString(rd[EPlan.Regions.ToString()]));
                    if (MobilePrice)
                        m.MobilePriceRate =MyConvert.ToDouble(rd[EPlan.MobilePriceRate.ToString()]);
                    if (ExcludeIps)
                        m.ExcludeIps = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.ExcludeIps.ToString()]));
                    if (NegativeWords)
                        m.NegativeWords = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.NegativeWords.ToString()]));
                    if (ExactNegativeWords)
                        m.ExactNegativeWords = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.ExactNegativeWords.ToString()]));
                    if (OfflineTime)
                        m.OfflineTime = MyJson.Deserialize<List<MPlan.MOfflineTime>>(MyConvert.ToString(rd[EPlan.OfflineTime.ToString()]));
                    if (Schedule)
                        m.Schedule = MyJson.Deserialize<List<MPlan.MSchedule>>(MyConvert.ToString(rd[EPlan.Schedule.ToString()]));
                    if (IsAccountRegions)
                        m.IsAccountRegions = MyConvert.ToShort(rd[EPlan.IsAccountRegions.ToString()]);
                    if (CreateTime)
                        m.CreateTime = MyConvert.ToDateTime(rd[EPlan.CreateTime.ToString()]);
                    if (UpdateTime)
                        m.UpdateTime = MyConvert.ToDateTime(rd[EPlan.UpdateTime.ToString()]);
                    if (RCost)
                        m.RCost = MyConvert.ToDouble(rd[EPlan.RCost.ToString()]);
                    if (RCpc)
                        m.RCpc = MyConvert.ToDouble(rd[EPlan.RCpc.ToString()]);
                    // RClick, RImpression and RCtr are all read as long.
                    if (RClick)
                        m.RClick = MyConvert.ToLong(rd[EPlan.RClick.ToString()]);
                    if (RImpression)
                        m.RImpression = MyConvert.ToLong(rd[EPlan.RImpression.ToString()]);
                    if (RCtr)
                        m.RCtr = MyConvert.ToLong(rd[EPlan.RCtr.ToString()]);
                    // TagBackup uses the same int-to-OnlineType cast as Tag, matching the (int)
                    // written by Insert and Update.
                    if (TagBackup)
                        m.TagBackup = (MelrorixEnum.OnlineType)MyConvert.ToInt(rd[EPlan.TagBackup.ToString()]);
                    if (BudgetBackup)
                        m.BudgetBackup = MyConvert.ToDouble(rd[EPlan.BudgetBackup.ToString()]);
                    // ShowProbBackup is read as an int, whereas ShowProb above is read as a short.
                    if (ShowProbBackup)
                        m.ShowProbBackup = MyConvert.ToInt(rd[EPlan.ShowProbBackup.ToString()]);
                    if (PauseBackup)
                        m.PauseBackup = MyConvert.ToBool(rd[EPlan.PauseBackup.ToString()]);
                    if (JoinUnionBackup)
                        m.JoinUnionBackup = MyConvert.ToBool(rd[EPlan.JoinUnionBackup.ToString()]);
                    // The backup columns mirror the main columns and use the same JSON mapping as
                    // their counterparts: RegionsBackup as an int array, the word and IP backups
                    // as string arrays, and the time backups as lists.
                    if (RegionsBackup)
                        m.RegionsBackup = MyJson.Deserialize<int[]>(MyConvert.ToString(rd[EPlan.RegionsBackup.ToString()]));
                    if (MobilePriceBackup)
                        m.MobilePriceRateBackUp = MyJson.Deserialize<double>(MyConvert.ToString(rd[EPlan.MobilePriceRateBackup.ToString()]));
                    if (ExcludeIpsBackup)
                        m.ExcludeIpsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.ExcludeIpsBackup.ToString()]));
                    if (NegativeWordsBackup)
                        m.NegativeWordsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.NegativeWordsBackup.ToString()]));
                    if (ExactNegativeWordsBackup)
                        m.ExactNegativeWordsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.ExactNegativeWordsBackup.ToString()]));
                    if (CpcPlanNameBackup)
                        m.CpcPlanNameBackup = MyConvert.ToString(rd[EPlan.CpcPlanNameBackup.ToString()]);
                    if (OfflineTimeBackup)
                        m.OfflineTimeBackup = MyJson.Deserialize<List<MPlan.MOfflineTime>>(MyConvert.ToString(rd[EPlan.OfflineTimeBackup.ToString()]));
                    if (ScheduleBackup)
                        m.ScheduleBackup = MyJson.Deserialize<List<MPlan.MSchedule>>(MyConvert.ToString(rd[EPlan.ScheduleBackup.ToString()]));
                    // The model is added only after every enabled field has converted, so a
                    // failing cell never leaves a half-filled object in the list.
                    list.Add(m);
                }
            }
            MyLog.DalSqlite.Print.Debug("End GetList");
            // When no rows match, or when the reader is null, the result is an empty list rather
            // than null.
            return list;
        }

        /// <summary>
        /// 查询返回BindingList对象
        /// </summary>
        public BindingList<MPlan> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EPlan[] columns)
        {
            // This method builds the same statement and runs the same mapping as GetList. Only the
            // container type and the Accountuuid conversion differ.
            MyLog.DalSqlite.Print.Debug("Begin GetBindingList");
            StringBuilder sql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // The column selection rules are those of GetList: null or empty means the full fixed
            // list, and otherwise the listed names in the given order.
            sql.Append("SELECT ");
            if (columns == null || columns.Length == 0)
            {
                sql.Append("Planuuid,Accountuuid,AccountID,CpcPlanId,IsNew,LocalState,Tag,RepeatTag,BudgetTag,ExcludeIpsTag,RegionsTag,NegativeWordsTag,ExactNegativeWordsTag,ShowProbTag,PauseTag,JoinUnionTag,CpcPlanNameTag,OfflineTimeTag,ScheduleTag,CpcPlanName,Budget,ShowProb,Pause,JoinUnion,UntionPrice,Status,Regions,MobilePriceRate,ExcludeIps,NegativeWords,ExactNegativeWords,OfflineTime,Schedule,IsAccountRegions,CreateTime,UpdateTime,RCost,RCpc,RClick,RImpression,RCtr,TagBackup,BudgetBackup,ShowProbBackup,PauseBackup,JoinUnionBackup,RegionsBackup,ExcludeIpsBackup,NegativeWordsBackup,ExactNegativeWordsBackup,CpcPlanNameBackup,OfflineTimeBackup,ScheduleBackup,MobilePriceRateBackup,MobilePriceRateTag");
            }
            else
            {
                foreach (EPlan col in columns)
                {
                    sql.Append(col.ToString() + ",");
                }
                if (sql.ToString().EndsWith(","))
                {
                    sql.Remove(sql.Length - 1, 1);
                }
            }
            // The table name is bracket-quoted and followed by a space, as in the other readers.
            sql.Append(" FROM [Plan] ");
            // GetWhere extends both the text and the parameter list, and the group, sort and limit
            // text follows in SQL clause order.
            MyTools.GetWhere(wheres, ref sql, ref parameters);
            sql.Append(MyTools.GroupToString(group));
            sql.Append(MyTools.SortToString(sorts));
            sql.Append(MyTools.LimitToString(limit));
            // These flags start out the same way as in GetList and are set by an identical switch.
            // Any change to one method's column handling has to be repeated in the other.
            bool planuuid = columns == null || columns.Length == 0;
            bool accountuuid = columns == null || columns.Length == 0;
            bool AccountID = columns == null || columns.Length == 0;
            bool CpcPlanId = columns == null || columns.Length == 0;
            bool IsNew = columns == null || columns.Length == 0;
            bool LocalState = columns == null || columns.Length == 0;
            bool Tag = columns == null || columns.Length == 0;
            bool RepeatTag = columns == null || columns.Length == 0;
            bool BudgetTag = columns == null || columns.Length == 0;
            bool ExcludeIpsTag = columns == null || columns.Length == 0;
            bool RegionsTag = columns == null || columns.Length == 0;
            bool MobilePriceTag = columns == null || columns.Length == 0;
            bool NegativeWordsTag = columns == null || columns.Length == 0;
            bool ExactNegativeWordsTag = columns == null || columns.Length == 0;
            bool ShowProbTag = columns == null || columns.Length == 0;
            bool PauseTag = columns == null || columns.Length == 0;
            bool JoinUnionTag = columns == null || columns.Length == 0;
            bool CpcPlanNameTag = columns == null || columns.Length == 0;
            bool OfflineTimeTag = columns == null || columns.Length == 0;
            bool ScheduleTag = columns == null || columns.Length == 0;
            bool CpcPlanName = columns == null || columns.Length == 0;
            bool Budget = columns == null || columns.Length == 0;
            bool ShowProb = columns == null || columns.Length == 0;
            bool Pause = columns == null || columns.Length == 0;
            bool JoinUnion = columns == null || columns.Length == 0;
            bool UntionPrice = columns == null || columns.Length == 0;
            bool Status = columns == null || columns.Length == 0;
            bool Regions = columns == null || columns.Length == 0;
            bool MobilePrice = columns == null || columns.Length == 0;
            bool ExcludeIps = columns == null || columns.Length == 0;
            bool NegativeWords = columns == null || columns.Length == 0;
            bool ExactNegativeWords = columns == null || columns.Length == 0;
            bool OfflineTime = columns == null || columns.Length == 0;
            bool Schedule = columns == null || columns.Length == 0;
            bool IsAccountRegions = columns == null || columns.Length == 0;
            bool CreateTime = columns == null || columns.Length == 0;
            bool UpdateTime = columns == null || columns.Length == 0;
            bool RCost = columns == null || columns.Length == 0;
            bool RCpc = columns == null || columns.Length == 0;
            bool RClick = columns == null || columns.Length == 0;
            bool RImpression = columns == null || columns.Length == 0;
            bool RCtr = columns == null || columns.Length == 0;
            bool TagBackup = columns == null || columns.Length == 0;
            bool BudgetBackup = columns == null || columns.Length == 0;
            bool ShowProbBackup = columns == null || columns.Length == 0;
            bool PauseBackup = columns == null || columns.Length == 0;
            bool JoinUnionBackup = columns == null || columns.Length == 0;
            bool RegionsBackup = columns == null || columns.Length == 0;
            bool MobilePriceBackup = columns == null || columns.Length == 0;
            bool ExcludeIpsBackup = columns == null || columns.Length == 0;
            bool NegativeWordsBackup = columns == null || columns.Length == 0;
            bool ExactNegativeWordsBackup = columns == null || columns.Length == 0;
            bool CpcPlanNameBackup = columns == null || columns.Length == 0;
            bool OfflineTimeBackup = columns == null || columns.Length == 0;
            bool ScheduleBackup = columns == null || columns.Length == 0;
            // The planuuid flag is false exactly when a column list was given, so this test
            // decides whether the switch runs.
            if (planuuid == false)
            {
                foreach (EPlan col in columns)
                {
                    switch (col)
                    {
                        case Model.EPlan.Planuuid:
                            planuuid = true;
                            break;
                        case Model.EPlan.Accountuuid:
                            accountuuid = true;
                            break;
                        case Model.EPlan.AccountID:
                            AccountID = true;
                            break;
                        case Model.EPlan.CpcPlanId:
                            CpcPlanId = true;
                            break;
                        case Model.EPlan.IsNew:
                            IsNew = true;
                            break;
                        case Model.EPlan.LocalState:
                            LocalState = true;
                            break;
                        case Model.EPlan.Tag:
                            Tag = true;
                            break;
                        case Model.EPlan.RepeatTag:
                            RepeatTag = true;
                            break;
                        case Model.EPlan.BudgetTag:
                            BudgetTag = true;
                            break;
                        case Model.EPlan.ExcludeIpsTag:
                            ExcludeIpsTag = true;
                            break;
                        case Model.EPlan.RegionsTag:
                            RegionsTag = true;
                            break;
                        // The MobilePriceRateTag member again maps to the MobilePriceTag flag.
                        case Model.EPlan.MobilePriceRateTag:
                            MobilePriceTag = true;
                            break;
                        case Model.EPlan.NegativeWordsTag:
                            NegativeWordsTag = true;
                            break;
                        case Model.EPlan.ExactNegativeWordsTag:
                            ExactNegativeWordsTag = true;
                            break;
                        case Model.EPlan.ShowProbTag:
                            ShowProbTag = true;
                            break;
                        case Model.EPlan.PauseTag:
                            PauseTag = true;
                            break;
                        case Model.EPlan.JoinUnionTag:
                            JoinUnionTag = true;
                            break;
                        case Model.EPlan.CpcPlanNameTag:
                            CpcPlanNameTag = true;
                            break;
                        case Model.EPlan.OfflineTimeTag:
                            OfflineTimeTag = true;
                            break;
                        case Model.EPlan.ScheduleTag:
                            ScheduleTag = true;
                            break;
                        case Model.EPlan.CpcPlanName:
                            CpcPlanName = true;
                            break;
                        case Model.EPlan.Budget:
                            Budget = true;
                            break;
                        case Model.EPlan.ShowProb:
                            ShowProb = true;
                            break;
                        case Model.EPlan.Pause:
                            Pause = true;
                            break;
                        case Model.EPlan.JoinUnion:
                            JoinUnion = true;
                            break;
                        case Model.EPlan.UntionPrice:
                            UntionPrice = true;
                            break;
                        case Model.EPlan.Status:
                            Status = true;
                            break;
                        case Model.EPlan.Regions:
                            Regions = true;
                            break;
                        case Model.EPlan.MobilePriceRate:
                            MobilePrice = true;
                            break;
                        case Model.EPlan.ExcludeIps:
                            ExcludeIps = true;
                            break;
                        case Model.EPlan.NegativeWords:
                            NegativeWords = true;
                            break;
                        case Model.EPlan.ExactNegativeWords:
                            ExactNegativeWords = true;
                            break;
                        case Model.EPlan.OfflineTime:
                            OfflineTime = true;
                            break;
                        case Model.EPlan.Schedule:
                            Schedule = true;
                            break;
                        case Model.EPlan.IsAccountRegions:
                            IsAccountRegions = true;
                            break;
                        case Model.EPlan.CreateTime:
                            CreateTime = true;
                            break;
                        case Model.EPlan.UpdateTime:
                            UpdateTime = true;
                            break;
                        case Model.EPlan.RCost:
                            RCost = true;
                            break;
                        case Model.EPlan.RCpc:
                            RCpc = true;
                            break;
                        case Model.EPlan.RClick:
                            RClick = true;
                            break;
                        case Model.EPlan.RImpression:
                            RImpression = true;
                            break;
                        case Model.EPlan.RCtr:
                            RCtr = true;
                            break;
                        case Model.EPlan.TagBackup:
                            TagBackup = true;
                            break;
                        case Model.EPlan.BudgetBackup:
                            BudgetBackup = true;
                            break;
                        case Model.EPlan.ShowProbBackup:
                            ShowProbBackup = true;
                            break;
                        case Model.EPlan.PauseBackup:
                            PauseBackup = true;
                            break;
                        case Model.EPlan.JoinUnionBackup:
                            JoinUnionBackup = true;
                            break;
                        case Model.EPlan.RegionsBackup:
                            RegionsBackup = true;
                            break;
                        case Model.EPlan.MobilePriceRateBackup:
                            MobilePriceBackup = true;
                            break;
                        case Model.EPlan.ExcludeIpsBackup:
                            ExcludeIpsBackup = true;
                            break;
                        case Model.EPlan.NegativeWordsBackup:
                            NegativeWordsBackup = true;
                            break;
                        case Model.EPlan.ExactNegativeWordsBackup:
                            ExactNegativeWordsBackup = true;
                            break;
                        case Model.EPlan.CpcPlanNameBackup:
                            CpcPlanNameBackup = true;
                            break;
                        case Model.EPlan.OfflineTimeBackup:
                            OfflineTimeBackup = true;
                            break;
                        case Model.EPlan.ScheduleBackup:
                            ScheduleBackup = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            // BindingList raises ListChanged on every Add. No handlers can be attached yet because
            // the list is new, so the events during filling go unheard.
            BindingList<MPlan> list = new BindingList<MPlan>();
            // The using block disposes the reader after the loop or when a conversion throws.
            // Exceptions are not caught here and reach the caller.
            using (SQLiteDataReader rd = ManagerSqlite.GetSQLiteDataReader(key, sql.ToString(), parameters.ToArray()))
            {
                // Unlike GetList, there is no null check on the reader here.
                while (rd.Read())
                {
                    // Each row becomes a new MPlan. Disabled fields keep their constructor
                    // defaults.
                    MPlan m = new MPlan();
                    if (planuuid)
                        m.Planuuid = rd[EPlan.Planuuid.ToString()].ToString();
                    // Accountuuid goes through MyConvert.ToString here, while GetList calls
                    // ToString on the raw cell.
                    if (accountuuid)
                        m.Accountuuid = MyConvert.ToString(rd[EPlan.Accountuuid.ToString()]);
                    if (AccountID)
                        m.AccountID = MyConvert.ToLong(rd[EPlan.AccountID.ToString()]);
                    if (CpcPlanId)
                        m.CpcPlanId = MyConvert.ToLong(rd[EPlan.CpcPlanId.ToString()]);
                    if (IsNew)
                        m.IsNew = MyConvert.ToShort(rd[EPlan.IsNew.ToString()]);
                    if (LocalState)
                        m.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToInt(rd[EPlan.LocalState.ToString()]);
                    if (Tag)
                        m.Tag = (MelrorixEnum.OnlineType)MyConvert.ToInt(rd[EPlan.Tag.ToString()]);
                    if (RepeatTag)
                        m.RepeatTag = MyConvert.ToInt(rd[EPlan.RepeatTag.ToString()]);
                    if (BudgetTag)
                        m.BudgetTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.BudgetTag.ToString()]);
                    if (ExcludeIpsTag)
                        m.ExcludeIpsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.ExcludeIpsTag.ToString()]);
                    if (RegionsTag)
                        m.RegionsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.RegionsTag.ToString()]);
                    if (MobilePriceTag)
                        m.MobilePriceRateTag = (MelrorixEnum.ColumnState)(MyConvert.ToShort(rd[EPlan.MobilePriceRateTag.ToString()]));
                    if (NegativeWordsTag)
                        m.NegativeWordsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.NegativeWordsTag.ToString()]);
                    if (ExactNegativeWordsTag)
                        m.ExactNegativeWordsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.ExactNegativeWordsTag.ToString()]);
                    if (ShowProbTag)
                        m.ShowProbTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.ShowProbTag.ToString()]);
                    if (PauseTag)
                        m.PauseTag = (MelrorixEnum.ColumnState)(MyConvert.ToShort(rd[EPlan.PauseTag.ToString()]));
                    if (JoinUnionTag)
                        m.JoinUnionTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.JoinUnionTag.ToString()]);
                    if (CpcPlanNameTag)
                        m.CpcPlanNameTag = (MelrorixEnum.ColumnState)(MyConvert.ToShort(rd[EPlan.CpcPlanNameTag.ToString()]));
                    if (OfflineTimeTag)
                        m.OfflineTimeTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.OfflineTimeTag.ToString()]);
                    if (ScheduleTag)
                        m.ScheduleTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rd[EPlan.ScheduleTag.ToString()]);
                    if (CpcPlanName)
                        m.CpcPlanName = MyConvert.ToString(rd[EPlan.CpcPlanName.ToString()]);
                    if (Budget)
                        m.Budget = MyConvert.ToDouble(rd[EPlan.Budget.ToString()]);
                    if (ShowProb)
                        m.ShowProb = MyConvert.ToShort(rd[EPlan.ShowProb.ToString()]);
                    if (Pause)
                        m.Pause = MyConvert.ToBool(rd[EPlan.Pause.ToString()]);
                    if (JoinUnion)
                        m.JoinUnion = MyConvert.ToBool(rd[EPlan.JoinUnion.ToString()]);
                    if (UntionPrice)
                        m.UntionPrice = MyConvert.ToDouble(rd[EPlan.UntionPrice.ToString()]);
                    if (Status)
                        m.Status = (MelrorixEnum.StatusAll)MyConvert.ToShort(rd[EPlan.Status.ToString()]);
                    if (Regions)
                        m.Regions = MyJson.Deserialize<int[]>(MyConvert.ToString(rd[EPlan.Regions.ToString()]));
                    if (MobilePrice)
                        m.MobilePriceRate = MyConvert.ToDouble(rd[EPlan.MobilePriceRate.ToString()]);
                    if (ExcludeIps)
                        m.ExcludeIps = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.ExcludeIps.ToString()]));
                    if (NegativeWords)
                        m.NegativeWords = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.NegativeWords.ToString()]));
                    if (ExactNegativeWords)
                        m.ExactNegativeWords = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.ExactNegativeWords.ToString()]));
                    if (OfflineTime)
                        m.OfflineTime = MyJson.Deserialize<List<MPlan.MOfflineTime>>(MyConvert.ToString(rd[EPlan.OfflineTime.ToString()]));
                    if (Schedule)
                        m.Schedule = MyJson.Deserialize<List<MPlan.MSchedule>>(MyConvert.ToString(rd[EPlan.Schedule.ToString()]));
                    if (IsAccountRegions)
                        m.IsAccountRegions = MyConvert.ToShort(rd[EPlan.IsAccountRegions.ToString()]);
                    if (CreateTime)
                        m.CreateTime = MyConvert.ToDateTime(rd[EPlan.CreateTime.ToString()]);
                    if (UpdateTime)
                        m.UpdateTime = MyConvert.ToDateTime(rd[EPlan.UpdateTime.ToString()]);
                    if (RCost)
                        m.RCost = MyConvert.ToDouble(rd[EPlan.RCost.ToString()]);
                    if (RCpc)
                        m.RCpc = MyConvert.ToDouble(rd[EPlan.RCpc.ToString()]);
                    if (RClick)
                        m.RClick = MyConvert.ToLong(rd[EPlan.RClick.ToString()]);
                    if (RImpression)
                        m.RImpression = MyConvert.ToLong(rd[EPlan.RImpression.ToString()]);
                    if (RCtr)
                        m.RCtr = MyConvert.ToLong(rd[EPlan.RCtr.ToString()]);
                    if (TagBackup)
                        m.TagBackup = (MelrorixEnum.OnlineType)MyConvert.ToInt(rd[EPlan.TagBackup.ToString()]);
                    if (BudgetBackup)
                        m.BudgetBackup = MyConvert.ToDouble(rd[EPlan.BudgetBackup.ToString()]);
                    if (ShowProbBackup)
                        m.ShowProbBackup = MyConvert.ToInt(rd[EPlan.ShowProbBackup.ToString()]);
                    if (PauseBackup)
                        m.PauseBackup = MyConvert.ToBool(rd[EPlan.PauseBackup.ToString()]);
                    if (JoinUnionBackup)
                        m.JoinUnionBackup = MyConvert.ToBool(rd[EPlan.JoinUnionBackup.ToString()]);
                    if (RegionsBackup)
                        m.RegionsBackup = MyJson.Deserialize<int[]>(MyConvert.ToString(rd[EPlan.RegionsBackup.ToString()]));
                    // As in GetList, the backup rate is read through the JSON deserializer.
                    if (MobilePriceBackup)
                        m.MobilePriceRateBackUp = MyJson.Deserialize<double>(MyConvert.ToString(rd[EPlan.MobilePriceRateBackup.ToString()]));
                    if (ExcludeIpsBackup)
                        m.ExcludeIpsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.ExcludeIpsBackup.ToString()]));
                    if (NegativeWordsBackup)
                        m.NegativeWordsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.NegativeWordsBackup.ToString()]));
                    if (ExactNegativeWordsBackup)
                        m.ExactNegativeWordsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rd[EPlan.ExactNegativeWordsBackup.ToString()]));
                    if (CpcPlanNameBackup)
                        m.CpcPlanNameBackup = MyConvert.ToString(rd[EPlan.CpcPlanNameBackup.ToString()]);
                    if (OfflineTimeBackup)
                        m.OfflineTimeBackup = MyJson.Deserialize<List<MPlan.MOfflineTime>>(MyConvert.ToString(rd[EPlan.OfflineTimeBackup.ToString()]));
                    if (ScheduleBackup)
                        m.ScheduleBackup = MyJson.Deserialize<List<MPlan.MSchedule>>(MyConvert.ToString(rd[EPlan.ScheduleBackup.ToString()]));
                    // The model joins the list only after all of its enabled fields have
                    // converted.
                    list.Add(m);
                }
            }
            MyLog.DalSqlite.Print.Debug("End GetBindingList");
            // A query with no matching rows returns an empty BindingList.
            return list;
        }

        /// <summary>
        /// 插入
        /// </summary>
        public void Insert(DBKey key, List<MPlan> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            // A null or empty list returns at once, without opening a transaction and without any
            // callback.
            if (list == null || list.Count < 1)
                return;
            // The early return above means no log line and no callback are produced for an empty
            // list.
            MyLog.DalSqlite.Print.Debug("Begin Inser Plan");
            // The result starts Active with Totality set to the list size and CurrentNumber at its
            // default. The same result instance is reported in every progress and final callback.
            InsertAsyncCallbackEventResult result = new InsertAsyncCallbackEventResult();
            result.State = Model.MyAsyncCallbackModel.StateType.Active;
            result.Totality = list.Count;
            // The transaction is begun on the connection returned for this key, and the insert
            // command below is bound to that same connection object.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            // The using block disposes the transaction after Commit or Rollback has run.
            using (DbTransaction myTrans = conn.BeginTransaction())
            {
                // The outer try only exists for the finally block. Failures are handled by the
                // inner catch, which rolls back and reports.
                try
                {
                    try
                    {
                        // Field names are read from EPlan once, before the loop, so the same
                        // strings serve as the column names, placeholders and parameter keys for
                        // every row.
                        StringBuilder sql = new StringBuilder(2048);
                        // Each string is the enum member name. The same string serves as the
                        // column name, as the placeholder after "@", and as the key for
                        // comm.Parameters.
                        string Planuuid=EPlan.Planuuid.ToString();
                        string Accountuuid=EPlan.Accountuuid.ToString();
                        string AccountID=EPlan.AccountID.ToString();
                        string CpcPlanId=EPlan.CpcPlanId.ToString();
                        string IsNew = EPlan.IsNew.ToString();
                        string LocalState=EPlan.LocalState.ToString();
                        string Tag=EPlan.Tag.ToString();
                        string RepeatTag=EPlan.RepeatTag.ToString();
                        string BudgetTag=EPlan.BudgetTag.ToString();
                        string ExcludeIpsTag=EPlan.ExcludeIpsTag.ToString();
                        string RegionsTag=EPlan.RegionsTag.ToString();
                        string MobilePriceRateTag=EPlan.MobilePriceRateTag.ToString();
                        string NegativeWordsTag=EPlan.NegativeWordsTag.ToString();
                        string ExactNegativeWordsTag = EPlan.ExactNegativeWordsTag.ToString();
                        string ShowProbTag=EPlan.ShowProbTag.ToString();
                        string PauseTag=EPlan.PauseTag.ToString();
                        string JoinUnionTag=EPlan.JoinUnionTag.ToString();
                        string CpcPlanNameTag=EPlan.CpcPlanNameTag.ToString();
                        string OfflineTimeTag=EPlan.OfflineTimeTag.ToString();
                        string ScheduleTag=EPlan.ScheduleTag.ToString();
                        string CpcPlanName=EPlan.CpcPlanName.ToString();
                        string Budget=EPlan.Budget.ToString();
                        string ShowProb = EPlan.ShowProb.ToString();
                        string Pause=EPlan.Pause.ToString();
                        string JoinUnion=EPlan.JoinUnion.ToString();
                        string UntionPrice=EPlan.UntionPrice.ToString();
                        string Status=EPlan.Status.ToString();
                        string Regions=EPlan.Regions.ToString();
                        string MobilePriceRate = EPlan.MobilePriceRate.ToString();
                        string ExcludeIps=EPlan.ExcludeIps.ToString();
                        string NegativeWords=EPlan.NegativeWords.ToString();
                        string ExactNegativeWords=EPlan.ExactNegativeWords.ToString();
                        string OfflineTime=EPlan.OfflineTime.ToString();
                        string Schedule=EPlan.Schedule.ToString();
                        string IsAccountRegions=EPlan.IsAccountRegions.ToString();
                        string CreateTime=EPlan.CreateTime.ToString();
                        string UpdateTime=EPlan.UpdateTime.ToString();
                        string RCost=EPlan.RCost.ToString();
                        string RCpc=EPlan.RCpc.ToString();
                        string RClick=EPlan.RClick.ToString();
                        string RImpression = EPlan.RImpression.ToString();
                        string RCtr=EPlan.RCtr.ToString();
                        string TagBackup=EPlan.TagBackup.ToString();
                        string BudgetBackup=EPlan.BudgetBackup.ToString();
                        string ShowProbBackup=EPlan.ShowProbBackup.ToString();
                        string PauseBackup=EPlan.PauseBackup.ToString();
                        string JoinUnionBackup=EPlan.JoinUnionBackup.ToString();
                        string RegionsBackup=EPlan.RegionsBackup.ToString();
                        string MobilePriceRateBackup = EPlan.MobilePriceRateBackup.ToString();
                        string ExcludeIpsBackup=EPlan.ExcludeIpsBackup.ToString();
                        string NegativeWordsBackup=EPlan.NegativeWordsBackup.ToString();
                        string ExactNegativeWordsBackup=EPlan.ExactNegativeWordsBackup.ToString();
                        string CpcPlanNameBackup=EPlan.CpcPlanNameBackup.ToString();
                        string OfflineTimeBackup=EPlan.OfflineTimeBackup.ToString();
                        string ScheduleBackup=EPlan.ScheduleBackup.ToString();
                        // The column list and the VALUES list are built in the same order from the
                        // same names. Adding a column means adding it to both lists, to the
                        // parameter set and to the per-row assignments.
                        sql.Append("INSERT INTO [Plan] (");
                        // Every column except the last is followed by a comma, so the column list
                        // needs no trimming afterwards.
                        sql.Append(Planuuid+",");
                        sql.Append(Accountuuid + ",");
                        sql.Append(AccountID + ",");
                        sql.Append(CpcPlanId + ",");
                        sql.Append(IsNew + ",");
                        sql.Append(LocalState + ",");
                        sql.Append(Tag + ",");
                        sql.Append(RepeatTag + ",");
                        sql.Append(BudgetTag + ",");
                        sql.Append(ExcludeIpsTag + ",");
                        sql.Append(RegionsTag + ",");
                        sql.Append(MobilePriceRateTag + ",");
                        sql.Append(NegativeWordsTag + ",");
                        sql.Append(ExactNegativeWordsTag + ",");
                        sql.Append(ShowProbTag + ",");
                        sql.Append(PauseTag + ",");
                        sql.Append(JoinUnionTag + ",");
                        sql.Append(CpcPlanNameTag + ",");
                        sql.Append(OfflineTimeTag + ",");
                        sql.Append(ScheduleTag + ",");
                        sql.Append(CpcPlanName + ",");
                        sql.Append(Budget + ",");
                        sql.Append(ShowProb + ",");
                        sql.Append(Pause + ",");
                        sql.Append(JoinUnion + ",");
                        sql.Append(UntionPrice + ",");
                        sql.Append(Status + ",");
                        sql.Append(Regions + ",");
                        sql.Append(MobilePriceRate + ",");
                        sql.Append(ExcludeIps + ",");
                        sql.Append(NegativeWords + ",");
                        sql.Append(ExactNegativeWords + ",");
                        sql.Append(OfflineTime + ",");
                        sql.Append(Schedule + ",");
                        sql.Append(IsAccountRegions + ",");
                        sql.Append(CreateTime + ",");
                        sql.Append(UpdateTime + ",");
                        sql.Append(RCost + ",");
                        sql.Append(RCpc + ",");
                        sql.Append(RClick + ",");
                        sql.Append(RImpression + ",");
                        sql.Append(RCtr + ",");
                        sql.Append(TagBackup + ",");
                        sql.Append(BudgetBackup + ",");
                        sql.Append(ShowProbBackup + ",");
                        sql.Append(PauseBackup + ",");
                        sql.Append(JoinUnionBackup + ",");
                        sql.Append(RegionsBackup + ",");
                        sql.Append(MobilePriceRateBackup + ",");
                        sql.Append(ExcludeIpsBackup + ",");
                        sql.Append(NegativeWordsBackup + ",");
                        sql.Append(ExactNegativeWordsBackup + ",");
                        sql.Append(CpcPlanNameBackup +",");
                        sql.Append(OfflineTimeBackup +",");
                        // ScheduleBackup is last and has no comma, which keeps the list well
                        // formed.
                        sql.Append(ScheduleBackup);
                        // The VALUES list follows in exactly the column order used above. Position
                        // and name both pair each placeholder with its column.
                        sql.Append(") VALUES (");
                        sql.Append("@"+Planuuid+",");
                        sql.Append("@"+Accountuuid + ",");
                        sql.Append("@"+AccountID + ",");
                        sql.Append("@"+CpcPlanId + ",");
                        sql.Append("@"+IsNew + ",");
                        sql.Append("@"+LocalState + ",");
                        sql.Append("@"+Tag + ",");
                        sql.Append("@"+RepeatTag + ",");
                        sql.Append("@"+BudgetTag + ",");
                        sql.Append("@"+ExcludeIpsTag + ",");
                        sql.Append("@"+RegionsTag + ",");
                        sql.Append("@"+MobilePriceRateTag + ",");
                        sql.Append("@"+NegativeWordsTag + ",");
                        sql.Append("@"+ExactNegativeWordsTag + ",");
                        sql.Append("@"+ShowProbTag + ",");
                        sql.Append("@"+PauseTag + ",");
                        sql.Append("@"+JoinUnionTag + ",");
                        sql.Append("@"+CpcPlanNameTag + ",");
                        sql.Append("@"+OfflineTimeTag + ",");
                        // string.Format("@{0},", ScheduleTag) produces the same text as "@" +
                        // ScheduleTag + ",".
                        sql.Append(string.Format("@{0},", ScheduleTag));
                        sql.Append("@"+CpcPlanName + ",");
                        sql.Append("@"+Budget + ",");
                        sql.Append("@"+ShowProb + ",");
                        sql.Append("@"+Pause + ",");
                        sql.Append("@"+JoinUnion + ",");
                        sql.Append("@"+UntionPrice + ",");
                        sql.Append("@"+Status + ",");
                        sql.Append("@"+Regions + ",");
                        sql.Append("@"+MobilePriceRate + ",");
                        sql.Append("@"+ExcludeIps + ",");
                        sql.Append("@"+NegativeWords + ",");
                        sql.Append("@"+ExactNegativeWords + ",");
                        // The same format form is used for OfflineTime and yields "@OfflineTime,".
                        sql.Append(string.Format("@{0},", OfflineTime));
                        sql.Append("@"+Schedule + ",");
                        sql.Append("@"+IsAccountRegions + ",");
                        sql.Append("@"+CreateTime + ",");
                        sql.Append("@"+UpdateTime + ",");
                        sql.Append("@"+RCost + ",");
                        sql.Append("@"+RCpc + ",");
                        sql.Append("@"+RClick + ",");
                        sql.Append("@"+RImpression + ",");
                        sql.Append("@"+RCtr + ",");
                        sql.Append("@"+TagBackup + ",");
                        sql.Append("@"+BudgetBackup + ",");
                        sql.Append("@"+ShowProbBackup + ",");
                        sql.Append("@"+PauseBackup + ",");
                        sql.Append("@"+JoinUnionBackup + ",");
                        sql.Append("@"+RegionsBackup + ",");
                        sql.Append("@"+MobilePriceRateBackup + ",");
                        sql.Append("@"+ExcludeIpsBackup + ",");
                        sql.Append("@"+NegativeWordsBackup + ",");
                        sql.Append("@"+ExactNegativeWordsBackup + ",");
                        sql.Append("@"+CpcPlanNameBackup +",");
                        sql.Append("@"+OfflineTimeBackup +",");
                        // The final placeholder has no comma, matching the column list.
                        sql.Append("@"+ScheduleBackup);
                        sql.Append(")");
                        // One command object serves every row. It is disposed at the end of this
                        // block, before the commit.
                        using (SQLiteCommand comm = new SQLiteCommand())
                        {
                            // The command runs on the connection that holds the open transaction.
                            comm.Connection = conn;
                            comm.CommandText = sql.ToString();
                            // Each parameter is created with only its name, which equals the
                            // column name. Its value is assigned per row in the loop below.
                            comm.Parameters.Add(new SQLiteParameter(Planuuid));
                            // A parameter is added for each column, in the same order as the
                            // placeholders. The per-row loop then only sets values.
                            comm.Parameters.Add(new SQLiteParameter(Accountuuid));
                            comm.Parameters.Add(new SQLiteParameter(AccountID));
                            comm.Parameters.Add(new SQLiteParameter(CpcPlanId));
                            comm.Parameters.Add(new SQLiteParameter(IsNew));
                            comm.Parameters.Add(new SQLiteParameter(LocalState));
                            comm.Parameters.Add(new SQLiteParameter(Tag));
                            comm.Parameters.Add(new SQLiteParameter(RepeatTag));
                            comm.Parameters.Add(new SQLiteParameter(BudgetTag));
                            comm.Parameters.Add(new SQLiteParameter(ExcludeIpsTag));
                            comm.Parameters.Add(new SQLiteParameter(RegionsTag));
                            comm.Parameters.Add(new SQLiteParameter(MobilePriceRateTag));
                            comm.Parameters.Add(new SQLiteParameter(NegativeWordsTag));
                            comm.Parameters.Add(new SQLiteParameter(ExactNegativeWordsTag));
                            comm.Parameters.Add(new SQLiteParameter(ShowProbTag));
                            comm.Parameters.Add(new SQLiteParameter(PauseTag));
                            comm.Parameters.Add(new SQLiteParameter(JoinUnionTag));
                            comm.Parameters.Add(new SQLiteParameter(CpcPlanNameTag));
                            comm.Parameters.Add(new SQLiteParameter(OfflineTimeTag));
                            comm.Parameters.Add(new SQLiteParameter(ScheduleTag));
                            comm.Parameters.Add(new SQLiteParameter(CpcPlanName));
                            comm.Parameters.Add(new SQLiteParameter(Budget));
                            comm.Parameters.Add(new SQLiteParameter(ShowProb));
                            comm.Parameters.Add(new SQLiteParameter(Pause));
                            comm.Parameters.Add(new SQLiteParameter(JoinUnion));
                            comm.Parameters.Add(new SQLiteParameter(UntionPrice));
                            comm.Parameters.Add(new SQLiteParameter(Status));
                            comm.Parameters.Add(new SQLiteParameter(Regions));
                            comm.Parameters.Add(new SQLiteParameter(MobilePriceRate));
                            comm.Parameters.Add(new SQLiteParameter(ExcludeIps));
                            comm.Parameters.Add(new SQLiteParameter(NegativeWords));
                            comm.Parameters.Add(new SQLiteParameter(ExactNegativeWords));
                            comm.Parameters.Add(new SQLiteParameter(OfflineTime));
                            comm.Parameters.Add(new SQLiteParameter(Schedule));
                            comm.Parameters.Add(new SQLiteParameter(IsAccountRegions));
                            comm.Parameters.Add(new SQLiteParameter(CreateTime));
                            comm.Parameters.Add(new SQLiteParameter(UpdateTime));
                            comm.Parameters.Add(new SQLiteParameter(RCost));
                            comm.Parameters.Add(new SQLiteParameter(RCpc));
                            comm.Parameters.Add(new SQLiteParameter(RClick));
                            comm.Parameters.Add(new SQLiteParameter(RImpression));
                            comm.Parameters.Add(new SQLiteParameter(RCtr));
                            comm.Parameters.Add(new SQLiteParameter(TagBackup));
                            comm.Parameters.Add(new SQLiteParameter(BudgetBackup));
                            comm.Parameters.Add(new SQLiteParameter(ShowProbBackup));
                            comm.Parameters.Add(new SQLiteParameter(PauseBackup));
                            comm.Parameters.Add(new SQLiteParameter(JoinUnionBackup));
                            comm.Parameters.Add(new SQLiteParameter(RegionsBackup));
                            comm.Parameters.Add(new SQLiteParameter(MobilePriceRateBackup));
                            comm.Parameters.Add(new SQLiteParameter(ExcludeIpsBackup));
                            comm.Parameters.Add(new SQLiteParameter(NegativeWordsBackup));
                            comm.Parameters.Add(new SQLiteParameter(ExactNegativeWordsBackup));
                            comm.Parameters.Add(new SQLiteParameter(CpcPlanNameBackup));
                            comm.Parameters.Add(new SQLiteParameter(OfflineTimeBackup));
                            comm.Parameters.Add(new SQLiteParameter(ScheduleBackup));
                            // The command is prepared once and only the parameter values change
                            // per row. The parameter names must stay identical to the
                            // @-placeholders built above, because each value is looked up by that
                            // name.
                            comm.Prepare();
                            // Rows are inserted in list order. Each ExecuteNonQuery runs before
                            // the next model overwrites the parameter values, so the values never
                            // mix between rows.
                            foreach (MPlan m in list)
                            {
                                // A plan with a null or empty Planuuid gets a fresh uuid from
                                // UUIDGenerator here. Rows inserted through this method therefore
                                // never carry an empty key. The uuid is not written back to m, so
                                // the caller's object keeps its empty Planuuid.
                                comm.Parameters[Planuuid].Value =(string.IsNullOrEmpty(m.Planuuid)?UUIDGenerator.NewUUID(key,  MelrorixEnum.UUIDGeneratorType.Plan):m.Planuuid);
                                // Accountuuid, AccountID and CpcPlanId are copied from the model
                                // as they are.
                                comm.Parameters[Accountuuid].Value = m.Accountuuid;
                                comm.Parameters[AccountID].Value = m.AccountID;
                                comm.Parameters[CpcPlanId].Value = m.CpcPlanId;
                                // IsNew is derived from Tag and m.IsNew is ignored on insert. It
                                // is 1 when Tag is Add or CutAdd, and 0 for every other Tag value.
                                comm.Parameters[IsNew].Value = (m.Tag == Model.MelrorixEnum.OnlineType.Add || m.Tag == Model.MelrorixEnum.OnlineType.CutAdd) ? 1 : 0; 
                                // Enum-typed fields are written as their int value, which is what
                                // the readers cast back into the enums.
                                comm.Parameters[LocalState].Value = (int)m.LocalState;
                                // Tag is stored as an int. Its value also decided IsNew on the
                                // line above.
                                comm.Parameters[Tag].Value = (int)m.Tag;
                                comm.Parameters[RepeatTag].Value = m.RepeatTag;
                                comm.Parameters[BudgetTag].Value = (int)m.BudgetTag;
                                comm.Parameters[ExcludeIpsTag].Value = (int)m.ExcludeIpsTag;
                                comm.Parameters[RegionsTag].Value = (int)m.RegionsTag;
                                comm.Parameters[MobilePriceRateTag].Value = (int)m.MobilePriceRateTag;
                                comm.Parameters[NegativeWordsTag].Value = (int)m.NegativeWordsTag;
                                comm.Parameters[ExactNegativeWordsTag].Value = (int)m.ExactNegativeWordsTag;
                                comm.Parameters[ShowProbTag].Value = (int)m.ShowProbTag;
                                comm.Parameters[PauseTag].Value = (int)m.PauseTag;
                                comm.Parameters[JoinUnionTag].Value = (int)m.JoinUnionTag;
                                comm.Parameters[CpcPlanNameTag].Value = (int)m.CpcPlanNameTag;
                                comm.Parameters[OfflineTimeTag].Value = (int)m.OfflineTimeTag;
                                comm.Parameters[ScheduleTag].Value = (int)m.ScheduleTag;
                                // CpcPlanName is written as the model's string, with no
                                // conversion.
                                comm.Parameters[CpcPlanName].Value = m.CpcPlanName;
                                comm.Parameters[Budget].Value = m.Budget;
                                comm.Parameters[ShowProb].Value = m.ShowProb;
                                // Pause and JoinUnion go in as bool values, and the readers turn
                                // them back with MyConvert.ToBool.
                                comm.Parameters[Pause].Value = m.Pause;
                                comm.Parameters[JoinUnion].Value = m.JoinUnion;
                                comm.Parameters[UntionPrice].Value = m.UntionPrice;
                                comm.Parameters[Status].Value = (int)m.Status;
                                // Array and list fields are stored as JSON text from
                                // MyJson.SerializeObject, which is the format GetList parses back.
                                comm.Parameters[Regions].Value = MyJson.SerializeObject(m.Regions);
                                comm.Parameters[MobilePriceRate].Value = m.MobilePriceRate;
                                comm.Parameters[ExcludeIps].Value = MyJson.SerializeObject(m.ExcludeIps);
                                comm.Parameters[NegativeWords].Value = MyJson.SerializeObject(m.NegativeWords);
                                comm.Parameters[ExactNegativeWords].Value = MyJson.SerializeObject(m.ExactNegativeWords);
                                comm.Parameters[OfflineTime].Value = MyJson.SerializeObject(m.OfflineTime);
                                comm.Parameters[Schedule].Value = MyJson.SerializeObject(m.Schedule);
                                comm.Parameters[IsAccountRegions].Value = m.IsAccountRegions;
                                // CreateTime and UpdateTime come from the model. Insert does not
                                // stamp the current time itself.
                                comm.Parameters[CreateTime].Value = m.CreateTime;
                                comm.Parameters[UpdateTime].Value = m.UpdateTime;
                                comm.Parameters[RCost].Value = m.RCost;
                                comm.Parameters[RCpc].Value = m.RCpc;
                                comm.Parameters[RClick].Value = m.RClick;
                                comm.Parameters[RImpression].Value = m.RImpression;
                                comm.Parameters[RCtr].Value = m.RCtr;
                                // TagBackup is stored as an int like Tag.
                                comm.Parameters[TagBackup].Value = (int)m.TagBackup;
                                comm.Parameters[BudgetBackup].Value = m.BudgetBackup;
                                comm.Parameters[ShowProbBackup].Value = m.ShowProbBackup;
                                comm.Parameters[PauseBackup].Value = m.PauseBackup;
                                comm.Parameters[JoinUnionBackup].Value =m.JoinUnionBackup;
                                comm.Parameters[RegionsBackup].Value = MyJson.SerializeObject(m.RegionsBackup);
                                // MobilePriceRateBackUp is assigned directly, without a
                                // serialization step.
                                comm.Parameters[MobilePriceRateBackup].Value = m.MobilePriceRateBackUp;
                                comm.Parameters[ExcludeIpsBackup].Value = MyJson.SerializeObject(m.ExcludeIpsBackup);
                                comm.Parameters[NegativeWordsBackup].Value = MyJson.SerializeObject(m.NegativeWordsBackup);
                                comm.Parameters[ExactNegativeWordsBackup].Value = MyJson.SerializeObject( m.ExactNegativeWordsBackup);
                                comm.Parameters[CpcPlanNameBackup].Value = m.CpcPlanNameBackup;
                                comm.Parameters[OfflineTimeBackup].Value = MyJson.SerializeObject(m.OfflineTimeBackup);
                                comm.Parameters[ScheduleBackup].Value = MyJson.SerializeObject( m.ScheduleBackup);
                                // A failing row throws straight to the catch. Rows after it are
                                // never executed, and rows before it are undone by the rollback
                                // there.
                                comm.ExecuteNonQuery();
                                // Without a callback, CurrentNumber is never incremented in the
                                // loop. The only value it takes is the Totality assignment after
                                // the commit.
                                if (InsertAsyncCallbackEvent != null)
                                {
                                    // The counter only advances when a callback exists, because
                                    // nothing else reads it before the final report.
                                    result.CurrentNumber++;
                                    // Progress is reported only every 5000 rows to keep callback
                                    // overhead low. With 12000 rows the callback fires at 5000 and
                                    // 10000, and then once more with 完成 after the commit.
                                    if (result.CurrentNumber % 5000 == 0)
                                    {
                                        // Every report is given a new MyAsyncResult built from the
                                        // same result object, whose State is still Active at this
                                        // point.
                                        InsertAsyncCallbackEvent(new Model.Common.MyAsyncResult(result));
                                    }
                                }
                            }
                        }
                        MyLog.DalSqlite.Print.Debug("Commit Insert Plan");
                        // Commit happens only after every row has executed. A single failing row
                        // discards the whole list.
                        myTrans.Commit();
                        MyLog.DalSqlite.Print.Debug("End Insert Plan");
                        // Succeed is set only after Commit has returned. If Commit throws, the
                        // catch reports Failure instead.
                        result.State = Model.MyAsyncCallbackModel.StateType.Succeed;
                        // The final report forces CurrentNumber to Totality, so a listener always
                        // sees a full count on success even when the count is not a multiple of
                        // 5000.
                        result.CurrentNumber = result.Totality;
                        // The final report carries State Succeed and CurrentNumber equal to
                        // Totality. For example, 12000 rows end with CurrentNumber 12000 even
                        // though the last periodic report showed 10000.
                        if (InsertAsyncCallbackEvent != null)
                        {
                            InsertAsyncCallbackEvent(new Model.Common.MyAsyncResult(result));
                        }
                    }
                    catch (Exception ex)
                    {
                        // The rollback is logged at Debug level together with the exception, and
                        // the exception is not rethrown.
                        MyLog.DalSqlite.Print.Debug("Rollback Insert Plan", ex);
                        // Rollback undoes every row this call executed, so a failed call leaves
                        // the table as it was before Insert began.
                        myTrans.Rollback();
                        // Any failure inside the batch rolls back every row of this call and is
                        // reported with the 超时 state. Callers cannot tell a timeout apart from any
                        // other exception by state alone.
                        result.State = Model.MyAsyncCallbackModel.StateType.Failure;
                        // The failure report keeps CurrentNumber at the count reached before the
                        // exception. Listeners can see how far the batch got, even though none of
                        // it was kept.
                        if (InsertAsyncCallbackEvent != null)
                        {
                            InsertAsyncCallbackEvent(new Model.Common.MyAsyncResult(result));
                        }
                    }
                }
                finally
                {
                    // Only the local reference is cleared. The caller's list is left intact.
                    list = null;
                }
            }
        }
        /// <summary>
        /// 更改数据
        /// </summary>
        public void Update(DBKey key, List<MPlan> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            // A null or empty list returns without a transaction or callback.
            if (list == null || list.Count < 1)
                return;
            // As in Insert, a null or empty list returns before this log line, so no transaction
            // is started.
            MyLog.DalSqlite.Print.Debug("Begin Update Plan");
            // Totality is the number of models passed in. CurrentNumber counts rows processed, not
            // rows actually changed.
            Model.UpdateAsyncCallbackEvnetResult result = new Model.UpdateAsyncCallbackEvnetResult();
            // The result starts in the Active state. Totality is the list size, and CurrentNumber
            // is advanced once per model in the loop.
            result.State = Model.MyAsyncCallbackModel.StateType.Active;
            result.Totality = list.Count;
            // The transaction is begun on the connection for this key. Each statement below is run
            // through ManagerSqlite with the same key.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            // A single transaction spans the whole list, so either all rows commit or the rollback
            // in the catch block applies.
            DbTransaction myTrans = conn.BeginTransaction();
            // The transaction is not in a using block. It ends only through the Commit in the try
            // or the Rollback in the catch.
            try
            {
                // Each model gets its own statement text and parameter list, because the set of
                // enabled columns can differ from one model to the next.
                foreach (MPlan m in list)
                {
                    StringBuilder sql = new StringBuilder(2048);
                    List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                    // The SET list is filled by the enabled-column checks that follow. The WHERE
                    // clause is appended only after the trailing comma has been trimmed.
                    sql.Append("UPDATE [Plan] SET ");

                    // The Planuuid parameter is always added, because the WHERE clause below
                    // matches on it. It is not part of the SET list, so the key itself is never
                    // changed by Update.
                    parameters.Add(new SQLiteParameter { ParameterName = EPlan.Planuuid.ToString(), Value = m.Planuuid });
                    // Only columns whose IsEnabled_ flag is set on the model are written. All
                    // other columns keep their stored values, which lets a caller update a few
                    // fields without loading the full row.
                    if (m.IsEnabled_Accountuuid)
                    {
                        // Every enabled column follows the pattern "Name=@Name,". For example,
                        // Accountuuid gives "Accountuuid=@Accountuuid,".
                        sql.Append(EPlan.Accountuuid.ToString() + "=@" + EPlan.Accountuuid.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.Accountuuid.ToString(), Value = m.Accountuuid });
                    }
                    if (m.IsEnabled_AccountID)
                    {
                        sql.Append(EPlan.AccountID.ToString() + "=@" + EPlan.AccountID.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.AccountID.ToString(), Value = m.AccountID });
                    }
                    if (m.IsEnabled_CpcPlanId)
                    {
                        sql.Append(EPlan.CpcPlanId.ToString() + "=@" + EPlan.CpcPlanId.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.CpcPlanId.ToString(), Value = m.CpcPlanId });
                    }
                    if (m.IsEnabled_IsNew)
                    {
                        sql.Append(EPlan.IsNew.ToString() + "=@" + EPlan.IsNew.ToString() + ",");
                        // Update writes m.IsNew exactly as given. Insert instead derives IsNew
                        // from Tag and ignores the model's value.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.IsNew.ToString(), Value = m.IsNew });
                    }
                    if (m.IsEnabled_LocalState)
                    {
                        sql.Append(EPlan.LocalState.ToString() + "=@" + EPlan.LocalState.ToString() + ",");
                        // Enum fields are written as int, so they match what Insert stores and
                        // what the readers cast back.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.LocalState.ToString(), Value = (int)m.LocalState });
                    }
                    if (m.IsEnabled_Tag)
                    {
                        sql.Append(EPlan.Tag.ToString() + "=@" + EPlan.Tag.ToString() + ",");
                        // Changing Tag here does not change IsNew. IsNew is written only when its
                        // own flag is set.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.Tag.ToString(), Value = (int)m.Tag });
                    }
                    if (m.IsEnabled_RepeatTag)
                    {
                        sql.Append(EPlan.RepeatTag.ToString() + "=@" + EPlan.RepeatTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.RepeatTag.ToString(), Value = m.RepeatTag });
                    }
                    if (m.IsEnabled_BudgetTag)
                    {
                        sql.Append(EPlan.BudgetTag.ToString() + "=@" + EPlan.BudgetTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.BudgetTag.ToString(), Value = (int)m.BudgetTag });
                    }
                    if (m.IsEnabled_ExcludeIpsTag)
                    {
                        sql.Append(EPlan.ExcludeIpsTag.ToString() + "=@" + EPlan.ExcludeIpsTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.ExcludeIpsTag.ToString(), Value = (int)m.ExcludeIpsTag });
                    }
                    if (m.IsEnabled_RegionsTag)
                    {
                        sql.Append(EPlan.RegionsTag.ToString() + "=@" + EPlan.RegionsTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.RegionsTag.ToString(), Value = (int)m.RegionsTag });
                    }
                    if (m.IsEnabled_MobilePriceRateTag)
                    {
                        sql.Append(EPlan.MobilePriceRateTag.ToString() + "=@" + EPlan.MobilePriceRateTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.MobilePriceRateTag.ToString(), Value = (int)m.MobilePriceRateTag });
                    }
                    if (m.IsEnabled_NegativeWordsTag)
                    {
                        sql.Append(EPlan.NegativeWordsTag.ToString() + "=@" + EPlan.NegativeWordsTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.NegativeWordsTag.ToString(), Value = (int)m.NegativeWordsTag });
                    }
                    if (m.IsEnabled_ExactNegativeWordsTag)
                    {
                        sql.Append(EPlan.ExactNegativeWordsTag.ToString() + "=@" + EPlan.ExactNegativeWordsTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.ExactNegativeWordsTag.ToString(), Value = (int)m.ExactNegativeWordsTag });
                    }
                    if (m.IsEnabled_ShowProbTag)
                    {
                        sql.Append(EPlan.ShowProbTag.ToString() + "=@" + EPlan.ShowProbTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.ShowProbTag.ToString(), Value = (int)m.ShowProbTag });
                    }
                    if (m.IsEnabled_PauseTag)
                    {
                        sql.Append(EPlan.PauseTag.ToString() + "=@" + EPlan.PauseTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.PauseTag.ToString(), Value = (int)m.PauseTag });
                    }
                    if (m.IsEnabled_JoinUnionTag)
                    {
                        sql.Append(EPlan.JoinUnionTag.ToString() + "=@" + EPlan.JoinUnionTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.JoinUnionTag.ToString(), Value = (int)m.JoinUnionTag });
                    }
                    if (m.IsEnabled_CpcPlanNameTag)
                    {
                        sql.Append(EPlan.CpcPlanNameTag.ToString() + "=@" + EPlan.CpcPlanNameTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.CpcPlanNameTag.ToString(), Value = (int)m.CpcPlanNameTag });
                    }
                    if (m.IsEnabled_OfflineTimeTag)
                    {
                        sql.Append(EPlan.OfflineTimeTag.ToString() + "=@" + EPlan.OfflineTimeTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.OfflineTimeTag.ToString(), Value = (int)m.OfflineTimeTag });
                    }
                    if (m.IsEnabled_ScheduleTag)
                    {
                        sql.Append(EPlan.ScheduleTag.ToString() + "=@" + EPlan.ScheduleTag.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.ScheduleTag.ToString(), Value = (int)m.ScheduleTag });
                    }
                    if (m.IsEnabled_CpcPlanName)
                    {
                        sql.Append(EPlan.CpcPlanName.ToString() + "=@" + EPlan.CpcPlanName.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.CpcPlanName.ToString(), Value = m.CpcPlanName });
                    }
                    if (m.IsEnabled_Budget)
                    {
                        sql.Append(EPlan.Budget.ToString() + "=@" + EPlan.Budget.ToString() + ",");
                        // Budget is written as the model's double.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.Budget.ToString(), Value = m.Budget });
                    }
                    if (m.IsEnabled_ShowProb)
                    {
                        sql.Append(EPlan.ShowProb.ToString() + "=@" + EPlan.ShowProb.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.ShowProb.ToString(), Value = m.ShowProb });
                    }
                    if (m.IsEnabled_Pause)
                    {
                        sql.Append(EPlan.Pause.ToString() + "=@" + EPlan.Pause.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.Pause.ToString(), Value = m.Pause });
                    }
                    if (m.IsEnabled_JoinUnion)
                    {
                        sql.Append(EPlan.JoinUnion.ToString() + "=@" + EPlan.JoinUnion.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.JoinUnion.ToString(), Value = m.JoinUnion });
                    }
                    if (m.IsEnabled_UntionPrice)
                    {
                        sql.Append(EPlan.UntionPrice.ToString() + "=@" + EPlan.UntionPrice.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.UntionPrice.ToString(), Value = m.UntionPrice });
                    }
                    if (m.IsEnabled_Status)
                    {
                        sql.Append(EPlan.Status.ToString() + "=@" + EPlan.Status.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.Status.ToString(), Value = (int)m.Status });
                    }
                    if (m.IsEnabled_Regions)
                    {
                        sql.Append(EPlan.Regions.ToString() + "=@" + EPlan.Regions.ToString() + ",");
                        // Regions is stored as JSON text, like in Insert.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.Regions.ToString(), Value = MyJson.SerializeObject(m.Regions) });
                    }
                    if (m.IsEnabled_MobilePriceRate)
                    {
                        sql.Append(EPlan.MobilePriceRate.ToString() + "=@" + EPlan.MobilePriceRate.ToString() + ",");
                        // MobilePriceRate is written as a plain numeric value.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.MobilePriceRate.ToString(), Value = m.MobilePriceRate });
                    }
                    if (m.IsEnabled_ExcludeIps)
                    {
                        sql.Append(EPlan.ExcludeIps.ToString() + "=@" + EPlan.ExcludeIps.ToString() + ",");
                        // ExcludeIps is serialized as it stands. Unlike the two word lists below,
                        // it has no special case for null or empty.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.ExcludeIps.ToString(), Value = MyJson.SerializeObject(m.ExcludeIps) });
                    }
                    if (m.IsEnabled_NegativeWords)
                    {
                        sql.Append(EPlan.NegativeWords.ToString() + "=@" + EPlan.NegativeWords.ToString() + ",");
                        // A null or empty NegativeWords array is stored as the JSON text ["""] (an
                        // array holding one empty string) rather than as null or an empty array.
                        // Readers deserialize that back to a one-element array.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.NegativeWords.ToString(), Value =
                            (m.NegativeWords == null || m.NegativeWords.Length == 0) ? "[\"\"]" : MyJson.SerializeObject(m.NegativeWords)
                        });
                    }
                    if (m.IsEnabled_ExactNegativeWords)
                    {
                        sql.Append(EPlan.ExactNegativeWords.ToString() + "=@" + EPlan.ExactNegativeWords.ToString() + ",");
                        // This uses the same empty-array rule as NegativeWords: null or empty
                        // becomes ["""].
                        parameters.Add(new SQLiteParameter
                        {
                            ParameterName = EPlan.ExactNegativeWords.ToString(),
                            Value = (m.ExactNegativeWords == null || m.ExactNegativeWords.Length == 0) ? "[\"\"]" : MyJson.SerializeObject(m.ExactNegativeWords)
                        });
                    }
                    if (m.IsEnabled_OfflineTime)
                    {
                        sql.Append(EPlan.OfflineTime.ToString() + "=@" + EPlan.OfflineTime.ToString() + ",");
                        // OfflineTime and Schedule are stored as JSON text of their lists.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.OfflineTime.ToString(), Value = MyJson.SerializeObject(m.OfflineTime) });
                    }
                    if (m.IsEnabled_Schedule)
                    {
                        sql.Append(EPlan.Schedule.ToString() + "=@" + EPlan.Schedule.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.Schedule.ToString(), Value = MyJson.SerializeObject(m.Schedule) });
                    }
                    if (m.IsEnabled_IsAccountRegions)
                    {
                        sql.Append(EPlan.IsAccountRegions.ToString() + "=@" + EPlan.IsAccountRegions.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.IsAccountRegions.ToString(), Value = m.IsAccountRegions });
                    }
                    if (m.IsEnabled_CreateTime)
                    {
                        sql.Append(EPlan.CreateTime.ToString() + "=@" + EPlan.CreateTime.ToString() + ",");
                        // CreateTime is written only when its flag is set, so an update normally
                        // leaves the stored creation time alone.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.CreateTime.ToString(), Value = m.CreateTime });
                    }
                    if (m.IsEnabled_UpdateTime)
                    {
                        sql.Append(EPlan.UpdateTime.ToString() + "=@" + EPlan.UpdateTime.ToString() + ",");
                        // UpdateTime is not stamped automatically. It changes only when the caller
                        // enables it and sets the value.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.UpdateTime.ToString(), Value = m.UpdateTime });
                    }
                    if (m.IsEnabled_RCost)
                    {
                        sql.Append(EPlan.RCost.ToString() + "=@" + EPlan.RCost.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.RCost.ToString(), Value = m.RCost });
                    }
                    if (m.IsEnabled_RCpc)
                    {
                        sql.Append(EPlan.RCpc.ToString() + "=@" + EPlan.RCpc.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.RCpc.ToString(), Value = m.RCpc });
                    }
                    if (m.IsEnabled_RClick)
                    {
                        sql.Append(EPlan.RClick.ToString() + "=@" + EPlan.RClick.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.RClick.ToString(), Value = m.RClick });
                    }
                    if (m.IsEnabled_RImpression)
                    {
                        sql.Append(EPlan.RImpression.ToString() + "=@" + EPlan.RImpression.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.RImpression.ToString(), Value = m.RImpression });
                    }
                    if (m.IsEnabled_RCtr)
                    {
                        sql.Append(EPlan.RCtr.ToString() + "=@" + EPlan.RCtr.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.RCtr.ToString(), Value = m.RCtr });
                    }
                    #region Backup
                    if (m.IsEnabled_TagBackup)
                    {
                        sql.Append(EPlan.TagBackup.ToString() + "=@" + EPlan.TagBackup.ToString() + ",");
                        // TagBackup is written as an int, like Tag.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.TagBackup.ToString(), Value = (int)m.TagBackup });
                    }
                    if (m.IsEnabled_BudgetBackup)
                    {
                        sql.Append(EPlan.BudgetBackup.ToString() + "=@" + EPlan.BudgetBackup.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.BudgetBackup.ToString(), Value = m.BudgetBackup });
                    }
                    if (m.IsEnabled_ShowProbBackup)
                    {
                        sql.Append(EPlan.ShowProbBackup.ToString() + "=@" + EPlan.ShowProbBackup.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.ShowProbBackup.ToString(), Value = m.ShowProbBackup });
                    }
                    if (m.IsEnabled_PauseBackup)
                    {
                        sql.Append(EPlan.PauseBackup.ToString() + "=@" + EPlan.PauseBackup.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.PauseBackup.ToString(), Value = m.PauseBackup });
                    }
                    if (m.IsEnabled_JoinUnionBackup)
                    {
                        sql.Append(EPlan.JoinUnionBackup.ToString() + "=@" + EPlan.JoinUnionBackup.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.JoinUnionBackup.ToString(), Value = m.JoinUnionBackup });
                    }
                    if (m.IsEnabled_RegionsBackup)
                    {
                        sql.Append(EPlan.RegionsBackup.ToString() + "=@" + EPlan.RegionsBackup.ToString() + ",");
                        // The backup array and list columns use the same JSON serialization as
                        // their main columns.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.RegionsBackup.ToString(), Value = MyJson.SerializeObject( m.RegionsBackup) });
                    }
                    // The enable flag is named IsEnabled_MobilePriceBackup, while the column and
                    // property use MobilePriceRate in their names.
                    if (m.IsEnabled_MobilePriceBackup)
                    {
                        sql.Append(EPlan.MobilePriceRateBackup.ToString() + "=@" + EPlan.MobilePriceRateBackup.ToString() + ",");
                        // MobilePriceRateBackUp is passed as the raw value, without serialization.
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.MobilePriceRateBackup.ToString(),
                            Value = m.MobilePriceRateBackUp });
                    }
                    if (m.IsEnabled_ExcludeIpsBackup)
                    {
                        sql.Append(EPlan.ExcludeIpsBackup.ToString() + "=@" + EPlan.ExcludeIpsBackup.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.ExcludeIpsBackup.ToString(), Value = MyJson.SerializeObject( m.ExcludeIpsBackup) });
                    }
                    if (m.IsEnabled_NegativeWordsBackup)
                    {
                        sql.Append(EPlan.NegativeWordsBackup.ToString() + "=@" + EPlan.NegativeWordsBackup.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.NegativeWordsBackup.ToString(), Value = MyJson.SerializeObject( m.NegativeWordsBackup) });
                    }
                    if (m.IsEnabled_ExactNegativeWordsBackup)
                    {
                        sql.Append(EPlan.ExactNegativeWordsBackup.ToString() + "=@" + EPlan.ExactNegativeWordsBackup.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.ExactNegativeWordsBackup.ToString(), Value = MyJson.SerializeObject(m.ExactNegativeWordsBackup) });
                    }
                    if (m.IsEnabled_CpcPlanNameBackup)
                    {
                        sql.Append(EPlan.CpcPlanNameBackup.ToString() + "=@" + EPlan.CpcPlanNameBackup.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.CpcPlanNameBackup.ToString(), Value = m.CpcPlanNameBackup });
                    }
                    if (m.IsEnabled_OfflineTimeBackup)
                    {
                        sql.Append(EPlan.OfflineTimeBackup.ToString() + "=@" + EPlan.OfflineTimeBackup.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.OfflineTimeBackup.ToString(), Value = MyJson.SerializeObject(m.OfflineTimeBackup) });
                    }
                    if (m.IsEnabled_ScheduleBackup)
                    {
                        sql.Append(EPlan.ScheduleBackup.ToString() + "=@" + EPlan.ScheduleBackup.ToString() + ",");
                        parameters.Add(new SQLiteParameter { ParameterName = EPlan.ScheduleBackup.ToString(), Value = MyJson.SerializeObject(m.ScheduleBackup) });
                    } 
                    #endregion
                    // Every SET entry ends with a comma, so the last one is trimmed before the
                    // WHERE clause is appended.
                    if (sql.ToString().EndsWith(","))
                    {
                        // For example, "UPDATE [Plan] SET Budget=@Budget,Pause=@Pause," becomes
                        // "...Pause=@Pause" before the WHERE clause is added.
                        sql.Remove(sql.Length - 1, 1);
                    }
                    // Each model updates exactly the row whose Planuuid matches. A Planuuid that
                    // matches no row changes nothing and raises no error.
                    sql.Append(" WHERE " + EPlan.Planuuid.ToString() + "=@" + EPlan.Planuuid.ToString());
                    // A count above one means at least one SET entry was added besides the
                    // Planuuid key. With no enabled column the text would be "UPDATE [Plan] SET
                    // WHERE Planuuid=@Planuuid", which is not valid SQL, so that model is skipped.
                    if (parameters.Count > 1)
                    {
                        // Each model's statement runs separately, with its own parameter array. An
                        // exception from any one of them jumps to the catch and stops the loop.
                        ManagerSqlite.ExecuteNonQuery(key, sql.ToString(), parameters.ToArray());
                    }
                    if (UpdateAsyncCallbackEvnet != null)
                    {
                        // The counter advances for every model, including one skipped because it
                        // had no enabled columns. It counts models visited, not rows changed.
                        result.CurrentNumber++;
                        if (UpdateAsyncCallbackEvnet != null)
                        {
                            // Unlike Insert, Update reports progress after every single row.
                            UpdateAsyncCallbackEvnet(new Model.Common.MyAsyncResult(result));
                        }
                    }
                }
                MyLog.DalSqlite.Print.Debug("Commit Update Plan");
                // The commit runs only after every model has been processed without an exception.
                myTrans.Commit();
                MyLog.DalSqlite.Print.Debug("End Update Plan");
                // Succeed is set only after Commit returns. A failing commit goes to the catch and
                // is reported as Failure.
                result.State = Model.MyAsyncCallbackModel.StateType.Succeed;
                // On success the count is forced to Totality before the final 完成 report.
                result.CurrentNumber = result.Totality;
                // The final report follows the per-row reports, so a listener receives Totality
                // reports plus one more on success.
                if (UpdateAsyncCallbackEvnet != null)
                {
                    UpdateAsyncCallbackEvnet(new Model.Common.MyAsyncResult(result));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged at Debug level with the rollback message and is not
                // rethrown. Callers learn of the failure only through the callback.
                MyLog.DalSqlite.Print.Debug("Rollback Update Plan", ex);
                // The rollback applies to every model of this call, so a failure on the last model
                // also discards the earlier ones.
                myTrans.Rollback();
                // Any exception rolls back every row of the batch and is reported as 超时.
                result.State = Model.MyAsyncCallbackModel.StateType.Failure;
                // The failure report keeps CurrentNumber at the number of models visited before
                // the exception.
                if (UpdateAsyncCallbackEvnet != null)
                {
                    UpdateAsyncCallbackEvnet(new Model.Common.MyAsyncResult(result));
                }
            }
            finally
            {
                // Only the local reference is cleared. The caller's list and its models stay
                // unchanged.
                list = null;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void Delete(DBKey key,List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Delete takes no list, so there is no early return. Every call logs, opens a
            // transaction and reports through the callback if one is given.
            MyLog.DalSqlite.Print.Debug("Begin Delete Plan");
            // The result starts Active, and Totality is left at its default.
            DeleteAsyncCallbackEvnetResult result = new DeleteAsyncCallbackEvnetResult();
            result.State = Model.MyAsyncCallbackModel.StateType.Active;
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            // The transaction is begun on the connection for this key before the statement is
            // built.
            DbTransaction myTrans = conn.BeginTransaction();
            // sql and parameters are declared before the try so the catch can log the statement
            // text even when the failure happened while building it.
            StringBuilder sql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            try
            {
                sql.Append("DELETE FROM [Plan] ");
                // Which rows are removed depends entirely on the text and parameters GetWhere
                // appends from wheres.
                MyTools.GetWhere(wheres,ref sql,ref parameters);
                // The DELETE runs once as a single statement with the collected parameters.
                ManagerSqlite.ExecuteNonQuery(key, sql.ToString(),parameters.ToArray());
                MyLog.DalSqlite.Print.Debug("Commit Delete Plan");
                // Commit runs only after the statement returns without an exception.
                myTrans.Commit();
                MyLog.DalSqlite.Print.Debug("End Delete Plan");
                // Succeed is set after Commit returns. A failing commit is caught and reported as
                // Failure.
                result.State = Model.MyAsyncCallbackModel.StateType.Succeed;
                // Totality is never set for a delete, so this count carries no row number.
                result.CurrentNumber = result.Totality;
                // The callback is optional. Without it, a failure is visible only in the debug
                // log.
                if (DeleteAsyncCallbackEvnet != null)
                {
                    DeleteAsyncCallbackEvnet(new Model.Common.MyAsyncResult(result));
                }
            }
            catch (Exception ex)
            {
                // The generated SQL is logged with the error so that the failing condition can be
                // seen.
                MyLog.DalSqlite.Print.Debug("Rollback Delete Plan " + sql.ToString(), ex);
                // The rollback undoes the delete if it had already run when the exception was
                // thrown.
                myTrans.Rollback();
                // A failed delete rolls back and reports 超时, the same state used for other
                // failures.
                result.State = Model.MyAsyncCallbackModel.StateType.Failure;
                if (DeleteAsyncCallbackEvnet != null)
                {
                    DeleteAsyncCallbackEvnet(new Model.Common.MyAsyncResult(result));
                }
            }
            finally
            {
                // Clearing these locals does not affect the caller's wheres list.
                sql = null;
                // These assignments affect only local variables, and they run on both the success
                // path and the failure path.
                parameters = null;
                wheres = null;
            }
        }
        /// <summary>
        /// 获得某值
        /// </summary>
        public object ExecuteScalar(DBKey key, string column,List<SqlWhere> wheres,List<SqlSort> sorts,SqlGroup group,SqlLimit limit)
        {
            // Unlike the other readers, this method catches its own exceptions and turns them into
            // a null result.
            MyLog.DalSqlite.Print.Debug("Begin ExecuteScalar Plan");
            // The text and parameter list are declared before the try so the catch can log the
            // statement.
            StringBuilder sql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            try
            {
                // column is inserted into the text verbatim, so it may be any select-list
                // expression, for example count(1) or max(Budget). It is not checked against
                // EPlan.
                sql.Append("SELECT " + column + " FROM [Plan]");
                // The clauses are appended in the SQLite order WHERE, GROUP BY, ORDER BY, LIMIT.
                MyTools.GetWhere(wheres, ref sql, ref parameters);
                sql.Append(MyTools.GroupToString(group));
                sql.Append(MyTools.SortToString(sorts));
                sql.Append(MyTools.LimitToString(limit));
                // This returns the scalar result of the first row only.
                return ManagerSqlite.ExecuteScalar(key, sql.ToString(), parameters.ToArray());
            }
            catch (Exception ex)
            {
                // The statement text is logged with the exception. The null return means a caller
                // cannot tell a failed query from a query whose value is null.
                MyLog.DalSqlite.Print.Debug("ExecuteScalar Plan " + sql.ToString(), ex);
                return null;
            }
            finally
            {
                // The finally block runs after the return value is computed, so the End log
                // appears for both the success path and the failure path.
                sql = null;
                parameters = null;
                wheres = null;
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar Plan");
            }
        }

        /// <summary>
        /// Recomputes tag and localstate across the whole plan table using fixed SQL scripts. Which
        /// scripts run is chosen by the items in columns.
        /// </summary>
        public void DataValidation(DBKey key, params EValidationcolumn[] columns)
        {
            // A null columns array does nothing. An empty array still runs an empty script.
            if (columns == null) return;
            // All requested checks are gathered into one script and run as a single statement
            // batch inside one transaction.
            StringBuilder sql = new StringBuilder(512);
            // Each item appends its statements. An item that appears twice appends its script
            // twice, and unknown items add nothing.
            foreach (EValidationcolumn item in columns)
            {
                switch (item)
                {
                    // Only the tag column is changed. The per-column tags are read but never
                    // written.
                    case EValidationcolumn.tag:
                        // The order of these two statements matters. The first promotes tag 0 rows
                        // that have at least one column tag set to 1 into tag 2. The second
                        // returns rows to tag 0 when no column tag is 1 and the tag is not one of
                        // 1, 3, 6 or 7. Those four values are left untouched by both statements.
                        sql.AppendLine("update plan set tag=2 where  tag=0 and (BudgetTag=1 or ExcludeIpsTag=1 or RegionsTag=1 or NegativeWordsTag=1 or ExactNegativeWordsTag=1 or ShowProbTag=1 or PauseTag=1 or JoinUnionTag=1 or CpcPlanNameTag=1 or OfflineTimeTag=1 or ScheduleTag=1);");
                        // For example, a row with tag 0 and BudgetTag 1 becomes tag 2, and a row
                        // with tag 2 whose column tags are all 0 becomes tag 0. A tag 0 row whose
                        // column tags are only 0 or 2 matches neither statement and keeps tag 0.
                        sql.AppendLine("update plan set tag=0 where  tag!=1 and tag !=6 and  tag !=3 and tag !=7 and BudgetTag=0 and ExcludeIpsTag=0 and RegionsTag=0 and NegativeWordsTag=0 and ExactNegativeWordsTag=0 and ShowProbTag=0 and PauseTag=0 and JoinUnionTag=0 and CpcPlanNameTag=0 and OfflineTimeTag=0 and ScheduleTag=0;");
                        break;
                    // The two localstate statements touch only the values 0 and 203. Rows with any
                    // other localstate are left as they are.
                    case EValidationcolumn.localstate:
                        // Stale duplicate marks are cleared first and then recomputed. This way a
                        // row whose duplicate has since gone returns to localstate 0. Swapping the
                        // two statements would leave the old 203 marks in place.
                        sql.AppendLine("update plan set localstate=0  where localstate =203;");
                        // A row is marked 203 only if it currently has localstate 0 and shares its
                        // repeattag with at least one other row in the whole table. For example,
                        // three rows with repeattag 7 all get 203, while a lone repeattag 8 row
                        // stays 0.
                        sql.AppendLine("update plan set localstate=203  where localstate =0 and repeattag in (select repeattag from(select repeattag,count(1) as num from plan  group by repeattag) as t where t.num>1);");
                        // Both localstate statements look at the whole table, not at a subset of
                        // plans.
                        break;
                    default:
                        break;
                }
            }
            // The connection and transaction are obtained only after the script has been built.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction myTrans = conn.BeginTransaction();
            try
            {
                // No parameters are needed, because the script contains only literal values.
                ManagerSqlite.ExecuteNonQuery(key, sql.ToString(), null);
                // The commit follows the single call that runs the whole script. A failure in any
                // statement sends control to the catch.
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                // Errors are logged and rolled back but not rethrown, so callers get no signal
                // that validation failed.
                MyLog.DalSqlite.Print.Error("DataValidation KeyWord " + sql.ToString(), ex);
                // The rollback covers every statement in the script, so the tag and localstate
                // changes are kept or discarded together.
                myTrans.Rollback();
            }
        }

        /// <summary>
        /// This overload narrows the duplicate check to the given plans. Rows with a repeattag in
        /// aRepTags are cleared when they are unique, and rows with a repeattag in bRepTags are
        /// marked when they are duplicated. Duplicates are counted only among the listed planuuids,
        /// not across the whole table.
        /// </summary>
        public void DataValidation(DBKey key,string[] planuuids, string[] aRepTags, string[] bRepTags, params EValidationcolumn[] columns)
        {
            // A null columns array returns at once.
            if (columns == null) return;
            StringBuilder sql = new StringBuilder(512);
            // One parameter list is shared by every statement in the script. Placeholder numbers
            // keep growing across calls to AddInParameters, so no two names clash.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // Unknown items fall to the default case and add nothing.
            foreach (EValidationcolumn item in columns)
            {
                switch (item)
                {
                    // This overload does no tag validation. Only localstate is handled here.
                    case EValidationcolumn.tag:
                        // A tag item is accepted but produces no statement here.
                        break;
                    case EValidationcolumn.localstate:
                        // Without planuuids nothing can be scoped, so the localstate step is
                        // skipped entirely.
                        if (planuuids != null)
                        {
                            // The uuid placeholders are created once and reused in both
                            // statements, so the same @uN names appear several times in the
                            // script.
                            string uuidNames = AddInParameters("u", planuuids, parameters);
                            // The "a" statement is built only when aRepTags has at least one
                            // entry. Otherwise only the "b" statement can be produced.
                            if (aRepTags != null && aRepTags.Length > 0)
                            {
                                // Numbering continues from the uuid placeholders. For example, two
                                // uuids take @u0 and @u1, so a single "a" tag becomes @a2.
                                string aTagNames = AddInParameters("a", aRepTags, parameters);
                                // A row goes back to localstate 0 when its repeattag occurs at
                                // most once among the listed plans. For example, uuids {p1,p2}
                                // with p1 tagged 5 and p2 tagged 6, with aRepTags {5}, sets p1 to
                                // 0.
                                sql.Append("update [plan] set localstate=0" + 
                                    " where repeattag in (" + aTagNames + ") and planuuid in (" + uuidNames +
                                    ") and repeattag in (select repeattag from (select repeattag,count(1) as num from [plan] where repeattag in (" + aTagNames + ") and planuuid in (" + 
                                    uuidNames + ") group by repeattag) as t where t.num<=1);");
                            }
                            // The "a" statement is appended before the "b" statement, so rows
                            // present in both tag lists end with the result of the "b" statement.
                            if (bRepTags != null && bRepTags.Length > 0)
                            {
                                // If the "a" list added one name after two uuids, the first "b"
                                // tag becomes @b3.
                                string bTagNames = AddInParameters("b", bRepTags, parameters);
                                // A row gets localstate 203 when its repeattag occurs more than
                                // once among the listed plans. For example, p1 and p2 both tagged
                                // 9, with bRepTags {9}, marks both.
                                sql.Append("update [plan] set localstate=203" + 
                                    " where repeattag in (" + bTagNames + ") and planuuid in (" + uuidNames +
                                    ") and repeattag in (select repeattag from (select repeattag,count(1) as num from [plan] where repeattag in (" + bTagNames + ") and planuuid in (" +
                                    uuidNames + ") group by repeattag) as t where t.num>1);");
                            }
                        }
                        // When planuuids is null, neither statement is added and sql stays empty
                        // unless another item added text.
                        break;
                    default:
                        break;
                }
            }
            // If no statement was produced, no transaction is opened.
            if (sql.Length == 0) return;
            // The connection for the key is obtained only when there is something to run.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction myTrans = conn.BeginTransaction();
            try
            {
                // The whole script and all of its parameters are passed in one call. Placeholders
                // such as the shared @uN names are bound once and used wherever they appear.
                ManagerSqlite.ExecuteNonQuery(key, sql.ToString(), parameters.ToArray());
                // The commit runs only after every statement of the script has succeeded.
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                // Failures are logged and rolled back without being rethrown.
                MyLog.DalSqlite.Print.Error("DataValidation Plan " + sql.ToString(), ex);
                // The rollback discards both the "a" and the "b" updates together.
                myTrans.Rollback();
            }
        }

        private static string AddInParameters(string prefix, string[] values, List<SQLiteParameter> parameters)
        {
            StringBuilder names = new StringBuilder();
            // An empty values array adds no parameters and returns an empty string. A null array
            // throws when its Length is read.
            for (int i = 0; i < values.Length; i++)
            {
                // The name is taken from the list count before the Add, so each new parameter's
                // number equals its index in the list.
                string name = "@" + prefix + parameters.Count;
                // Each value is bound as its string, so the caller's text never ends up inside the
                // SQL.
                parameters.Add(new SQLiteParameter(name, values[i]));
                // Commas go between names only, so there is none before the first name and none
                // after the last.
                names.Append(i == 0 ? name : "," + name);
            }
            // The returned text has the form "@u0,@u1", ready to be placed between the parentheses
            // of IN (...).
            return names.ToString();
        }
        /// <summary>
        /// 执行sql
        /// </summary>
        public void ExecuteNonQuery(DBKey key, string sqlString)
        {
            // The supplied SQL is run as given, inside its own transaction on the connection for
            // the key.
            MyLog.DalSqlite.Print.Debug("Begin ExecuteNonQuery Plan");
            try
            {
                SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
                // The using block disposes the transaction. When the statement throws, Commit is
                // skipped and disposal is the only step taken on the transaction.
                using (DbTransaction myTrans = conn.BeginTransaction())
                {
                    // No parameters are passed, so every value has to be written literally in
                    // sqlString.
                    ManagerSqlite.ExecuteNonQuery(key, sqlString, null);
                    // The commit is reached only when the statement completed without an
                    // exception.
                    myTrans.Commit();
                }
            }
            catch (Exception ex)
            {
                // The failure is logged at Error level with the SQL text and then swallowed.
                // Callers get no return value or exception to signal it.
                MyLog.DalSqlite.Print.Error("ExecuteNonQuery Plan " + sqlString, ex);
            }
            finally
            {
                // The End log is written on both the success path and the failure path.
                MyLog.DalSqlite.Print.Debug("End ExecuteNonQuery Plan");
            }
        }

        /// <summary>
        /// Runs caller-supplied SQL as given. The query must return a Planuuid column, because each
        /// row is read by that name. Its values come back as strings in reader order.
        /// </summary>
        public List<string> GetCustomQuery(DBKey key, string sqlstring)
        {
            // Values are added in the order the reader returns them, so duplicates in the query
            // result stay duplicated.
            List<string> list = new List<string>();
            // No parameters are passed, and the statement text is used exactly as supplied. The
            // reader is disposed when the loop ends or throws.
            using (SQLiteDataReader sdr = ManagerSqlite.GetSQLiteDataReader(key, sqlstring, null))
            {
                // There is no catch here, so a query or lookup failure reaches the caller.
                while (sdr.Read())
                {
                    // A NULL cell is a DBNull, whose ToString is an empty string, so such rows add
                    // "" to the list.
                    list.Add(sdr[EPlan.Planuuid.ToString()].ToString());
                }
            }
            // A query with no rows returns an empty list.
            return list;
        }

        /// <summary>
        /// Returns the distinct values of one column, converted to int, across the given plans.
        /// Duplicate values collapse in the HashSet, and an exception yields whatever was collected
        /// so far.
        /// </summary>
        public HashSet<int> GetDistinctColumnValuesByUuids(DBKey key, List<string> planUuids, EPlan column)
        {
            // The table name is bracket-quoted, like the other statements on this table.
            const string PLANTABLENAME = "[plan]";
            // {0} is the table, {1} the selected column, {2} the key column and {3} the generated
            // IN placeholder list.
            const string SQL = "select distinct {1} from {0} where {2} in ({3})";
            // The uuids are matched against the Planuuid column, whose name comes from EPlan like
            // every other column here.
            string paramColumnName = EPlan.Planuuid.ToString();

            // The set is created before the try, so a caught exception still returns it, filled
            // with whatever values were read before the failure.
            HashSet<int> hs = new HashSet<int>();
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            // The transaction is disposed by the using block after the commit inside, or after an
            // exception.
            using (DbTransaction myTrans = conn.BeginTransaction())
            {
                try
                {
                    using (SQLiteCommand comm = new SQLiteCommand())
                    {
                        // The parameter list starts empty, so the placeholders are @u0, @u1 and so
                        // on, one for each uuid.
                        List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                        // Each uuid becomes its own bound parameter rather than being spliced into
                        // the text.
                        string inNames = AddInParameters("u", planUuids.ToArray(), parameters);
                        StringBuilder sb = new StringBuilder();
                        // For example, column Tag and two uuids give "select distinct Tag from
                        // [plan] where Planuuid in (@u0,@u1)".
                        sb.Append(string.Format(SQL, 
                            PLANTABLENAME, 
                            column.ToString(), 
                            paramColumnName,
                            inNames));
                        // The command runs on the connection that holds the open transaction.
                        comm.Connection = conn;
                        comm.CommandText = sb.ToString();
                        comm.Parameters.AddRange(parameters.ToArray());
                        // Prepare compiles the statement once before it is executed with the bound
                        // parameters.
                        comm.Prepare();
                        // The reader is disposed at the end of its block, inside the command's
                        // using.
                        using (SQLiteDataReader sdr = comm.ExecuteReader())
                        {
                        // The transaction is committed as soon as the reader opens, before any row
                        // is read. The rows are then read from the open reader.
                        myTrans.Commit();
                        // DISTINCT removes repeated raw values in SQL. The HashSet also removes
                        // repeats that only appear after conversion to int.
                        while (sdr.Read())
                        {
                            // Each value goes through MyConvert.ToInt, so this is meant for
                            // integer-like columns such as tags or states.
                            hs.Add(MyConvert.ToInt(sdr[column.ToString()]));
                        }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed, and the caller receives the set as filled
                    // up to that point.
                    MyLog.DalSqlite.Print.Error(string.Format("GetCustomQuery{0} Plan ", column.ToString()), ex);
                }
            }
            // The set is returned on both paths. When an exception was caught, it holds only the
            // values added before the failure.
            return hs;
        }
    }
}
