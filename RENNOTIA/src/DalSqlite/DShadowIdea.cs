/*
 * Stores and reads shadow idea rows in the IdeaShadow table of the SQLite database chosen by a
 * DBKey. Insert writes a whole batch inside one transaction. It prepares a single command with
 * named parameters and refills them for each model, reporting progress through an optional
 * AsyncCallback. The two GetList overloads read rows back: one returns only IdeaID values, the
 * other builds a SELECT from chosen columns plus filter, group, sort and limit text and fills only
 * the matching model fields. Insert and Delete catch errors raised after their transaction opens,
 * roll back and report Failure; ExecuteNonQuery logs and swallows errors; GetList lets them
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using System.Data.Common;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.DalSqlite.Common;
using MyTools = RENNOTIA.DalSqlite.Common.MyTools;
using ColumnName = RENNOTIA.Model.ColumnName;

namespace RENNOTIA.DalSqlite
{
    /// <summary>
    /// Holds no fields. Every method gets its connection or reader from ManagerConnection or
    /// ManagerSqlite by DBKey, so an instance carries no state from one call to the next.
    /// </summary>
    public class DShadowIdea : RENNOTIA.DalInterface.IShadowIdea
    {
         /// <summary>
         /// Inserts each model in list as a new IdeaShadow row in one transaction, so the batch is
         /// either committed whole or rolled back whole. When a callback is given, it gets a
         /// progress report every 5000 rows and one final Succeed or Failure report. Exceptions
         /// inside the try are not rethrown, so a caller without a callback sees a failure only in
         /// the debug log. Errors from getting the connection or opening the transaction happen
         /// before the try and do propagate.
         /// </summary>
         public void Insert(DBKey key, List<MShadowIdea> list, AsyncCallback InsertAsyncCallbackEvent)
         {
                 // Returning here means no transaction is opened and the callback is never
                 // invoked, so a caller waiting for a final report gets none for a null or empty
                 // batch.
                 if (list == null || list.Count < 1) return;
                 MyLog.DalSqlite.Print.Debug("Begin Insert ShadowIdea");
                 // The same result object backs every report. Totality is fixed at the list size,
                 // CurrentNumber grows as rows are written, and State moves from Active to Succeed
                 // or Failure.
                 InsertAsyncCallbackEventResult result = new InsertAsyncCallbackEventResult();
                 result.State = MyAsyncCallbackModel.StateType.Active;
                 result.Totality = list.Count;
                 SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);
                 // All row inserts below run on this connection while the transaction is open,
                 // which lets Rollback in the catch discard rows already written before the
                 // failing one.
                 using (DbTransaction transaction = connection.BeginTransaction())
                 {
                     StringBuilder sb = new StringBuilder(2048);
                     try
                     {
                         // Each name is the enum member's name and plays three roles: column in
                         // the INSERT list, "@name" placeholder in VALUES, and key for looking up
                         // the parameter on every row. Renaming an enum member therefore renames
                         // the column this code writes to and the column GetList reads.
                         string strShadowidea = ColumnName.EShadowIdea.Ideauuid.ToString();
                         string strGroupuuid = ColumnName.EShadowIdea.Groupuuid.ToString();
                         string strPlanuuid = ColumnName.EShadowIdea.Planuuid.ToString();
                         string strCpcPlanId = ColumnName.EShadowIdea.CpcPlanId.ToString();
                         string strGroupID = ColumnName.EShadowIdea.GroupID.ToString();
                         string strIdeaID = ColumnName.EShadowIdea.IdeaID.ToString();
                         string strIsNew = ColumnName.EShadowIdea.IsNew.ToString();
                         string strTag = ColumnName.EShadowIdea.Tag.ToString();
                         string strLocalState = ColumnName.EShadowIdea.LocalState.ToString();
                         string strPause = ColumnName.EShadowIdea.Pause.ToString();
                         string strStatus = ColumnName.EShadowIdea.Status.ToString();
                         string strTitle = ColumnName.EShadowIdea.Title.ToString();
                         string strDescription1 = ColumnName.EShadowIdea.Description1.ToString();
                         string strDescription2 = ColumnName.EShadowIdea.Description2.ToString();
                         string strVisitUrl = ColumnName.EShadowIdea.VisitUrl.ToString();
                         string strShowUrl = ColumnName.EShadowIdea.ShowUrl.ToString();
                         string strCreateTime = ColumnName.EShadowIdea.CreateTime.ToString();
                         string strUpdateTime = ColumnName.EShadowIdea.UpdateTime.ToString();
                         string strRCost = ColumnName.EShadowIdea.RCost.ToString();
                         string strRCpc = ColumnName.EShadowIdea.RCpc.ToString();
                         string strRClick = ColumnName.EShadowIdea.RClick.ToString();
                         string strRImpression = ColumnName.EShadowIdea.RImpression.ToString();
                         string strRCtr = ColumnName.EShadowIdea.RCtr.ToString();

                         string strMobileShowUrl = ColumnName.EShadowIdea.MobileShowUrl.ToString();
                         string strMobileVisitUrl = ColumnName.EShadowIdea.MobileVisitUrl.ToString();

                         // SQL pairs the column list with the VALUES list by position, so both
                         // must keep the same order. In both lists MobileVisitUrl comes before
                         // MobileShowUrl, which differs from the order of the name variables
                         // above.
                         sb.Append("INSERT INTO [IdeaShadow] (");
                         sb.Append(strShadowidea +",");
                         sb.Append(strGroupuuid + ",");
                         sb.Append(strPlanuuid + ",");
                         sb.Append(strCpcPlanId + ",");
                         sb.Append(strGroupID + ",");
                         sb.Append(strIdeaID + ",");
                         sb.Append(strIsNew + ",");
                         sb.Append(strTag + ",");
                         sb.Append(strLocalState + ",");
                         sb.Append(strPause + ",");
                         sb.Append(strStatus + ",");
                         sb.Append(strTitle + ",");
                         sb.Append(strDescription1 + ",");
                         sb.Append(strDescription2 + ",");
                         sb.Append(strVisitUrl + ",");
                         sb.Append(strShowUrl +",");
                         sb.Append(strCreateTime + ",");
                         sb.Append(strUpdateTime + ",");
                         sb.Append(strRCost + ",");
                         sb.Append(strRCpc + ",");
                         sb.Append(strRClick + ",");
                         sb.Append(strRImpression + ",");
                         sb.Append(strRCtr + ",");
                         sb.Append(strMobileVisitUrl + ",");
                         sb.Append(strMobileShowUrl);
                         sb.Append(") VALUES (");
                         sb.Append("@" + strShadowidea + ",");
                         sb.Append("@" + strGroupuuid + ",");
                         sb.Append("@" + strPlanuuid + ",");
                         sb.Append("@" + strCpcPlanId + ",");
                         sb.Append("@" + strGroupID + ",");
                         sb.Append("@" + strIdeaID + ",");
                         sb.Append("@" + strIsNew + ",");
                         sb.Append("@" + strTag + ",");
                         sb.Append("@" + strLocalState + ",");
                         sb.Append("@" + strPause + ",");
                         sb.Append("@" + strStatus + ",");
                         sb.Append("@" + strTitle + ",");
                         sb.Append("@" + strDescription1 + ",");
                         sb.Append("@" + strDescription2 + ",");
                         sb.Append("@" + strVisitUrl + ",");
                         sb.Append("@" + strShowUrl +",");
                         sb.Append("@" + strCreateTime + ",");
                         sb.Append("@" + strUpdateTime + ",");
                         sb.Append("@" + strRCost + ",");
                         sb.Append("@" + strRCpc + ",");
                         sb.Append("@" + strRClick + ",");
                         sb.Append("@" + strRImpression + ",");
                         sb.Append("@" + strRCtr + ",");
                         sb.Append("@" + strMobileVisitUrl + ",");
                         sb.Append("@" + strMobileShowUrl);
                         sb.Append(")");
                         // One command is built and prepared once, then executed per row with only
                         // its parameter values changed. The statement is parsed once for the
                         // batch, not once for every model.
                         using (SQLiteCommand command = new SQLiteCommand())
                         {
                             command.Connection = connection;
                             command.CommandText = sb.ToString();
                             command.Parameters.Add(new SQLiteParameter(strShadowidea));
                             command.Parameters.Add(new SQLiteParameter(strGroupuuid));
                             command.Parameters.Add(new SQLiteParameter(strPlanuuid));
                             command.Parameters.Add(new SQLiteParameter(strCpcPlanId));
                             command.Parameters.Add(new SQLiteParameter(strGroupID));
                             command.Parameters.Add(new SQLiteParameter(strIdeaID));
                             command.Parameters.Add(new SQLiteParameter(strIsNew));
                             command.Parameters.Add(new SQLiteParameter(strTag));
                             command.Parameters.Add(new SQLiteParameter(strLocalState));
                             command.Parameters.Add(new SQLiteParameter(strPause));
                             command.Parameters.Add(new SQLiteParameter(strStatus));
                             command.Parameters.Add(new SQLiteParameter(strTitle));
                             command.Parameters.Add(new SQLiteParameter(strDescription1));
                             command.Parameters.Add(new SQLiteParameter(strDescription2));
                             command.Parameters.Add(new SQLiteParameter(strVisitUrl));
                             command.Parameters.Add(new SQLiteParameter(strShowUrl));
                             command.Parameters.Add(new SQLiteParameter(strCreateTime));
                             command.Parameters.Add(new SQLiteParameter(strUpdateTime));
                             command.Parameters.Add(new SQLiteParameter(strRCost));
                             command.Parameters.Add(new SQLiteParameter(strRCpc));
                             command.Parameters.Add(new SQLiteParameter(strRClick));
                             command.Parameters.Add(new SQLiteParameter(strRImpression));
                             command.Parameters.Add(new SQLiteParameter(strRCtr));
                             command.Parameters.Add(new SQLiteParameter(strMobileVisitUrl));
                             command.Parameters.Add(new SQLiteParameter(strMobileShowUrl));
                             // Prepare runs after all 25 parameters exist and before any value is
                             // set. The loop then only assigns Value on the parameters already
                             // added.
                             command.Prepare();
                             foreach (MShadowIdea model in list)
                             {
                                 // A model with a null or empty Ideauuid gets a new UUID from
                                 // UUIDGenerator for this key and IdeaShadow. The generated value
                                 // goes only into the row and is not written back, so the caller's
                                 // model still has an empty Ideauuid after Insert.
                                 command.Parameters[strShadowidea].Value = string.IsNullOrEmpty(model.Ideauuid) ? UUIDGenerator.NewUUID(key, MelrorixEnum.UUIDGeneratorType.IdeaShadow) : model.Ideauuid;
                                 command.Parameters[strGroupuuid].Value = model.Groupuuid;
                                 command.Parameters[strPlanuuid].Value = model.Planuuid;
                                 command.Parameters[strCpcPlanId].Value = model.CpcPlanId;
                                 command.Parameters[strGroupID].Value = model.GroupID;
                                 command.Parameters[strIdeaID].Value = model.IdeaID;
                                 // IsNew is derived, not copied from the model: it is 1 when Tag
                                 // is Delete or Add and 0 otherwise. A model with Tag Add and
                                 // IsNew 0 is stored with IsNew 1, and one with any other Tag is
                                 // stored with 0.
                                 command.Parameters[strIsNew].Value = model.Tag == MelrorixEnum.OnlineType.Delete || model.Tag == MelrorixEnum.OnlineType.Add ? 1 : 0;
                                 // Tag, LocalState and Status are stored as their integer values;
                                 // GetList reads them back as short and casts them to the same
                                 // enums.
                                 command.Parameters[strTag].Value = (int)model.Tag;
                                 command.Parameters[strLocalState].Value = (int)model.LocalState;
                                 command.Parameters[strPause].Value = model.Pause;
                                 command.Parameters[strStatus].Value = (int)model.Status;
                                 command.Parameters[strTitle].Value = model.Title;
                                 command.Parameters[strDescription1].Value = model.Description1;
                                 command.Parameters[strDescription2].Value = model.Description2;
                                 command.Parameters[strVisitUrl].Value = model.VisitUrl;
                                 command.Parameters[strShowUrl].Value = model.ShowUrl;
                                 command.Parameters[strCreateTime].Value = model.CreateTime;
                                 command.Parameters[strUpdateTime].Value = model.UpdateTime;
                                 command.Parameters[strRCost].Value = model.RCost;
                                 command.Parameters[strRCpc].Value = model.RCpc;
                                 command.Parameters[strRClick].Value = model.RClick;
                                 command.Parameters[strRImpression].Value = model.RImpression;
                                 command.Parameters[strRCtr].Value = model.RCtr;
                                 command.Parameters[strMobileVisitUrl].Value = model.MobileVisitUrl;
                                 command.Parameters[strMobileShowUrl].Value = model.MobileShowUrl;
                                 command.ExecuteNonQuery();
                                 // CurrentNumber advances only when a callback exists, since
                                 // nothing else reads it. With 12,000 rows, progress reports go
                                 // out at 5000 and 10000. The last 2000 rows produce no report
                                 // until the final one after commit.
                                 if (InsertAsyncCallbackEvent != null)
                                 {
                                     result.CurrentNumber++;
                                     if (result.CurrentNumber % 5000 == 0)
                                     {
                                         InsertAsyncCallbackEvent(new MyAsyncResult(result));
                                     }
                                 }
                             }
                         }
                         // Commit is reached only after every row ran without an exception. The
                         // final report is sent after commit, so a Succeed state means the whole
                         // batch has been committed.
                         MyLog.DalSqlite.Print.Debug("Commit Insert ShadowIdea");
                         transaction.Commit();
                         MyLog.DalSqlite.Print.Debug("End Insert ShadowIdea");
                         result.State = MyAsyncCallbackModel.StateType.Succeed;
                         // The final report always shows the full count, matching Totality,
                         // whatever value the progress count reached.
                         result.CurrentNumber = result.Totality;
                         if (InsertAsyncCallbackEvent != null)
                         {
                             InsertAsyncCallbackEvent(new MyAsyncResult(result));
                         }
                     }
                     catch (Exception ex)
                     {
                         // Any exception from UUID generation, binding or executing a row ends up
                         // here. The whole batch is rolled back and Failure is reported with
                         // CurrentNumber left at the last count reached. The exception is not
                         // rethrown.
                         MyLog.DalSqlite.Print.Debug("Rollback Insert ShadowIdea", ex);
                         transaction.Rollback();
                         result.State = MyAsyncCallbackModel.StateType.Failure;
                         if (InsertAsyncCallbackEvent != null)
                         {
                             InsertAsyncCallbackEvent(new MyAsyncResult(result));
                         }
                     }
                     finally
                     {
                         // Only clears this method's own copy of the reference; the caller's list
                         // and its models are untouched.
                         list = null;
                     }
                 }
         }

    /// <summary>
    /// Returns the IdeaID of every IdeaShadow row in ascending order, one entry per row, with
    /// repeated values kept since there is no DISTINCT. An empty table gives an empty list. The
    /// query has no placeholders, so pars stays empty.
    /// </summary>
    public List<long> GetList(DBKey key)
    {
        MyLog.DalSqlite.Print.Debug("Begin GetList");
        List<long> result = new List<long>();
        StringBuilder sb = new StringBuilder();
        List<SQLiteParameter> pars = new List<SQLiteParameter>();

        sb.Append("SELECT IdeaID FROM IdeaShadow ORDER BY IdeaID");

        {
            // The using disposes the reader when reading ends or a conversion throws. Nothing here
            // catches exceptions, so query or conversion errors reach the caller.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), pars.ToArray()))
            {
                while (reader.Read())
                {
                    result.Add(MyConvert.ToLong(reader["IdeaID"]));
                }
            }
        }

        MyLog.DalSqlite.Print.Debug("End GetList");
        return result;
    }

    /// <summary>
    /// Builds a SELECT from the chosen columns, then appends filter, group, sort and limit in that
    /// fixed order. A null or empty column list selects every column and fills every field.
    /// Otherwise only the fields for the requested columns are filled, and the rest keep the
    /// defaults of a new MShadowIdea.
    /// </summary>
    public List<MShadowIdea> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params ColumnName.EShadowIdea[] columns)
    {
        MyLog.DalSqlite.Print.Debug("Begin GetList");
        StringBuilder sb = new StringBuilder();
        List<SQLiteParameter> pars = new List<SQLiteParameter>();

        sb.Append("SELECT ");
        // columns is a params array, so a call that passes no columns gets an empty array and
        // takes the SELECT * branch. A column passed twice is named twice in the SELECT, but its
        // field is still filled once.
        if (columns == null || columns.Length == 0)
        {
            sb.Append("*");
        }
        else
        {
            foreach (ColumnName.EShadowIdea column in columns)
            {
                sb.Append(column.ToString() + ",");
            }
            // Strips the trailing comma the loop leaves behind. Columns {Title, IdeaID} build
            // "SELECT Title,IdeaID," and become "SELECT Title,IdeaID".
            if (sb.ToString().EndsWith(",")) sb.Remove(sb.Length - 1, 1);
        }

        sb.Append(" FROM [IdeaShadow] ");

        // GetWhere appends any WHERE text to sb and adds the matching parameter objects to pars
        // through ref. The reader below receives the same pars, so placeholders in the text and
        // parameter objects stay in step.
        MyTools.GetWhere(wheres, ref sb, ref pars);
        // The SQL is appended as group, then sort, then limit. This order must hold for whatever
        // text each helper returns.
        sb.Append(MyTools.GroupToString(group));
        sb.Append(MyTools.SortToString(sorts));
        sb.Append(MyTools.LimitToString(limit));

        {
            // Every flag starts true when all columns are selected and false otherwise; the loop
            // below then sets only the requested ones. The flags guard each read below, because
            // indexing the reader by a column name missing from the SELECT list throws.
            bool Ideauuid = (columns == null || columns.Length == 0);
            bool Groupuuid = (columns == null || columns.Length == 0);
            bool Planuuid = (columns == null || columns.Length == 0);
            bool CpcPlanId = (columns == null || columns.Length == 0);
            bool GroupID = (columns == null || columns.Length == 0);
            bool IdeaID = (columns == null || columns.Length == 0);
            bool IsNew = (columns == null || columns.Length == 0);
            bool Tag = (columns == null || columns.Length == 0);
            bool LocalState = (columns == null || columns.Length == 0);
            bool Pause = (columns == null || columns.Length == 0);
            bool Status = (columns == null || columns.Length == 0);
            bool Title = (columns == null || columns.Length == 0);
            bool Description1 = (columns == null || columns.Length == 0);
            bool Description2 = (columns == null || columns.Length == 0);
            bool VisitUrl = (columns == null || columns.Length == 0);
            bool ShowUrl = (columns == null || columns.Length == 0);
            bool CreateTime = (columns == null || columns.Length == 0);
            bool UpdateTime = (columns == null || columns.Length == 0);
            bool RCost = (columns == null || columns.Length == 0);
            bool RCpc = (columns == null || columns.Length == 0);
            bool RClick = (columns == null || columns.Length == 0);
            bool RImpression = (columns == null || columns.Length == 0);
            bool RCtr = (columns == null || columns.Length == 0);
            bool MobileVisitUrl = (columns == null || columns.Length == 0);
            bool MobileShowUrl = (columns == null || columns.Length == 0);
            // The switch handles the same 25 members written by Insert. The default case ignores
            // any other value: it would still appear in the SELECT list, but no model field would
            // be filled from it.
            if (!(columns == null || columns.Length == 0))
            {
                foreach (ColumnName.EShadowIdea column in columns)
                {
                    switch (column)
                    {
                        case ColumnName.EShadowIdea.Ideauuid: Ideauuid = true; break;
                        case ColumnName.EShadowIdea.Groupuuid: Groupuuid = true; break;
                        case ColumnName.EShadowIdea.Planuuid: Planuuid = true; break;
                        case ColumnName.EShadowIdea.CpcPlanId: CpcPlanId = true; break;
                        case ColumnName.EShadowIdea.GroupID: GroupID = true; break;
                        case ColumnName.EShadowIdea.IdeaID: IdeaID = true; break;
                        case ColumnName.EShadowIdea.IsNew: IsNew = true; break;
                        case ColumnName.EShadowIdea.Tag: Tag = true; break;
                        case ColumnName.EShadowIdea.LocalState: LocalState = true; break;
                        case ColumnName.EShadowIdea.Pause: Pause = true; break;
                        case ColumnName.EShadowIdea.Status: Status = true; break;
                        case ColumnName.EShadowIdea.Title: Title = true; break;
                        case ColumnName.EShadowIdea.Description1: Description1 = true; break;
                        case ColumnName.EShadowIdea.Description2: Description2 = true; break;
                        case ColumnName.EShadowIdea.VisitUrl: VisitUrl = true; break;
                        case ColumnName.EShadowIdea.ShowUrl: ShowUrl = true; break;
                        case ColumnName.EShadowIdea.CreateTime: CreateTime = true; break;
                        case ColumnName.EShadowIdea.UpdateTime: UpdateTime = true; break;
                        case ColumnName.EShadowIdea.RCost: RCost = true; break;
                        case ColumnName.EShadowIdea.RCpc: RCpc = true; break;
                        case ColumnName.EShadowIdea.RClick: RClick = true; break;
                        case ColumnName.EShadowIdea.RImpression: RImpression = true; break;
                        case ColumnName.EShadowIdea.RCtr: RCtr = true; break;
                        case ColumnName.EShadowIdea.MobileVisitUrl: MobileVisitUrl = true; break;
                        case ColumnName.EShadowIdea.MobileShowUrl: MobileShowUrl = true; break;
                        default: break;
                    }
                }
            }
            {
                List<MShadowIdea> result = new List<MShadowIdea>();
                {
                    // sb and pars must be complete before this call, since the statement runs here
                    // and nothing more is appended.
                    using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), pars.ToArray()))
                    {
                        try
                        {
                            while (reader != null && reader.Read())
                            {
                                MShadowIdea model = new MShadowIdea();
                                if (Ideauuid) model.Ideauuid = reader["Ideauuid"].ToString();
                                if (Groupuuid) model.Groupuuid = MyConvert.ToString(reader["Groupuuid"]);
                                if (Planuuid) model.Planuuid = MyConvert.ToString(reader["Planuuid"]);
                                if (CpcPlanId) model.CpcPlanId = MyConvert.ToLong(reader["CpcPlanId"]);
                                if (GroupID) model.GroupID = MyConvert.ToLong(reader["GroupID"]);
                                if (IdeaID) model.IdeaID = MyConvert.ToLong(reader["IdeaID"]);
                                if (IsNew) model.IsNew = MyConvert.ToShort(reader["IsNew"]);
                                // Tag, LocalState and Status are read as short and cast to their
                                // enums, undoing the integer written by Insert. A stored number
                                // with no matching member still casts without error and gives an
                                // undefined enum value.
                                if (Tag) model.Tag = (MelrorixEnum.OnlineType)MyConvert.ToShort(reader["Tag"]);
                                if (LocalState) model.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToShort(reader["LocalState"]);
                                if (Pause) model.Pause = MyConvert.ToBool(reader["Pause"]);
                                if (Status) model.Status = (MelrorixEnum.StatusAll)MyConvert.ToShort(reader["Status"]);
                                if (Title) model.Title = MyConvert.ToString(reader["Title"]);
                                if (Description1) model.Description1 = MyConvert.ToString(reader["Description1"]);
                                if (Description2) model.Description2 = MyConvert.ToString(reader["Description2"]);
                                if (VisitUrl) model.VisitUrl = MyConvert.ToString(reader["VisitUrl"]);
                                if (ShowUrl) model.ShowUrl = MyConvert.ToString(reader["ShowUrl"]);
                                // Fields are read by column name, not position, so the order of
                                // these lines doesn't need to match the SELECT list or the order
                                // used in Insert.
                                if (MobileVisitUrl) model.MobileVisitUrl = MyConvert.ToString(reader["MobileVisitUrl"]);
                                if (MobileShowUrl) model.MobileShowUrl = MyConvert.ToString(reader["MobileShowUrl"]);
                                if (CreateTime) model.CreateTime = MyConvert.ToDateTime(reader["CreateTime"]);
                                if (UpdateTime) model.UpdateTime = MyConvert.ToDateTime(reader["UpdateTime"]);
                                if (RCost) model.RCost = MyConvert.ToDouble(reader["RCost"]);
                                if (RCpc) model.RCpc = MyConvert.ToDouble(reader["RCpc"]);
                                if (RClick) model.RClick = MyConvert.ToLong(reader["RClick"]);
                                if (RImpression) model.RImpression = MyConvert.ToLong(reader["RImpression"]);
                                if (RCtr) model.RCtr = MyConvert.ToDouble(reader["RCtr"]);
                                result.Add(model);
                            }
                        }
                        finally
                        {
                            if (reader != null) reader.Dispose();
                        }
                        MyLog.DalSqlite.Print.Debug("End GetList");
                        // result holds one model per returned row, in the order set by the sort
                        // text. Without a sort, that is whatever order SQLite returns.
                        return result;
                    }
                }
            }
        }
    }

        /// <summary>
        /// Runs sqlString exactly as given, with no parameters, so every value must already be part
        /// of the text. An exception is logged with the full SQL and not rethrown, so the caller
        /// cannot tell success from failure. If the statement throws before Commit, disposing the
        /// uncommitted transaction rolls it back; the using blocks then dispose the connection.
        /// </summary>
        public void ExecuteNonQuery(DBKey key, string sqlString)
        {
        MyLog.DalSqlite.Print.Debug("Begin ExecuteNonQuery IdeaShadow");
        try
        {
            using (SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key))
            {
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    ManagerSqlite.ExecuteNonQuery(key, sqlString, null);
                    transaction.Commit();
                }
            }
        }
        catch (Exception ex)
        {
            MyLog.DalSqlite.Print.Error("ExecuteNonQuery IdeaShadow " + sqlString, ex);
        }
        finally
        {
            MyLog.DalSqlite.Print.Debug("End ExecuteNonQuery IdeaShadow");
        }
        }

        /// <summary>
        /// Deletes the IdeaShadow rows matched by wheres inside a transaction and reports the
        /// outcome through the optional callback. An error raised after the transaction opens is
        /// caught and rolled back, reported as Failure and not rethrown, so without a callback it
        /// shows only in the debug log.
        /// </summary>
        public void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet)
        {
        MyLog.DalSqlite.Print.Debug("Begin Delete Shadow Idea");
        DeleteAsyncCallbackEvnetResult result = new DeleteAsyncCallbackEvnetResult();
        result.State = MyAsyncCallbackModel.StateType.Active;
        SQLiteConnection connection = ManagerConnection.GetSQLiteConnection(key);
        DbTransaction transaction = connection.BeginTransaction();
        StringBuilder sb = new StringBuilder();
        List<SQLiteParameter> pars = new List<SQLiteParameter>();
        try
        {
            sb.Append("DELETE FROM [IdeaShadow] ");
            // If GetWhere appends no condition, the statement has no WHERE clause and removes
            // every row in IdeaShadow.
            MyTools.GetWhere(wheres, ref sb, ref pars);
            ManagerSqlite.ExecuteNonQuery(key, sb.ToString(), pars.ToArray());
            MyLog.DalSqlite.Print.Debug("Commit Delete Shadow Idea");
            transaction.Commit();
            MyLog.DalSqlite.Print.Debug("End Delete Shadow Idea");
            result.State = MyAsyncCallbackModel.StateType.Succeed;
            result.CurrentNumber = result.Totality;
            if (DeleteAsyncCallbackEvnet != null)
            {
                DeleteAsyncCallbackEvnet(new MyAsyncResult(result));
            }
        }
        catch (Exception ex)
        {
            // The log message includes the generated DELETE text, so the failing statement can be
            // seen next to the exception before the rollback.
            MyLog.DalSqlite.Print.Debug("Rollback Delete Shadow Idea " + sb.ToString(), ex);
            transaction.Rollback();
            result.State = MyAsyncCallbackModel.StateType.Failure;
            if (DeleteAsyncCallbackEvnet != null)
            {
                DeleteAsyncCallbackEvnet(new MyAsyncResult(result));
            }
        }
        finally
        {
            // These assignments clear only local references. The caller's wheres list keeps its
            // contents.
            sb = null;
            pars = null;
            wheres = null;
        }
        }

    }
}
