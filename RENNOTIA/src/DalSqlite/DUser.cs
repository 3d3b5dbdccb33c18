/*
 * Reads and writes rows of the SQLite [User] table and maps them to and from MUser objects. The
 * three read methods build a SELECT from an optional EUser column list, let MyTools append the
 * filter, grouping, sort and limit, and run it through ManagerSqlite; GetList and GetBindingList
 * then copy only the selected columns onto new MUser objects. Insert and Update send one
 * parameterized statement per MUser inside a transaction begun on the connection ManagerConnection
 * returns for the key. Delete sends a single filtered statement the same way. All three writes
 * report Succeed after the commit, or Failure after a rollback, through the optional
 * AsyncCallback, and do not rethrow an exception raised inside their try block. ExecuteScalar
 * returns one value for a caller-given column expression, or null when the query throws.
 */
using RENNOTIA.Common;
using RENNOTIA.DalInterface;
using RENNOTIA.DalSqlite.Common;
using MyTools = RENNOTIA.DalSqlite.Common.MyTools;
using RENNOTIA.Log;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace RENNOTIA.DalSqlite
{
    /// <summary>
    /// Holds no fields, so every call works only from its arguments and the static ManagerSqlite,
    /// ManagerConnection and MyTools helpers; the DBKey picks which database each call reaches.
    /// </summary>
    public class DUser : IUser
    {
        /// <summary>
        /// Returns the raw result as a DataTable filled by ManagerSqlite.GetTable, with no
        /// per-column mapping, so every selected column arrives as stored, including any EUser
        /// value that GetList would leave unmapped. Exceptions from the query are not caught here
        /// and reach the caller.
        /// </summary>
        public DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EUser[] columns)
        {
            StringBuilder sbSql = new StringBuilder();
            // Filled by MyTools.GetWhere, through the ref argument, with the values behind the
            // placeholders it writes into the WHERE text, so the SQL string and this list must
            // travel together to ManagerSqlite.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            sbSql.Append("SELECT ");
            // A null or empty column list falls back to SELECT *, which returns every column the
            // table has.
            if (columns == null || columns.Length == 0)
            {
                sbSql.Append("*");
            }
            else
            {
                // Each column name comes from the enum member's name, so a renamed EUser member
                // changes the SQL. Example: columns {Name, Role} gives "SELECT Name,Role," after
                // the loop and "SELECT Name,Role" once the last character is removed.
                foreach (EUser item in columns)
                {
                    sbSql.Append(item.ToString() + ",");
                }
                // Strips the comma left after the last column; without it the statement would read
                // "Name, FROM" and be invalid SQL.
                if (sbSql.ToString().EndsWith(","))
                {
                    sbSql.Remove(sbSql.Length - 1, 1);
                }
            }
            sbSql.Append(" FROM [User] ");
            // WHERE, GROUP BY, ORDER BY and LIMIT must appear in this order for SQLite to accept
            // the statement, so these four appends must not be reordered.
            MyTools.GetWhere(wheres, ref sbSql, ref parameters);
            sbSql.Append(MyTools.GroupToString(group));
            sbSql.Append(MyTools.SortToString(sorts));
            sbSql.Append(MyTools.LimitToString(limit));
            return ManagerSqlite.GetTable(key, sbSql.ToString(), parameters.ToArray());
        }
        /// <summary>
        /// Builds the same SELECT as GetTable, then reads it row by row into MUser objects.
        /// Properties whose column was not requested keep the value a freshly constructed MUser
        /// holds, so callers must not treat them as loaded. Reader and conversion exceptions are
        /// not caught here.
        /// </summary>
        public List<MUser> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EUser[] columns)
        {
            MyLog.DalSqlite.Print.Debug("Begin GetList");
            StringBuilder sbSql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            sbSql.Append("SELECT ");
            if (columns == null || columns.Length == 0)
            {
                sbSql.Append("*");
            }
            else
            {
                foreach (EUser item in columns)
                {
                    sbSql.Append(item.ToString() + ",");
                }
                if (sbSql.ToString().EndsWith(","))
                {
                    sbSql.Remove(sbSql.Length - 1, 1);
                }
            }
            sbSql.Append(" FROM [User] ");

            MyTools.GetWhere(wheres, ref sbSql, ref parameters);
            sbSql.Append(MyTools.GroupToString(group));
            sbSql.Append(MyTools.SortToString(sorts));
            sbSql.Append(MyTools.LimitToString(limit));
            // One flag per mapped column records whether the reader may be asked for that column.
            // Asking the reader by name for a column missing from the SELECT list fails, so these
            // flags must mirror exactly the columns chosen above.
            bool t_Useruuid = false;
            bool t_PlatformType = false;
            bool t_UserType = false;
            bool t_Role = false;
            bool t_Use = false;
            bool t_AccountID = false;
            bool t_AgentName = false;
            bool t_Name = false;
            bool t_LoginNumber = false;
            bool t_LoginTime = false;
            bool t_CreateTime = false;
            bool t_Company = false;
            // With SELECT * every flag is set, so the table must hold all twelve mapped columns
            // under these exact names, or the first row read fails.
            if (columns == null || columns.Length == 0)
            {
                t_Useruuid = true;
                t_PlatformType = true;
                t_UserType = true;
                t_Role = true;
                t_Use = true;
                t_AccountID = true;
                t_AgentName = true;
                t_Name = true;
                t_LoginNumber = true;
                t_LoginTime = true;
                t_CreateTime = true;
                t_Company = true;
            }
            else
            {
                // A column listed twice only sets its flag again, although it appears twice in the
                // SELECT list. An EUser value outside the twelve cases falls to default: it is
                // still selected, but it is never copied onto the model.
                foreach (var item in columns)
                {
                    switch (item)
                    {
                        case EUser.Useruuid:
                            t_Useruuid = true;
                            break;
                        case EUser.PlatformType:
                            t_PlatformType = true;
                            break;
                        case EUser.UserType:
                            t_UserType = true;
                            break;
                        case EUser.Role:
                            t_Role = true;
                            break;
                        case EUser.Use:
                            t_Use = true;
                            break;
                        case EUser.AccountID:
                            t_AccountID = true;
                            break;
                        case EUser.AgentName:
                            t_AgentName = true;
                            break;
                        case EUser.Name:
                            t_Name = true;
                            break;
                        case EUser.LoginNumber:
                            t_LoginNumber = true;
                            break;
                        case EUser.LoginTime:
                            t_LoginTime = true;
                            break;
                        case EUser.CreateTime:
                            t_CreateTime = true;
                            break;
                        case EUser.Company:
                            t_Company = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            List<MUser> result = new List<MUser>();

            // The using block disposes the reader even when a conversion below throws; the
            // exception still propagates to the caller, and no partial list is returned.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sbSql.ToString(), parameters.ToArray()))
            {
                while (reader.Read())
                {
                    MUser model = new MUser();
                    if (t_Useruuid)
                    {
                        // Useruuid is converted with object.ToString instead of MyConvert, unlike
                        // the other columns, so a database NULL here becomes the text of DBNull
                        // rather than whatever MyConvert would produce.
                        model.Useruuid = reader[EUser.Useruuid.ToString()].ToString();
                    }
                    if (t_PlatformType)
                    {
                        model.PlatformType = MyConvert.ToShort(reader[EUser.PlatformType.ToString()]);
                    }
                    if (t_UserType)
                    {
                        model.UserType = MyConvert.ToShort(reader[EUser.UserType.ToString()]);
                    }
                    if (t_Role)
                    {
                        // The short is cast straight to the enum without a range check, so a
                        // stored number that names no MyRole member still becomes a MyRole value
                        // holding that number.
                        model.Role = (RENNOTIA.Model.MelrorixEnum.MyRole)(MyConvert.ToShort(reader[EUser.Role.ToString()]));
                    }
                    if (t_Use)
                    {
                        // Same unchecked cast as Role: any short stored in the column becomes a
                        // UseType value, defined member or not.
                        model.Use = (RENNOTIA.Model.MelrorixEnum.UseType)(MyConvert.ToShort(reader[EUser.Use.ToString()]));
                    }
                    if (t_AccountID)
                    {
                        // AccountID and LoginNumber are read as long. Their Insert and Update
                        // parameters pass the model values unchanged, so whatever type MUser
                        // declares is what reaches SQLite.
                        model.AccountID = MyConvert.ToLong(reader[EUser.AccountID.ToString()]);
                    }
                    if (t_AgentName)
                    {
                        model.AgentName = MyConvert.ToString(reader[EUser.AgentName.ToString()]);
                    }
                    if (t_Name)
                    {
                        model.Name = MyConvert.ToString(reader[EUser.Name.ToString()]);
                    }
                    if (t_LoginNumber)
                    {
                        model.LoginNumber = MyConvert.ToLong(reader[EUser.LoginNumber.ToString()]);
                    }
                    if (t_LoginTime)
                    {
                        // LoginTime and CreateTime go through MyConvert.ToDateTime, so the stored
                        // text or number must be in a form that helper accepts.
                        model.LoginTime = MyConvert.ToDateTime(reader[EUser.LoginTime.ToString()]);
                    }
                    if (t_CreateTime)
                    {
                        model.CreateTime = MyConvert.ToDateTime(reader[EUser.CreateTime.ToString()]);
                    }
                    if (t_Company)
                    {
                        model.Company = MyConvert.ToString(reader[EUser.Company.ToString()]);
                    }
                    // Rows are added in reader order, so any ORDER BY from the sorts argument is
                    // kept in the returned list.
                    result.Add(model);
                }
            }

           MyLog.DalSqlite.Print.Debug("End GetList");
            return result;
        }
        /// <summary>
        /// Same query building, column flags and row mapping as GetList. The difference is the
        /// result type: a BindingList raises ListChanged when items are added or removed, so it can
        /// be bound to a UI directly. Any change to the mapping must be made in GetList as well.
        /// </summary>
        public BindingList<MUser> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EUser[] columns)
        {
            MyLog.DalSqlite.Print.Debug("Begin GetBindingList");
            StringBuilder sbSql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            sbSql.Append("SELECT ");
            if (columns == null || columns.Length == 0)
            {
                sbSql.Append("*");
            }
            else
            {
                foreach (EUser item in columns)
                {
                    sbSql.Append(item.ToString() + ",");
                }
                if (sbSql.ToString().EndsWith(","))
                {
                    sbSql.Remove(sbSql.Length - 1, 1);
                }
            }
            sbSql.Append(" FROM [User] ");

            MyTools.GetWhere(wheres, ref sbSql, ref parameters);
            sbSql.Append(MyTools.GroupToString(group));
            sbSql.Append(MyTools.SortToString(sorts));
            sbSql.Append(MyTools.LimitToString(limit));
            bool t_Useruuid = false;
            bool t_PlatformType = false;
            bool t_UserType = false;
            bool t_Role = false;
            bool t_Use = false;
            bool t_AccountID = false;
            bool t_AgentName = false;
            bool t_Name = false;
            bool t_LoginNumber = false;
            bool t_LoginTime = false;
            bool t_CreateTime = false;
            bool t_Company = false;
            if (columns == null || columns.Length == 0)
            {
                t_Useruuid = true;
                t_PlatformType = true;
                t_UserType = true;
                t_Role = true;
                t_Use = true;
                t_AccountID = true;
                t_AgentName = true;
                t_Name = true;
                t_LoginNumber = true;
                t_LoginTime = true;
                t_CreateTime = true;
                t_Company = true;
            }
            else
            {
                foreach (var item in columns)
                {
                    switch (item)
                    {
                        case EUser.Useruuid:
                            t_Useruuid = true;
                            break;
                        case EUser.PlatformType:
                            t_PlatformType = true;
                            break;
                        case EUser.UserType:
                            t_UserType = true;
                            break;
                        case EUser.Role:
                            t_Role = true;
                            break;
                        case EUser.Use:
                            t_Use = true;
                            break;
                        case EUser.AccountID:
                            t_AccountID = true;
                            break;
                        case EUser.AgentName:
                            t_AgentName = true;
                            break;
                        case EUser.Name:
                            t_Name = true;
                            break;
                        case EUser.LoginNumber:
                            t_LoginNumber = true;
                            break;
                        case EUser.LoginTime:
                            t_LoginTime = true;
                            break;
                        case EUser.CreateTime:
                            t_CreateTime = true;
                            break;
                        case EUser.Company:
                            t_Company = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            BindingList<MUser> result = new BindingList<MUser>();

            // As in GetList, the reader is disposed by the using block, and exceptions are not
            // caught here.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sbSql.ToString(), parameters.ToArray()))
            {
                while (reader.Read())
                {
                    MUser model = new MUser();
                    if (t_Useruuid)
                    {
                        model.Useruuid = reader[EUser.Useruuid.ToString()].ToString();
                    }
                    if (t_PlatformType)
                    {
                        model.PlatformType = MyConvert.ToShort(reader[EUser.PlatformType.ToString()]);
                    }
                    if (t_UserType)
                    {
                        model.UserType = MyConvert.ToShort(reader[EUser.UserType.ToString()]);
                    }
                    if (t_Role)
                    {
                        model.Role = (RENNOTIA.Model.MelrorixEnum.MyRole)(MyConvert.ToShort(reader[EUser.Role.ToString()]));
                    }
                    if (t_Use)
                    {
                        model.Use = (RENNOTIA.Model.MelrorixEnum.UseType)(MyConvert.ToShort(reader[EUser.Use.ToString()]));
                    }
                    if (t_AccountID)
                    {
                        model.AccountID = MyConvert.ToLong(reader[EUser.AccountID.ToString()]);
                    }
                    if (t_AgentName)
                    {
                        model.AgentName = MyConvert.ToString(reader[EUser.AgentName.ToString()]);
                    }
                    if (t_Name)
                    {
                        model.Name = MyConvert.ToString(reader[EUser.Name.ToString()]);
                    }
                    if (t_LoginNumber)
                    {
                        model.LoginNumber = MyConvert.ToLong(reader[EUser.LoginNumber.ToString()]);
                    }
                    if (t_LoginTime)
                    {
                        model.LoginTime = MyConvert.ToDateTime(reader[EUser.LoginTime.ToString()]);
                    }
                    if (t_CreateTime)
                    {
                        model.CreateTime = MyConvert.ToDateTime(reader[EUser.CreateTime.ToString()]);
                    }
                    if (t_Company)
                    {
                        model.Company = MyConvert.ToString(reader[EUser.Company.ToString()]);
                    }
                    result.Add(model);
                }
            }

           MyLog.DalSqlite.Print.Debug("End GetBindingList");
            return result;
        }
        /// <summary>
        /// A null or empty list returns at once, with no log line, no transaction and no callback,
        /// so a caller waiting on the callback is never notified for that case.
        /// </summary>
        public void Insert(DBKey key, List<MUser> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            if (list == null || list.Count < 1)
            {
                return;
            }
            MyLog.DalSqlite.Print.Debug("Begin Inser User");
            // A single progress object serves every report of this call: Totality holds the item
            // count, and CurrentNumber counts the statements that have run.
            InsertAsyncCallbackEventResult asyncResult = new InsertAsyncCallbackEventResult();
            asyncResult.State = MyAsyncCallbackModel.StateType.Active;
            asyncResult.Totality = list.Count;
            // The connection and transaction are obtained before the try block. A failure here
            // therefore propagates to the caller instead of producing a Failure callback.
            SQLiteConnection sqliteConnection = ManagerConnection.GetSQLiteConnection(key);

            // Every row statement runs between this BeginTransaction and the Commit or Rollback
            // below.
            DbTransaction transaction = sqliteConnection.BeginTransaction();
            try
            {
                foreach (MUser item in list)
                {
                    // The SQL text and the parameter list are rebuilt for every item, so values
                    // from one MUser never carry into the next statement.
                    StringBuilder sbSql = new StringBuilder();
                    List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                    // The column list and the VALUES placeholder list name the same twelve columns
                    // in the same order. Adding or removing a column means changing both lists and
                    // the parameters below together.
                    sbSql.Append("INSERT INTO [User] (");
                    sbSql.Append(EUser.Useruuid.ToString() + ",");
                    sbSql.Append(EUser.PlatformType.ToString() + ",");
                    sbSql.Append(EUser.UserType.ToString() + ",");
                    sbSql.Append(EUser.Role.ToString() + ",");
                    sbSql.Append(EUser.Use.ToString() + ",");
                    sbSql.Append(EUser.AccountID.ToString() + ",");
                    sbSql.Append(EUser.AgentName.ToString() + ",");
                    sbSql.Append(EUser.Name.ToString() + ",");
                    sbSql.Append(EUser.LoginNumber.ToString() + ",");
                    sbSql.Append(EUser.LoginTime.ToString() + ",");
                    sbSql.Append(EUser.CreateTime.ToString() + ",");
                    sbSql.Append(EUser.Company.ToString());
                    sbSql.Append(") VALUES (");
                    sbSql.Append("@" + EUser.Useruuid.ToString() + ",");
                    sbSql.Append("@" + EUser.PlatformType.ToString() + ",");
                    sbSql.Append("@" + EUser.UserType.ToString() + ",");
                    sbSql.Append("@" + EUser.Role.ToString() + ",");
                    sbSql.Append("@" + EUser.Use.ToString() + ",");
                    sbSql.Append("@" + EUser.AccountID.ToString() + ",");
                    sbSql.Append("@" + EUser.AgentName.ToString() + ",");
                    sbSql.Append("@" + EUser.Name.ToString() + ",");
                    sbSql.Append("@" + EUser.LoginNumber.ToString() + ",");
                    sbSql.Append("@" + EUser.LoginTime.ToString() + ",");
                    sbSql.Append("@" + EUser.CreateTime.ToString() + ",");
                    sbSql.Append("@" + EUser.Company.ToString());
                    sbSql.Append(")");
                    // Each parameter name is the bare column name, which pairs it with the
                    // "@"-prefixed placeholder of the same name in the VALUES list.
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.Useruuid.ToString(),
                        Value = item.Useruuid
                    });
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.PlatformType.ToString(),
                        Value = item.PlatformType
                    });
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.UserType.ToString(),
                        Value = item.UserType
                    });
                    // Role and Use are stored as the integer value of their enum. GetList reads
                    // them back through MyConvert.ToShort and casts them, so values must stay
                    // within short range to round-trip.
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.Role.ToString(),
                        Value = (int)item.Role
                    });
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.Use.ToString(),
                        Value = (int)item.Use
                    });
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.AccountID.ToString(),
                        Value = item.AccountID
                    });
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.AgentName.ToString(),
                        Value = item.AgentName
                    });
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.Name.ToString(),
                        Value = item.Name
                    });
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.LoginNumber.ToString(),
                        Value = item.LoginNumber
                    });
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.LoginTime.ToString(),
                        Value = item.LoginTime
                    });
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.CreateTime.ToString(),
                        Value = item.CreateTime
                    });
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.Company.ToString(),
                        Value = item.Company
                    });

                    // One statement runs per item. A throw here jumps straight to the catch, so
                    // the remaining items are never attempted and the rollback below undoes the
                    // whole batch.
                    ManagerSqlite.ExecuteNonQuery(key, sbSql.ToString(), parameters.ToArray());
                    // CurrentNumber is advanced only when a callback exists. Example: with three
                    // items and a failure on the third, the first two calls raise it to 2, and the
                    // Failure report carries 2, because the third statement throws before reaching
                    // the increment.
                    if (InsertAsyncCallbackEvent != null)
                    {
                        asyncResult.CurrentNumber += 1;
                        InsertAsyncCallbackEvent(new MyAsyncResult(asyncResult));
                    }
                }
                MyLog.DalSqlite.Print.Debug("Commit Insert User");
                // Commit comes before the Succeed callback. A listener that sees Succeed can rely
                // on the rows being persisted.
                transaction.Commit();
                MyLog.DalSqlite.Print.Debug("End Insert User");
                asyncResult.State = MyAsyncCallbackModel.StateType.Succeed;
                // On success CurrentNumber is forced to Totality, so the final report shows full
                // progress even though the counter never moved when no callback was given.
                asyncResult.CurrentNumber = asyncResult.Totality;
                if (InsertAsyncCallbackEvent != null)
                {
                    InsertAsyncCallbackEvent(new MyAsyncResult(asyncResult));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rolled back, and only the Failure report carries it
                // onward. A caller that passes no callback receives no signal that the insert
                // failed.
                MyLog.DalSqlite.Print.Debug("Rollback Insert User", ex);
                transaction.Rollback();
                asyncResult.State = MyAsyncCallbackModel.StateType.Failure;
                if (InsertAsyncCallbackEvent != null)
                {
                    InsertAsyncCallbackEvent(new MyAsyncResult(asyncResult));
                }
            }
            finally
            {
                // Setting the parameter to null clears only this method's copy of the reference;
                // the caller's list and its items are unchanged.
                list = null;
            }
        }
        /// <summary>
        /// Writes each MUser to the row whose Useruuid matches, setting only the properties whose
        /// IsEnabled_ flag is true, so untouched columns keep their stored values. The empty-list
        /// return, progress counting and rollback behave as in Insert.
        /// </summary>
        public void Update(DBKey key, List<MUser> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            if (list == null || list.Count < 1)
            {
                return;
            }
            MyLog.DalSqlite.Print.Debug("Begin Update User");
            UpdateAsyncCallbackEvnetResult asyncResult = new UpdateAsyncCallbackEvnetResult();
            asyncResult.State = MyAsyncCallbackModel.StateType.Active;
            asyncResult.Totality = list.Count;
            SQLiteConnection sqliteConnection = ManagerConnection.GetSQLiteConnection(key);

            DbTransaction transaction = sqliteConnection.BeginTransaction();
            try
            {
                foreach (MUser item in list)
                {
                    StringBuilder sbSql = new StringBuilder();
                    List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                    sbSql.Append("UPDATE [User] SET ");
                    // The Useruuid parameter is always added, because the WHERE clause needs it.
                    // Useruuid itself is never placed in the SET list, so this method cannot
                    // change a row's key.
                    parameters.Add(new SQLiteParameter()
                    {
                        ParameterName = EUser.Useruuid.ToString(),
                        Value = item.Useruuid
                    });
                    // Each enabled column adds one "Column=@Column," pair plus its parameter.
                    // Example: with only IsEnabled_Role and IsEnabled_Name true, the SET text
                    // becomes "Role=@Role,Name=@Name," in code order, not in the order the flags
                    // were set.
                    if (item.IsEnabled_PlatformType)
                    {
                        sbSql.Append(EUser.PlatformType.ToString() + "=@" + EUser.PlatformType.ToString() + ",");
                        parameters.Add(new SQLiteParameter()
                        {
                            ParameterName = EUser.PlatformType.ToString(),
                            Value = item.PlatformType
                        });
                    }
                    if (item.IsEnabled_UserType)
                    {
                        sbSql.Append(EUser.UserType.ToString() + "=@" + EUser.UserType.ToString() + ",");
                        parameters.Add(new SQLiteParameter()
                        {
                            ParameterName = EUser.UserType.ToString(),
                            Value = item.UserType
                        });
                    }
                    if (item.IsEnabled_Role)
                    {
                        sbSql.Append(EUser.Role.ToString() + "=@" + EUser.Role.ToString() + ",");
                        parameters.Add(new SQLiteParameter()
                        {
                            ParameterName = EUser.Role.ToString(),
                            Value = (int)item.Role
                        });
                    }
                    if (item.IsEnabled_Use)
                    {
                        sbSql.Append(EUser.Use.ToString() + "=@" + EUser.Use.ToString() + ",");
                        parameters.Add(new SQLiteParameter()
                        {
                            ParameterName = EUser.Use.ToString(),
                            Value = (int)item.Use
                        });
                    }
                    if (item.IsEnabled_AccountID)
                    {
                        sbSql.Append(EUser.AccountID.ToString() + "=@" + EUser.AccountID.ToString() + ",");
                        parameters.Add(new SQLiteParameter()
                        {
                            ParameterName = EUser.AccountID.ToString(),
                            Value = item.AccountID
                        });
                    }
                    if (item.IsEnabled_AgentName)
                    {
                        sbSql.Append(EUser.AgentName.ToString() + "=@" + EUser.AgentName.ToString() + ",");
                        parameters.Add(new SQLiteParameter()
                        {
                            ParameterName = EUser.AgentName.ToString(),
                            Value = item.AgentName
                        });
                    }
                    if (item.IsEnabled_Name)
                    {
                        sbSql.Append(EUser.Name.ToString() + "=@" + EUser.Name.ToString() + ",");
                        parameters.Add(new SQLiteParameter()
                        {
                            ParameterName = EUser.Name.ToString(),
                            Value = item.Name
                        });
                    }
                    if (item.IsEnabled_LoginNumber)
                    {
                        sbSql.Append(EUser.LoginNumber.ToString() + "=@" + EUser.LoginNumber.ToString() + ",");
                        parameters.Add(new SQLiteParameter()
                        {
                            ParameterName = EUser.LoginNumber.ToString(),
                            Value = item.LoginNumber
                        });
                    }
                    if (item.IsEnabled_LoginTime)
                    {
                        sbSql.Append(EUser.LoginTime.ToString() + "=@" + EUser.LoginTime.ToString() + ",");
                        parameters.Add(new SQLiteParameter()
                        {
                            ParameterName = EUser.LoginTime.ToString(),
                            Value = item.LoginTime
                        });
                    }
                    if (item.IsEnabled_CreateTime)
                    {
                        sbSql.Append(EUser.CreateTime.ToString() + "=@" + EUser.CreateTime.ToString() + ",");
                        parameters.Add(new SQLiteParameter()
                        {
                            ParameterName = EUser.CreateTime.ToString(),
                            Value = item.CreateTime
                        });
                    }
                    if (item.IsEnabled_Company)
                    {
                        sbSql.Append(EUser.Company.ToString() + "=@" + EUser.Company.ToString() + ",");
                        parameters.Add(new SQLiteParameter()
                        {
                            ParameterName = EUser.Company.ToString(),
                            Value = item.Company
                        });
                    }
                    // Removes the comma after the last enabled pair. Continuing the example, this
                    // gives "UPDATE [User] SET Role=@Role,Name=@Name", which the next line
                    // completes with " WHERE Useruuid=@Useruuid".
                    if (sbSql.ToString().EndsWith(","))
                    {
                        sbSql.Remove(sbSql.Length - 1, 1);
                    }
                    sbSql.Append(" WHERE " + EUser.Useruuid.ToString() + "=@" + EUser.Useruuid.ToString() + "");
                    // Each item runs its own statement. A throw here skips the remaining items and
                    // leads to the rollback in the catch.
                    ManagerSqlite.ExecuteNonQuery(key, sbSql.ToString(), parameters.ToArray());
                    // As in Insert, the counter moves only when a callback is present, so a
                    // Failure report shows how many updates ran before the one that threw.
                    if (UpdateAsyncCallbackEvnet != null)
                    {
                        asyncResult.CurrentNumber += 1;
                        UpdateAsyncCallbackEvnet(new MyAsyncResult(asyncResult));
                    }
                }
                MyLog.DalSqlite.Print.Debug("Commit Update User");
                // The commit happens before the Succeed report. After a rollback, no item of this
                // call remains updated.
                transaction.Commit();
                MyLog.DalSqlite.Print.Debug("End Update User");
                // Succeed and the full count are reported only after Commit has returned without
                // throwing.
                asyncResult.State = MyAsyncCallbackModel.StateType.Succeed;
                asyncResult.CurrentNumber = asyncResult.Totality;
                if (UpdateAsyncCallbackEvnet != null)
                {
                    UpdateAsyncCallbackEvnet(new MyAsyncResult(asyncResult));
                }
            }
            catch (Exception ex)
            {
                // The exception goes no further than the log and the Failure report; the method
                // returns normally to its caller.
                MyLog.DalSqlite.Print.Debug("Rollback Update User", ex);
                transaction.Rollback();
                asyncResult.State = MyAsyncCallbackModel.StateType.Failure;
                if (UpdateAsyncCallbackEvnet != null)
                {
                    UpdateAsyncCallbackEvnet(new MyAsyncResult(asyncResult));
                }
            }
            finally
            {
                list = null;
            }
        }
        /// <summary>
        /// Removes every row that matches the where list in one statement inside its own
        /// transaction. No per-row progress is reported, only one Succeed or Failure callback at
        /// the end, and the connection and transaction are obtained outside the try exactly as in
        /// Insert.
        /// </summary>
        public void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            MyLog.DalSqlite.Print.Debug("Begin Delete User");
            DeleteAsyncCallbackEvnetResult asyncResult = new DeleteAsyncCallbackEvnetResult();
            asyncResult.State = MyAsyncCallbackModel.StateType.Active;
            SQLiteConnection sqliteConnection = ManagerConnection.GetSQLiteConnection(key);

            DbTransaction transaction = sqliteConnection.BeginTransaction();
            // The builder is declared outside the try so that the catch can write the SQL text
            // built so far into the log.
            StringBuilder sbSql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            try
            {

                sbSql.Append("DELETE FROM [User] ");
                // MyTools.GetWhere supplies the filter text and its parameters; whatever it writes
                // decides which rows go.
                MyTools.GetWhere(wheres, ref sbSql, ref parameters);

                ManagerSqlite.ExecuteNonQuery(key, sbSql.ToString(), parameters.ToArray());

                MyLog.DalSqlite.Print.Debug("Commit Delete User");
                transaction.Commit();
                MyLog.DalSqlite.Print.Debug("End Delete User");
                asyncResult.State = MyAsyncCallbackModel.StateType.Succeed;
                asyncResult.CurrentNumber = asyncResult.Totality;
                if (DeleteAsyncCallbackEvnet != null)
                {
                    DeleteAsyncCallbackEvnet(new MyAsyncResult(asyncResult));
                }
            }
            catch (Exception ex)
            {
                // The log holds the SQL text with its placeholders; the parameter values are not
                // written to it.
                MyLog.DalSqlite.Print.Debug("Rollback Delete User " + sbSql.ToString(), ex);
                transaction.Rollback();
                asyncResult.State = MyAsyncCallbackModel.StateType.Failure;
                if (DeleteAsyncCallbackEvnet != null)
                {
                    DeleteAsyncCallbackEvnet(new MyAsyncResult(asyncResult));
                }
            }
            finally
            {
                // These assignments clear only local references; the caller's where list is left
                // as it was.
                sbSql = null;
                parameters = null;
                wheres = null;
            }
        }
        /// <summary>
        /// The column text goes verbatim into the SELECT list, so it can be any SQL expression,
        /// such as COUNT(*) or MAX(LoginTime). Filter, grouping, sort and limit are appended in the
        /// same order as in GetTable.
        /// </summary>
        public object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            MyLog.DalSqlite.Print.Debug("Begin ExecuteScalar User");
            StringBuilder sbSql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            try
            {
                sbSql.Append("SELECT " + column + " FROM [User] ");

                MyTools.GetWhere(wheres, ref sbSql, ref parameters);
                sbSql.Append(MyTools.GroupToString(group));
                sbSql.Append(MyTools.SortToString(sorts));
                sbSql.Append(MyTools.LimitToString(limit));
                // ManagerSqlite.ExecuteScalar returns a single value for the statement, passed
                // back to the caller unchanged.
                return ManagerSqlite.ExecuteScalar(key, sbSql.ToString(), parameters.ToArray());
            }
            catch (Exception ex)
            {
                // Any exception is logged with the SQL text and turned into null, so a null return
                // may mean the query failed, and callers cannot tell that apart from a null value
                // by the result alone.
                MyLog.DalSqlite.Print.Debug("ExecuteScalar User " + sbSql.ToString(), ex);
                return null;
            }
            finally
            {

                sbSql = null;
                parameters = null;
                wheres = null;
                // The finally block runs after the return value has been computed, so "End" is
                // logged on both the success path and the failure path.
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar User");
            }
        }
    }
}
