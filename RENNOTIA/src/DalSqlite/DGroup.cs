/*
 * Reads and writes rows of the SQLite [Group] table for the IGroup data-access interface,
 * converting between database rows and MGroup models. Each query is built as SQL text plus a list
 * of SQLiteParameter values. The WHERE, GROUP BY, ORDER BY and LIMIT pieces come from MyTools, and
 * ManagerSqlite runs the statement for a DBKey. Insert, Update, Delete, DataValidation and
 * ExecuteNonQuery open a transaction on the connection ManagerConnection returns for that key.
 * They commit on success, and on error they log instead of throwing; the first three also report
 * the outcome through an optional AsyncCallback. Enum fields are stored as integers and word lists
 * as JSON text, and the readers turn them back into enums and arrays through MyConvert and MyJson.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using RENNOTIA.Log;
using RENNOTIA.DalSqlite.Common;
using MyTools = RENNOTIA.DalSqlite.Common.MyTools;
using System.Data.SQLite;
using System.Data;
using System.Data.Common;
using RENNOTIA.Common;


namespace RENNOTIA.DalSqlite
{
	///<summary>
	/// 数据访问类:Group
	///</summary>
	public class DGroup : RENNOTIA.DalInterface.IGroup
    {
        #region  BasicMethod

        #region GetTable

        /// <summary>
        /// 获取sqlite中Group数据表
        /// </summary>
        public DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EGroup[] columns)
        {
            // Forwards every argument to the overload below, with gname fixed to "Group". That
            // name reaches only MyTools.SortToString; it plays no part in the SELECT, FROM or
            // WHERE text.
            return GetTable(key,wheres,sorts, group, limit, "Group",columns);
        }

        /// <summary>
        /// 获取sqlite中Group数据表
        /// </summary>
        public DataTable GetTable(DBKey key, List<SqlWhere> wheres,List<SqlSort> sorts, SqlGroup group,SqlLimit limit,string gname, params EGroup[] columns)
        {
            // Builds "SELECT <cols> FROM [Group]" plus the shared WHERE, GROUP BY, ORDER BY and
            // LIMIT parts, then runs it as a DataTable. Filter values travel as parameters
            // collected by MyTools.GetWhere.
            StringBuilder strSql = new StringBuilder();
            // Holds the filter values that GetWhere adds. They are bound as parameters rather than
            // pasted into the SQL text.
            List<SQLiteParameter> lstSqlParameter = new List<SQLiteParameter>();

            strSql.Append("SELECT ");
            // A null or empty columns array selects every column with *. Otherwise each EGroup
            // member name is written as a column name, so the enum member names must match the
            // table's column names exactly.
            if (columns == null || columns.Length == 0)
            {
                strSql.Append("*");
            }
            else
            {
                foreach (EGroup item in columns)
                {
                    // Each name is followed by a comma. For columns = { GroupName, MaxPrice } the
                    // builder holds "SELECT GroupName,MaxPrice," after the loop. A repeated enum
                    // value is selected twice.
                    strSql.Append(item.ToString()+ ",");
                }               
                // Strips the one trailing comma the loop leaves, giving "SELECT
                // GroupName,MaxPrice". Because columns is non-empty in this branch, at least one
                // comma is present. The check also keeps Remove from cutting any other character.
                if(strSql.ToString().EndsWith(","))
                {
                    strSql.Remove(strSql.Length - 1, 1);
                }
            }
            // The table name is bracketed because GROUP is an SQL keyword. Without the brackets
            // SQLite cannot parse the FROM clause.
            strSql.Append(" FROM [Group] ");            

            // GetWhere writes the WHERE text straight into strSql through ref and adds the
            // matching parameters to the list. It must therefore run before the GROUP BY, ORDER BY
            // and LIMIT text is appended.
            MyTools.GetWhere(wheres, ref strSql, ref lstSqlParameter);            
            strSql.Append(MyTools.GroupToString(group));
            strSql.Append(MyTools.SortToString(gname,sorts));
            // The fragments follow SQL clause order: WHERE, then GROUP BY, ORDER BY and LIMIT.
            // Appending them in another order would give a statement SQLite rejects.
            strSql.Append(MyTools.LimitToString(limit));
            
            // The DataTable holds only the selected columns. With a narrowed column list, the
            // other group columns are absent from the result, not empty.
            return ManagerSqlite.GetTable(key, strSql.ToString(), lstSqlParameter.ToArray());
        }

        #endregion

        #region GetTableALL  获取sqlite中Group数据表的全部信息带上Plan

        /// <summary>
        /// 获取sqlite中Group数据表
        /// </summary>
        public DataTable GetTableALL(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EKeyWord[] columns)
        {
            // Forwards to the full overload with "p", the alias given to the joined Plan table
            // below, as the gname that MyTools.SortToString receives.
            return GetTableALL(key, wheres, sorts, group, limit, "p", columns);
        }

        /// <summary>
        /// 获取sqlite中Group数据表
        /// </summary>
        public DataTable GetTableALL(DBKey key, List<SqlWhere> wheres,List<SqlSort> sorts,SqlGroup group, SqlLimit limit,string gname, params EKeyWord[] columns)
        {
            // Joins each group row to its plan and returns the chosen group columns plus the
            // plan's CpcPlanName and its Status renamed PStatus. The result is filtered, grouped,
            // sorted and limited the same way as GetTable.
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> lstSqlParameter = new List<SQLiteParameter>();

            strSql.Append("SELECT ");
            // With no columns, [group].* takes every group column. SQLite compares identifiers
            // without regard to case, so [group] names the same table as [Group].
            if (columns == null || columns.Length == 0)
            {
                strSql.Append("[group].*,");                
            }
            else
            {
                foreach (EKeyWord item in columns)
                {
                    // Each chosen column is qualified with [Group]. and keeps its trailing comma.
                    // The plan columns appended next always follow it, so this method needs no
                    // comma removal, unlike GetTable.
                    strSql.Append("[Group]."+item.ToString() + ",");
                }
            }

            // The plan's Status is renamed PStatus, so the result has a column separate from the
            // group's own Status column. The Status column itself still means the group's value.
            strSql.Append("p.[CpcPlanName],p.[Status] as PStatus ");
            strSql.Append(" FROM [Group] ");
            // The INNER JOIN drops any group whose Planuuid has no matching row in [Plan]. Such
            // groups show up in GetTable but not here.
            strSql.Append("INNER JOIN [Plan] as p ");
            strSql.Append("ON [Group].[Planuuid] = p.[planuuid] ");

            // This GetWhere overload is given the table name, because both joined tables have a
            // planuuid column and an unqualified reference to it would be ambiguous in SQLite.
            MyTools.GetWhere("Group", wheres, ref strSql, ref lstSqlParameter); 
            strSql.Append(MyTools.GroupToString(group));           
            strSql.Append(MyTools.SortToString(gname,sorts));
            strSql.Append(MyTools.LimitToString(limit));            
            return ManagerSqlite.GetTable(key,strSql.ToString(), lstSqlParameter.ToArray());      
        }       
                
        #endregion

        #region GetList 获取sqlite中Group的列表

        /// <summary>
        /// 获取sqlite中Group的列表
        /// </summary>
        public List<MGroup> GetList(DBKey key,List<SqlWhere> wheres,List<SqlSort> sorts,SqlGroup group, SqlLimit limit, params EGroup[] columns)
        {
            // Builds the same SELECT as GetTable, but reads it through a data reader and copies
            // each row into a new MGroup instead of filling a DataTable.
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> lstSqlParameter = new List<SQLiteParameter>();

            strSql.Append("SELECT ");
            if (columns == null || columns.Length == 0)
            {
                strSql.Append("*");
            }
            else
            {                
                foreach (EGroup item in columns)
                {
                    strSql.Append(item.ToString()+",");
                }
                if(strSql.ToString().EndsWith(","))
                {
                    strSql.Remove(strSql.Length - 1, 1);
                }
            }
            strSql.Append(" FROM [Group] ");

            MyTools.GetWhere(wheres, ref strSql, ref lstSqlParameter);
            
            strSql.Append(MyTools.GroupToString(group));
            // This SortToString overload takes no name argument, unlike GetTable, which passes
            // gname through.
            strSql.Append(MyTools.SortToString(sorts));
            strSql.Append(MyTools.LimitToString(limit));

            // Each flag says whether a column was selected and may be read from the reader. With
            // no column list every flag starts true. Otherwise all start false and the loop below
            // turns on only the requested ones, because asking a data reader for a column the
            // query did not return throws.
            bool _Groupuuid = (columns == null || columns.Length == 0);
            bool _Planuuid = (columns == null || columns.Length == 0);
            bool _CpcPlanId = (columns == null || columns.Length == 0);            
            bool _GroupID = (columns == null || columns.Length == 0);
            bool _IsNew = (columns == null || columns.Length == 0);
            bool _LocalState = (columns == null || columns.Length == 0);
            bool _Tag = (columns == null || columns.Length == 0);            
            bool _RepeatTag = (columns == null || columns.Length == 0);
            bool _GroupNameTag = (columns == null || columns.Length == 0);
            bool _MaxPriceTag = (columns == null || columns.Length == 0);
            bool _PauseTag = (columns == null || columns.Length == 0);
            bool _NegativeWordsTag = (columns == null || columns.Length == 0);
            bool _ExactNegativeWordsTag = (columns == null || columns.Length == 0);

            bool _GroupName = (columns == null || columns.Length == 0);
            bool _MaxPrice = (columns == null || columns.Length == 0);
            bool _NegativeWords = (columns == null || columns.Length == 0);
            bool _ExactNegativeWords = (columns == null || columns.Length == 0);
            bool _Status = (columns == null || columns.Length == 0);
            bool _Pause = (columns == null || columns.Length == 0);
            bool _CreateTime = (columns == null || columns.Length == 0);
            bool _UpdateTime = (columns == null || columns.Length == 0);
            bool _RCost = (columns == null || columns.Length == 0);
            bool _RCpc = (columns == null || columns.Length == 0);
            bool _RClick = (columns == null || columns.Length == 0);
            bool _RImpression = (columns == null || columns.Length == 0);
            bool _RCtr = (columns == null || columns.Length == 0);

            bool _GroupNameBackup = (columns == null || columns.Length == 0);
            bool _TagBackup = (columns == null || columns.Length == 0);
            bool _NegativeWordsBackup = (columns == null || columns.Length == 0);
            bool _ExactNegativeWordsBackup = (columns == null || columns.Length == 0);
            bool _MaxPriceBackup = (columns == null || columns.Length == 0);
            bool _PauseBackup = (columns == null || columns.Length == 0);

            // The ?? guard lets a null array loop as an empty one; in that case every flag is
            // already true. For columns = { GroupName, Pause }, only _GroupName and _Pause become
            // true. An EGroup value that has no case in the switch is still selected in the SQL
            // but is never copied into the model.
            foreach (EGroup item in columns ?? new EGroup[0])
            {
                switch (item)
                {
                    case EGroup.Groupuuid: _Groupuuid = true; break;                    
                    case EGroup.Planuuid: _Planuuid = true; break;
                    case EGroup.CpcPlanId: _CpcPlanId = true; break;
                    case EGroup.GroupID: _GroupID = true; break;
                    case EGroup.IsNew: _IsNew = true; break;
                    case EGroup.LocalState: _LocalState = true; break;
                    case EGroup.Tag: _Tag = true; break;                    
                    case EGroup.RepeatTag: _RepeatTag = true; break;
                    case EGroup.GroupNameTag: _GroupNameTag = true; break;
                    case EGroup.MaxPriceTag: _MaxPriceTag = true; break;
                    case EGroup.PauseTag: _PauseTag = true; break;
                    case EGroup.NegativeWordsTag: _NegativeWordsTag = true; break;                    
                    case EGroup.ExactNegativeWordsTag: _ExactNegativeWordsTag = true; break;

                    case EGroup.GroupName: _GroupName = true; break;                    
                    case EGroup.MaxPrice: _MaxPrice = true; break;
                    case EGroup.NegativeWords: _NegativeWords = true; break;
                    case EGroup.ExactNegativeWords: _ExactNegativeWords = true; break;
                    case EGroup.Status: _Status = true; break;
                    case EGroup.Pause: _Pause = true; break;
                    case EGroup.CreateTime: _CreateTime = true; break;
                    case EGroup.UpdateTime: _UpdateTime = true; break;
                    case EGroup.RCost: _RCost = true; break;
                    case EGroup.RCpc: _RCpc = true; break;

                    case EGroup.RClick: _RClick = true; break;
                    case EGroup.RImpression: _RImpression = true; break;                    
                    case EGroup.RCtr: _RCtr = true; break;

                    case EGroup.GroupNameBackup: _GroupNameBackup = true; break;
                    case EGroup.TagBackup: _TagBackup = true; break;
                    case EGroup.NegativeWordsBackup: _NegativeWordsBackup = true; break;
                    case EGroup.ExactNegativeWordsBackup: _ExactNegativeWordsBackup = true; break;
                    case EGroup.MaxPriceBackup: _MaxPriceBackup = true; break;
                    case EGroup.PauseBackup: _PauseBackup = true; break;
                    default: break;
                }

            }
            
            // Returns an empty list, never null, when no row matches.
            List<MGroup> objList = new List<MGroup>();
            // The using block disposes the reader even when a conversion throws partway through.
            // GetList has no catch, so that exception reaches the caller and the rows read so far
            // are lost.
            using (SQLiteDataReader rdr = ManagerSqlite.GetSQLiteDataReader(key, strSql.ToString(), lstSqlParameter.ToArray()))
            {
                while (rdr.Read())
                {
                    // A new model for every row. Properties whose flag is false keep whatever
                    // default MGroup gives them, so callers should read only the columns they
                    // asked for.
                    MGroup model = new MGroup();
                    // Groupuuid uses plain ToString rather than MyConvert. A database NULL
                    // therefore becomes an empty string, since DBNull.ToString returns "".
                    if (_Groupuuid) { model.Groupuuid = rdr["Groupuuid"].ToString(); }
                    if (_Planuuid) { model.Planuuid = MyConvert.ToString(rdr["Planuuid"]); }
                    if (_CpcPlanId) { model.CpcPlanId = MyConvert.ToLong(rdr["CpcPlanId"]); }                    
                    if (_GroupID) { model.GroupID = MyConvert.ToLong(rdr["GroupID"]); }
                    if (_IsNew) { model.IsNew = MyConvert.ToShort(rdr["IsNew"]); }
                    // Enum columns are stored as integers and read back through MyConvert.ToShort
                    // before the cast, so any stored value must fit in a short. A number with no
                    // matching enum member is kept as a bare value, as C# enum casts allow.
                    if (_LocalState) { model.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToShort(rdr["LocalState"]); }
                    if (_Tag) { model.Tag = (MelrorixEnum.OnlineType)MyConvert.ToShort(rdr["Tag"]); }                    
                    if (_RepeatTag) { model.RepeatTag = MyConvert.ToInt(rdr["RepeatTag"]); }
                    if (_GroupNameTag) { model.GroupNameTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr["GroupNameTag"]); }
                    if (_MaxPriceTag) { model.MaxPriceTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr["MaxPriceTag"]); }
                    if (_PauseTag) { model.PauseTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr["PauseTag"]); }
                    if (_NegativeWordsTag) { model.NegativeWordsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr["NegativeWordsTag"]); }                    
                    if (_ExactNegativeWordsTag) { model.ExactNegativeWordsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr["ExactNegativeWordsTag"]); }
                    
                    if (_GroupName) { model.GroupName = MyConvert.ToString(rdr["GroupName"]); }                    
                    if (_MaxPrice) { model.MaxPrice = MyConvert.ToDouble(rdr["MaxPrice"]); }
                    // Word lists are stored as JSON text, written by MyJson.SerializeObject in
                    // Insert and Update and turned back into string arrays here. Both sides must
                    // keep using the same format.
                    if (_NegativeWords) { model.NegativeWords = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr["NegativeWords"])); }
                    if (_ExactNegativeWords) { model.ExactNegativeWords = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr["ExactNegativeWords"])); }
                    if (_Status) { model.Status = (MelrorixEnum.StatusAll)MyConvert.ToShort(rdr["Status"]); }
                    if (_Pause) { model.Pause = MyConvert.ToBool(rdr["Pause"]); }
                    if (_CreateTime) { model.CreateTime = MyConvert.ToDateTime(rdr["CreateTime"]); }
                    if (_UpdateTime) { model.UpdateTime = MyConvert.ToDateTime(rdr["UpdateTime"]); }
                    if (_RCost) { model.RCost = MyConvert.ToDouble(rdr["RCost"]); }
                    if (_RCpc) { model.RCpc = MyConvert.ToDouble(rdr["RCpc"]); }

                    if (_RClick) { model.RClick = MyConvert.ToLong(rdr["RClick"]); }
                    if (_RImpression) { model.RImpression = MyConvert.ToLong(rdr["RImpression"]); }                    
                    if (_RCtr) { model.RCtr = MyConvert.ToLong(rdr["RCtr"]); }

                    if (_GroupNameBackup) { model.GroupNameBackup = MyConvert.ToString(rdr["GroupNameBackup"]); }
                    if (_TagBackup) { model.TagBackup = (MelrorixEnum.OnlineType)MyConvert.ToShort(rdr["TagBackup"]); }
                    if (_NegativeWordsBackup) { model.NegativeWordsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr["NegativeWordsBackup"])); }
                    if (_ExactNegativeWordsBackup) { model.ExactNegativeWordsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr["ExactNegativeWordsBackup"])); }
                    if (_MaxPriceBackup) { model.MaxPriceBackup = MyConvert.ToDouble(rdr["MaxPriceBackup"]); }
                    if (_PauseBackup) { model.PauseBackup = MyConvert.ToBool(rdr["PauseBackup"]); }

                    // Rows are added in the order the reader returns them, which is the ORDER BY
                    // order when sorts are given.
                    objList.Add(model);
                }               
            }
            return objList;
        }
        
         #endregion

        #region GetBindingList 获取sqlite中Group的列表

        /// <summary>
        /// 获取sqlite中Group的列表
        /// </summary>
        public BindingList<MGroup> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EGroup[] columns)
        {
            // Runs the same query and mapping as GetList but fills a BindingList, which raises
            // list-change events for data binding. It also logs its start and end at debug level.
            MyLog.DalSqlite.Print.Debug("Begin GetBindingList");

            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> lstSqlParameter = new List<SQLiteParameter>();

            strSql.Append("SELECT ");
            if (columns == null || columns.Length == 0)
            {
                strSql.Append("*");
            }
            else
            {
                foreach (EGroup item in columns)
                {
                    strSql.Append(item.ToString() + ",");
                }
                if (strSql.ToString().EndsWith(","))
                {
                    strSql.Remove(strSql.Length - 1, 1);
                }
            }
            strSql.Append(" FROM [Group] ");

            MyTools.GetWhere(wheres, ref strSql, ref lstSqlParameter);
            
            strSql.Append(MyTools.GroupToString(group));
            // As in GetList, sorting uses the overload without a name argument.
            strSql.Append(MyTools.SortToString(sorts));
            strSql.Append(MyTools.LimitToString(limit));

            // Same flag scheme as GetList: every flag is true when no columns are given. Otherwise
            // only the columns listed in the switch below are turned on and read.
            bool _Groupuuid = (columns == null || columns.Length == 0);
            bool _Planuuid = (columns == null || columns.Length == 0);
            bool _CpcPlanId = (columns == null || columns.Length == 0);
            bool _GroupID = (columns == null || columns.Length == 0);
            bool _IsNew = (columns == null || columns.Length == 0);
            bool _LocalState = (columns == null || columns.Length == 0);
            bool _Tag = (columns == null || columns.Length == 0);
            bool _RepeatTag = (columns == null || columns.Length == 0);
            bool _GroupNameTag = (columns == null || columns.Length == 0);
            bool _MaxPriceTag = (columns == null || columns.Length == 0);
            bool _PauseTag = (columns == null || columns.Length == 0);
            bool _NegativeWordsTag = (columns == null || columns.Length == 0);
            bool _ExactNegativeWordsTag = (columns == null || columns.Length == 0);

            bool _GroupName = (columns == null || columns.Length == 0);
            bool _MaxPrice = (columns == null || columns.Length == 0);
            bool _NegativeWords = (columns == null || columns.Length == 0);
            bool _ExactNegativeWords = (columns == null || columns.Length == 0);
            bool _Status = (columns == null || columns.Length == 0);
            bool _Pause = (columns == null || columns.Length == 0);
            bool _CreateTime = (columns == null || columns.Length == 0);
            bool _UpdateTime = (columns == null || columns.Length == 0);
            bool _RCost = (columns == null || columns.Length == 0);
            bool _RCpc = (columns == null || columns.Length == 0);
            bool _RClick = (columns == null || columns.Length == 0);
            bool _RImpression = (columns == null || columns.Length == 0);
            bool _RCtr = (columns == null || columns.Length == 0);

            bool _GroupNameBackup = (columns == null || columns.Length == 0);
            bool _TagBackup = (columns == null || columns.Length == 0);
            bool _NegativeWordsBackup = (columns == null || columns.Length == 0);
            bool _ExactNegativeWordsBackup = (columns == null || columns.Length == 0);
            bool _MaxPriceBackup = (columns == null || columns.Length == 0);
            bool _PauseBackup = (columns == null || columns.Length == 0);

            foreach (EGroup item in columns ?? new EGroup[0])
            {
                switch (item)
                {
                    case EGroup.Groupuuid : _Groupuuid = true; break;
                    case EGroup.Planuuid: _Planuuid = true; break;
                    case EGroup.CpcPlanId : _CpcPlanId = true; break;
                    case EGroup.GroupID : _GroupID = true; break;
                    case EGroup.IsNew : _IsNew = true; break;
                    case EGroup.LocalState : _LocalState = true; break;
                    case EGroup.Tag : _Tag = true; break;
                    case EGroup.RepeatTag : _RepeatTag = true; break;
                    case EGroup.GroupNameTag : _GroupNameTag = true; break;
                    case EGroup.MaxPriceTag : _MaxPriceTag = true; break;
                    case EGroup.PauseTag : _PauseTag = true; break;
                    case EGroup.NegativeWordsTag : _NegativeWordsTag = true; break;
                    case EGroup.ExactNegativeWordsTag: _ExactNegativeWordsTag = true; break;

                    case EGroup.GroupName : _GroupName = true; break;
                    case EGroup.MaxPrice : _MaxPrice = true; break;
                    case EGroup.NegativeWords : _NegativeWords = true; break;
                    case EGroup.ExactNegativeWords : _ExactNegativeWords = true; break;
                    case EGroup.Status : _Status = true; break;
                    case EGroup.Pause : _Pause = true; break;
                    case EGroup.CreateTime : _CreateTime = true; break;
                    case EGroup.UpdateTime : _UpdateTime = true; break;
                    case EGroup.RCost : _RCost = true; break;
                    case EGroup.RCpc : _RCpc = true; break;

                    case EGroup.RClick : _RClick = true; break;
                    case EGroup.RImpression : _RImpression = true; break;
                    case EGroup.RCtr : _RCtr = true; break;

                    case EGroup.GroupNameBackup : _GroupNameBackup = true; break;
                    case EGroup.TagBackup : _TagBackup = true; break;
                    case EGroup.NegativeWordsBackup : _NegativeWordsBackup = true; break;
                    case EGroup.ExactNegativeWordsBackup : _ExactNegativeWordsBackup = true; break;
                    case EGroup.MaxPriceBackup: _MaxPriceBackup = true; break;
                    case EGroup.PauseBackup: _PauseBackup = true; break;
                    default: break;
                }

            }

            // Rows are added to the BindingList one by one, so each Add raises a change event; no
            // handlers are attached yet while it is filled here.
            BindingList<MGroup> objList = new BindingList<MGroup>();
            using (SQLiteDataReader rdr = ManagerSqlite.GetSQLiteDataReader(key, strSql.ToString(), lstSqlParameter.ToArray()))
            {
                while (rdr.Read())
                {
                    MGroup model = new MGroup();
                    // Column names come from EGroup.ToString here rather than string literals.
                    // They are the same names GetList uses, so renaming an enum member changes
                    // which column both the SELECT and this read use.
                    if (_Groupuuid) { model.Groupuuid = rdr[EGroup.Groupuuid.ToString()].ToString(); }
                    if (_Planuuid) { model.Planuuid = MyConvert.ToString(rdr[EGroup.Planuuid.ToString()]); }
                    if (_CpcPlanId) { model.CpcPlanId = MyConvert.ToLong(rdr[EGroup.CpcPlanId.ToString()]); }
                    if (_GroupID) { model.GroupID = MyConvert.ToLong(rdr[EGroup.GroupID.ToString()]); }
                    if (_IsNew) { model.IsNew = MyConvert.ToShort(rdr[EGroup.IsNew.ToString()]); }
                    if (_LocalState) { model.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToShort(rdr[EGroup.LocalState.ToString()]); }
                    if (_Tag) { model.Tag = (MelrorixEnum.OnlineType)MyConvert.ToShort(rdr[EGroup.Tag.ToString()]); }
                    if (_RepeatTag) { model.RepeatTag = MyConvert.ToInt(rdr[EGroup.RepeatTag.ToString()]); }
                    if (_GroupNameTag) { model.GroupNameTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr[EGroup.GroupNameTag.ToString()]); }
                    if (_MaxPriceTag) { model.MaxPriceTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr[EGroup.MaxPriceTag.ToString()]); }
                    if (_PauseTag) { model.PauseTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr[EGroup.PauseTag.ToString()]); }
                    if (_NegativeWordsTag) { model.NegativeWordsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr[EGroup.NegativeWordsTag.ToString()]); }
                    if (_ExactNegativeWordsTag) { model.ExactNegativeWordsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr[EGroup.ExactNegativeWordsTag.ToString()]); }

                    if (_GroupName) { model.GroupName = MyConvert.ToString(rdr[EGroup.GroupName.ToString()]); }
                    if (_MaxPrice) { model.MaxPrice = MyConvert.ToDouble(rdr[EGroup.MaxPrice.ToString()]); }
                    if (_NegativeWords) { model.NegativeWords = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr[EGroup.NegativeWords.ToString()])); }
                    if (_ExactNegativeWords) { model.ExactNegativeWords = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr[EGroup.ExactNegativeWords.ToString()])); }
                    if (_Status) { model.Status = (MelrorixEnum.StatusAll)MyConvert.ToShort(rdr[EGroup.Status.ToString()]); }
                    if (_Pause) { model.Pause = MyConvert.ToBool(rdr[EGroup.Pause.ToString()]); }
                    if (_CreateTime) { model.CreateTime = MyConvert.ToDateTime(rdr[EGroup.CreateTime.ToString()]); }
                    if (_UpdateTime) { model.UpdateTime = MyConvert.ToDateTime(rdr[EGroup.UpdateTime.ToString()]); }
                    if (_RCost) { model.RCost = MyConvert.ToDouble(rdr[EGroup.RCost.ToString()]); }
                    if (_RCpc) { model.RCpc = MyConvert.ToDouble(rdr[EGroup.RCpc.ToString()]); }

                    if (_RClick) { model.RClick = MyConvert.ToLong(rdr[EGroup.RClick.ToString()]); }
                    if (_RImpression) { model.RImpression = MyConvert.ToLong(rdr[EGroup.RImpression.ToString()]); }
                    if (_RCtr) { model.RCtr = MyConvert.ToLong(rdr[EGroup.RCtr.ToString()]); }

                    if (_GroupNameBackup) { model.GroupNameBackup = MyConvert.ToString(rdr[EGroup.GroupNameBackup.ToString()]); }
                    if (_TagBackup) { model.TagBackup = (MelrorixEnum.OnlineType)MyConvert.ToShort(rdr[EGroup.TagBackup.ToString()]); }
                    if (_NegativeWordsBackup) { model.NegativeWordsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr[EGroup.NegativeWordsBackup.ToString()])); }
                    if (_ExactNegativeWordsBackup) { model.ExactNegativeWordsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr[EGroup.ExactNegativeWordsBackup.ToString()])); }
                    if (_MaxPriceBackup) { model.MaxPriceBackup = MyConvert.ToDouble(rdr[EGroup.MaxPriceBackup.ToString()]); }
                    if (_PauseBackup) { model.PauseBackup = MyConvert.ToBool(rdr[EGroup.PauseBackup.ToString()]); }

                    objList.Add(model);
                }
            }

            MyLog.DalSqlite.Print.Debug("End GetBindingList");

            return objList;
        }
        

        #endregion       

        #region Insert 插入

        /// <summary>
        /// 批量插入
        /// </summary>
        public void Insert(DBKey key,List<MGroup> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            // A null or empty list returns at once, without opening a transaction or calling the
            // callback.
            if(list==null || list.Count<1)
            {
                return;
            }

            // Start and end of the batch are logged at debug level, so the log shows when a long
            // insert began and whether it committed.
            MyLog.DalSqlite.Print.Debug("Begin Inser Group");            

            // Progress state shared by every callback of this call: Totality is the list size, and
            // CurrentNumber counts the rows inserted so far.
            InsertAsyncCallbackEventResult result = new InsertAsyncCallbackEventResult()
            {
                State = MyAsyncCallbackModel.StateType.Active,
                Totality = list.Count                
            };

            // The transaction is begun on the connection ManagerConnection returns for the key.
            // The command below uses that same connection, so in SQLite every insert runs inside
            // this transaction.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            using (DbTransaction trans = conn.BeginTransaction())
            {
                try
                {
                    // Column names are taken once from EGroup member names and reused for the
                    // column list, the placeholders and the parameter names, so the three stay
                    // aligned. The gaps in the numbering (c13 to c21, c33 to c41) only group the
                    // columns; every name is used in the same order below.
                    string c1 = EGroup.Groupuuid.ToString();
                    string c2 = EGroup.Planuuid.ToString();
                    string c3 = EGroup.CpcPlanId.ToString();
                    string c4 = EGroup.GroupID.ToString();
                    string c5 = EGroup.IsNew.ToString();
                    string c6 = EGroup.LocalState.ToString();
                    string c7 = EGroup.Tag.ToString();
                    string c8 = EGroup.RepeatTag.ToString();
                    string c9 = EGroup.GroupNameTag.ToString();
                    string c10 = EGroup.MaxPriceTag.ToString();
                    string c11 = EGroup.PauseTag.ToString();
                    string c12 = EGroup.NegativeWordsTag.ToString();
                    string c13 = EGroup.ExactNegativeWordsTag.ToString();

                    string c21 = EGroup.GroupName.ToString();
                    string c22 = EGroup.MaxPrice.ToString();
                    string c23 = EGroup.NegativeWords.ToString();
                    string c24 = EGroup.ExactNegativeWords.ToString();
                    string c25 = EGroup.Status.ToString();
                    string c26 = EGroup.Pause.ToString();
                    string c27 = EGroup.CreateTime.ToString();
                    string c28 = EGroup.UpdateTime.ToString();
                    string c29 = EGroup.RCost.ToString();
                    string c30 = EGroup.RCpc.ToString();

                    string c31 = EGroup.RClick.ToString();
                    string c32 = EGroup.RImpression.ToString();
                    string c33 = EGroup.RCtr.ToString();

                    string c41 = EGroup.GroupNameBackup.ToString();
                    string c42 = EGroup.TagBackup.ToString();
                    string c43 = EGroup.NegativeWordsBackup.ToString();
                    string c44 = EGroup.ExactNegativeWordsBackup.ToString();
                    string c45 = EGroup.MaxPriceBackup.ToString();
                    string c46 = EGroup.PauseBackup.ToString();

                    // The column list and the VALUES list are written in the same order, so the
                    // Nth placeholder feeds the Nth column. Adding a column means adding it to
                    // both lists and to the parameter block.
                    StringBuilder strSql = new StringBuilder(2048);
                    strSql.Append("INSERT INTO [Group] (");
                    strSql.Append(c1 + ",");
                    strSql.Append(c2 + ",");
                    strSql.Append(c3 + ",");
                    strSql.Append(c4 + ",");
                    strSql.Append(c5 + ",");
                    strSql.Append(c6 + ",");
                    strSql.Append(c7 + ",");
                    strSql.Append(c8 + ",");
                    strSql.Append(c9 + ",");
                    strSql.Append(c10 + ",");
                    strSql.Append(c11 + ",");
                    strSql.Append(c12 + ",");
                    strSql.Append(c13 + ",");
                    strSql.Append(c21 + ",");
                    strSql.Append(c22 + ",");
                    strSql.Append(c23 + ",");
                    strSql.Append(c24 + ",");
                    strSql.Append(c25 + ",");
                    strSql.Append(c26 + ",");
                    strSql.Append(c27 + ",");
                    strSql.Append(c28 + ",");
                    strSql.Append(c29 + ",");
                    strSql.Append(c30 + ",");
                    strSql.Append(c31 + ",");
                    strSql.Append(c32 + ",");
                    strSql.Append(c33 + ",");
                    strSql.Append(c41 + ",");
                    strSql.Append(c42 + ",");
                    strSql.Append(c43 + ",");
                    strSql.Append(c44 + ",");
                    strSql.Append(c45 + ",");
                    // The last column and the last placeholder have no trailing comma, which
                    // closes each list.
                    strSql.Append(c46);
                    strSql.Append(") VALUES (");
                    strSql.Append("@" + c1 + ",");
                    strSql.Append("@" + c2 + ",");
                    strSql.Append("@" + c3 + ",");
                    strSql.Append("@" + c4 + ",");
                    strSql.Append("@" + c5 + ",");
                    strSql.Append("@" + c6 + ",");
                    strSql.Append("@" + c7 + ",");
                    strSql.Append("@" + c8 + ",");
                    strSql.Append("@" + c9 + ",");
                    strSql.Append("@" + c10 + ",");
                    strSql.Append("@" + c11 + ",");
                    strSql.Append("@" + c12 + ",");
                    strSql.Append("@" + c13 + ",");
                    strSql.Append("@" + c21 + ",");
                    strSql.Append("@" + c22 + ",");
                    strSql.Append("@" + c23 + ",");
                    strSql.Append("@" + c24 + ",");
                    strSql.Append("@" + c25 + ",");
                    strSql.Append("@" + c26 + ",");
                    strSql.Append("@" + c27 + ",");
                    strSql.Append("@" + c28 + ",");
                    strSql.Append("@" + c29 + ",");
                    strSql.Append("@" + c30 + ",");
                    strSql.Append("@" + c31 + ",");
                    strSql.Append("@" + c32 + ",");
                    strSql.Append("@" + c33 + ",");
                    strSql.Append("@" + c41 + ",");
                    strSql.Append("@" + c42 + ",");
                    strSql.Append("@" + c43 + ",");
                    strSql.Append("@" + c44 + ",");
                    strSql.Append("@" + c45 + ",");
                    strSql.Append("@" + c46 );
                    strSql.Append(")");                    

                    // One command object serves every row. Its parameters are created once, and
                    // only their values change for each model.
                    using (SQLiteCommand command = new SQLiteCommand())
                    {
                        command.Connection = conn;
                        command.CommandText = strSql.ToString();                        

                        command.Parameters.Add(new SQLiteParameter(c1));
                        command.Parameters.Add(new SQLiteParameter(c2));
                        command.Parameters.Add(new SQLiteParameter(c3));
                        command.Parameters.Add(new SQLiteParameter(c4));
                        command.Parameters.Add(new SQLiteParameter(c5));
                        command.Parameters.Add(new SQLiteParameter(c6));
                        command.Parameters.Add(new SQLiteParameter(c7));
                        command.Parameters.Add(new SQLiteParameter(c8));
                        command.Parameters.Add(new SQLiteParameter(c9));
                        command.Parameters.Add(new SQLiteParameter(c10));
                        command.Parameters.Add(new SQLiteParameter(c11));
                        command.Parameters.Add(new SQLiteParameter(c12));
                        command.Parameters.Add(new SQLiteParameter(c13));
                        command.Parameters.Add(new SQLiteParameter(c21));
                        command.Parameters.Add(new SQLiteParameter(c22));
                        command.Parameters.Add(new SQLiteParameter(c23));
                        command.Parameters.Add(new SQLiteParameter(c24));
                        command.Parameters.Add(new SQLiteParameter(c25));
                        command.Parameters.Add(new SQLiteParameter(c26));
                        command.Parameters.Add(new SQLiteParameter(c27));
                        command.Parameters.Add(new SQLiteParameter(c28));
                        command.Parameters.Add(new SQLiteParameter(c29));
                        command.Parameters.Add(new SQLiteParameter(c30));
                        command.Parameters.Add(new SQLiteParameter(c31));
                        command.Parameters.Add(new SQLiteParameter(c32));
                        command.Parameters.Add(new SQLiteParameter(c33));
                        command.Parameters.Add(new SQLiteParameter(c41));
                        command.Parameters.Add(new SQLiteParameter(c42));
                        command.Parameters.Add(new SQLiteParameter(c43));
                        command.Parameters.Add(new SQLiteParameter(c44));
                        command.Parameters.Add(new SQLiteParameter(c45));
                        command.Parameters.Add(new SQLiteParameter(c46));


                        // Prepare compiles the statement once before the loop, so each row only
                        // rebinds values and executes.
                        command.Prepare();

                        foreach (MGroup model in list)
                        {
                            // A null or empty Groupuuid gets a new one from UUIDGenerator with the
                            // Group generator type. The generated value goes only into the
                            // parameter; model.Groupuuid itself stays unchanged.
                            command.Parameters[c1].Value = string.IsNullOrEmpty(model.Groupuuid) ? 
                                UUIDGenerator.NewUUID(key, MelrorixEnum.UUIDGeneratorType.Group) : model.Groupuuid;                                                        
                            command.Parameters[c2].Value = model.Planuuid;
                            command.Parameters[c3].Value = model.CpcPlanId;
                            command.Parameters[c4].Value = model.GroupID;
                            // IsNew is not taken from the model. It is derived from Tag: 1 when
                            // the tag is Add or CutAdd, 0 for any other tag.
                            command.Parameters[c5].Value = (model.Tag == MelrorixEnum.OnlineType.Add || model.Tag == MelrorixEnum.OnlineType.CutAdd) ? 1 : 0;                            
                            // Enums are written as int, the integer form the readers cast back
                            // after MyConvert.ToShort.
                            command.Parameters[c6].Value = (int)model.LocalState;
                            command.Parameters[c7].Value = (int)model.Tag;
                            command.Parameters[c8].Value = model.RepeatTag;
                            command.Parameters[c9].Value = (int)model.GroupNameTag;
                            command.Parameters[c10].Value = (int)model.MaxPriceTag;
                            command.Parameters[c11].Value = (int)model.PauseTag;
                            command.Parameters[c12].Value = (int)model.NegativeWordsTag;
                            command.Parameters[c13].Value = (int)model.ExactNegativeWordsTag;

                            command.Parameters[c21].Value = model.GroupName;                            
                            command.Parameters[c22].Value = model.MaxPrice;
                            // Arrays are written as JSON text. GetList, GetBindingList and
                            // ExecuteQueryGroup read them back with MyJson.Deserialize<string[]>.
                            command.Parameters[c23].Value = MyJson.SerializeObject(model.NegativeWords);
                            command.Parameters[c24].Value = MyJson.SerializeObject(model.ExactNegativeWords);
                            command.Parameters[c25].Value = (int)model.Status;
                            command.Parameters[c26].Value = model.Pause;
                            // Times are stored exactly as the model holds them and converted back
                            // with MyConvert.ToDateTime when read.
                            command.Parameters[c27].Value = model.CreateTime;
                            command.Parameters[c28].Value = model.UpdateTime;
                            command.Parameters[c29].Value = model.RCost;
                            command.Parameters[c30].Value = model.RCpc;

                            command.Parameters[c31].Value = model.RClick;
                            command.Parameters[c32].Value = model.RImpression;
                            command.Parameters[c33].Value = model.RCtr;

                            command.Parameters[c41].Value = model.GroupNameBackup;
                            command.Parameters[c42].Value = (int)model.TagBackup;
                            command.Parameters[c43].Value = MyJson.SerializeObject(model.NegativeWordsBackup);
                            command.Parameters[c44].Value = MyJson.SerializeObject(model.ExactNegativeWordsBackup);
                            command.Parameters[c45].Value = model.MaxPriceBackup;
                            command.Parameters[c46].Value = model.PauseBackup;

                            // An exception from any row leaves the loop and reaches the catch
                            // below. Rollback then undoes every row of the batch, not only the
                            // failing one.
                            command.ExecuteNonQuery();

                            // CurrentNumber advances only when a callback is given, and the
                            // callback fires every 5000 rows. With 12000 rows it is called at 5000
                            // and 10000, then once more after the commit with Succeed and
                            // CurrentNumber 12000.
                            if (InsertAsyncCallbackEvent != null)
                            {
                                result.CurrentNumber = result.CurrentNumber + 1;
                                if (result.CurrentNumber % 5000 == 0)
                                {
                                    InsertAsyncCallbackEvent(new MyAsyncResult(result));
                                }
                            }
                        }                        
                    }
                    
                    // The commit comes before the Succeed report, so a callback never reports
                    // success for rows that were rolled back.
                    MyLog.DalSqlite.Print.Debug("Commit Insert Group");
                    trans.Commit();
                    MyLog.DalSqlite.Print.Debug("End Insert Group");
                    result.State = MyAsyncCallbackModel.StateType.Succeed;
                    result.CurrentNumber = result.Totality;
                    if (InsertAsyncCallbackEvent != null)
                    {
                        InsertAsyncCallbackEvent(new MyAsyncResult(result));
                    }
                }
                catch (Exception exc)
                {
                    // On failure the whole batch is rolled back, State becomes Failure and the
                    // callback receives the count reached so far. The exception is logged and not
                    // rethrown, so a caller without a callback cannot learn that the insert
                    // failed.
                    MyLog.DalSqlite.Print.Debug("Rollback Insert Group", exc);
                    trans.Rollback();
                    result.State = MyAsyncCallbackModel.StateType.Failure;
                    if (InsertAsyncCallbackEvent != null)
                    {
                        InsertAsyncCallbackEvent(new MyAsyncResult(result));
                    }
                }
                finally
                {
                    // Setting the parameter to null only clears this method's own reference; the
                    // caller's list and its models are unaffected.
                    list = null;
                }
                
            }          
        }      
	
	    #endregion

        #region Update 更新

         /// <summary>
        /// 批量更新
        /// </summary>        
        public void Update(DBKey key,List<MGroup> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            // A null or empty list returns at once, with no transaction and no callback.
            if (list == null || list.Count < 1)
            {
                return;
            }

            MyLog.DalSqlite.Print.Debug("Begin Update Group");
            
            // Same progress scheme as Insert: Totality is the list size and CurrentNumber counts
            // the models handled so far.
            UpdateAsyncCallbackEvnetResult result = new UpdateAsyncCallbackEvnetResult() 
            { 
                State = MyAsyncCallbackModel.StateType.Active,
                Totality = list.Count 
            };

            // The transaction is begun on the connection for the key, and the per-model statements
            // below are run for the same key.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            using (DbTransaction trans = conn.BeginTransaction())
            {
                try
                {
                    // Collects each model's Groupuuid once, in the order first seen, for the
                    // recount done after the commit.
                    List<string> lstPlanUuidId = new List<string>();
                    
                    foreach (MGroup model in list)
                    {
                        // A separate UPDATE is built for each model, because each model can enable
                        // a different set of columns.
                        StringBuilder strSql = new StringBuilder(2048);
                        List<SQLiteParameter> lstSQLiteParameter = new List<SQLiteParameter>();

                        strSql.Append("UPDATE [Group] SET ");
                        // The Groupuuid parameter is always added first and feeds only the WHERE
                        // clause. It never appears in the SET list, so this method never changes a
                        // row's key.
                        lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.Groupuuid.ToString(), Value = model.Groupuuid }); 
                        
                        // Each IsEnabled_ flag on the model decides whether that column joins the
                        // SET list. Columns whose flag is false keep their stored values, so a
                        // model only needs its changed fields enabled.
                        if (model.IsEnabled_Planuuid)
                        {
                            strSql.Append(EGroup.Planuuid.ToString() + "=@" + EGroup.Planuuid.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.Planuuid.ToString(), Value = model.Planuuid });
                        }
                        if (model.IsEnabled_CpcPlanId)
                        {
                            strSql.Append(EGroup.CpcPlanId.ToString() + "=@" + EGroup.CpcPlanId.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.CpcPlanId.ToString(), Value = model.CpcPlanId });
                        }
                        if (model.IsEnabled_GroupID)
                        {
                            strSql.Append(EGroup.GroupID.ToString() + "=@" + EGroup.GroupID.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.GroupID.ToString(), Value = model.GroupID });
                        }
                        // IsNew is written from the model here, whereas Insert derives it from
                        // Tag.
                        if (model.IsEnabled_IsNew)
                        {
                            strSql.Append(EGroup.IsNew.ToString() + "=@" + EGroup.IsNew.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.IsNew.ToString(), Value = model.IsNew });
                        }
                        if (model.IsEnabled_LocalState)
                        {
                            strSql.Append(EGroup.LocalState.ToString() + "=@" + EGroup.LocalState.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.LocalState.ToString(), Value = (int)model.LocalState });
                        }
                        if (model.IsEnabled_Tag)
                        {
                            strSql.Append(EGroup.Tag.ToString() + "=@" + EGroup.Tag.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.Tag.ToString(), Value = (int)model.Tag });
                        }
                        if (model.IsEnabled_RepeatTag)
                        {
                            strSql.Append(EGroup.RepeatTag.ToString() + "=@" + EGroup.RepeatTag.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.RepeatTag.ToString(), Value = model.RepeatTag });
                        }
                        if (model.IsEnabled_GroupNameTag)
                        {
                            strSql.Append(EGroup.GroupNameTag.ToString() + "=@" + EGroup.GroupNameTag.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.GroupNameTag.ToString(), Value = (int)model.GroupNameTag });
                        }
                        if (model.IsEnabled_MaxPriceTag)
                        {
                            strSql.Append(EGroup.MaxPriceTag.ToString() + "=@" + EGroup.MaxPriceTag.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.MaxPriceTag.ToString(), Value = (int)model.MaxPriceTag });
                        }
                        if (model.IsEnabled_PauseTag)
                        {
                            strSql.Append(EGroup.PauseTag.ToString() + "=@" + EGroup.PauseTag.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.PauseTag.ToString(), Value = (int)model.PauseTag });
                        }
                        if (model.IsEnabled_NegativeWordsTag)
                        {
                            strSql.Append(EGroup.NegativeWordsTag.ToString() + "=@" + EGroup.NegativeWordsTag.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.NegativeWordsTag.ToString(), Value = (int)model.NegativeWordsTag });
                        }                        
                        if (model.IsEnabled_ExactNegativeWordsTag)
                        {
                            strSql.Append(EGroup.ExactNegativeWordsTag.ToString() + "=@" + EGroup.ExactNegativeWordsTag.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.ExactNegativeWordsTag.ToString(), Value = (int)model.ExactNegativeWordsTag });
                        }

                        if (model.IsEnabled_GroupName)
                        {
                            strSql.Append(EGroup.GroupName.ToString() + "=@" + EGroup.GroupName.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.GroupName.ToString(), Value = model.GroupName });
                        }                        
                        if (model.IsEnabled_MaxPrice)
                        {
                            strSql.Append(EGroup.MaxPrice.ToString() + "=@" + EGroup.MaxPrice.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.MaxPrice.ToString(), Value = model.MaxPrice });
                        }
                        if (model.IsEnabled_NegativeWords)
                        {
                            strSql.Append(EGroup.NegativeWords.ToString() + "=@" + EGroup.NegativeWords.ToString() + ",");
                            // Word lists are serialized to JSON the same way Insert does, so the
                            // readers can deserialize rows written by either method.
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.NegativeWords.ToString(), Value = MyJson.SerializeObject(model.NegativeWords) });
                        }
                        if (model.IsEnabled_ExactNegativeWords)
                        {
                            strSql.Append(EGroup.ExactNegativeWords.ToString() + "=@" + EGroup.ExactNegativeWords.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.ExactNegativeWords.ToString(), Value = MyJson.SerializeObject(model.ExactNegativeWords) });
                        }
                        if (model.IsEnabled_Status)
                        {
                            strSql.Append(EGroup.Status.ToString() + "=@" + EGroup.Status.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.Status.ToString(), Value = (int)model.Status });
                        }
                        if (model.IsEnabled_Pause)
                        {
                            strSql.Append(EGroup.Pause.ToString() + "=@" + EGroup.Pause.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.Pause.ToString(), Value = model.Pause });
                        }
                        if (model.IsEnabled_CreateTime)
                        {
                            strSql.Append(EGroup.CreateTime.ToString() + "=@" + EGroup.CreateTime.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.CreateTime.ToString(), Value = model.CreateTime });
                        }
                        if (model.IsEnabled_UpdateTime)
                        {
                            strSql.Append(EGroup.UpdateTime.ToString() + "=@" + EGroup.UpdateTime.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.UpdateTime.ToString(), Value = model.UpdateTime });
                        }
                        if (model.IsEnabled_RCost)
                        {
                            strSql.Append(EGroup.RCost.ToString() + "=@" + EGroup.RCost.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.RCost.ToString(), Value = model.RCost });
                        }
                        if (model.IsEnabled_RCpc)
                        {
                            strSql.Append(EGroup.RCpc.ToString() + "=@" + EGroup.RCpc.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.RCpc.ToString(), Value = model.RCpc });
                        }
                        if (model.IsEnabled_RClick)
                        {
                            strSql.Append(EGroup.RClick.ToString() + "=@" + EGroup.RClick.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.RClick.ToString(), Value = model.RClick });
                        }
                        if (model.IsEnabled_RImpression)
                        {
                            strSql.Append(EGroup.RImpression.ToString() + "=@" + EGroup.RImpression.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.RImpression.ToString(), Value = model.RImpression });
                        }
                        if (model.IsEnabled_RCtr)
                        {
                            strSql.Append(EGroup.RCtr.ToString() + "=@" + EGroup.RCtr.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.RCtr.ToString(), Value = model.RCtr });
                        }
                        if (model.IsEnabled_GroupNameBackup)
                        {
                            strSql.Append(EGroup.GroupNameBackup.ToString() + "=@" + EGroup.GroupNameBackup.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.GroupNameBackup.ToString(), Value = model.GroupNameBackup });
                        }
                        if (model.IsEnabled_TagBackup)
                        {
                            strSql.Append(EGroup.TagBackup.ToString() + "=@" + EGroup.TagBackup.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.TagBackup.ToString(), Value = (int)model.TagBackup });
                        }
                        if (model.IsEnabled_NegativeWordsBackup)
                        {
                            strSql.Append(EGroup.NegativeWordsBackup.ToString() + "=@" + EGroup.NegativeWordsBackup.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.NegativeWordsBackup.ToString(), Value = MyJson.SerializeObject(model.NegativeWordsBackup) });
                        }
                        if (model.IsEnabled_ExactNegativeWordsBackup)
                        {
                            strSql.Append(EGroup.ExactNegativeWordsBackup.ToString() + "=@" + EGroup.ExactNegativeWordsBackup.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.ExactNegativeWordsBackup.ToString(), Value = MyJson.SerializeObject(model.ExactNegativeWordsBackup) });
                        }
                        if (model.IsEnabled_MaxPriceBackup)
                        {
                            strSql.Append(EGroup.MaxPriceBackup.ToString() + "=@" + EGroup.MaxPriceBackup.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.MaxPriceBackup.ToString(), Value = model.MaxPriceBackup });
                        }
                        if (model.IsEnabled_PauseBackup)
                        {
                            strSql.Append(EGroup.PauseBackup.ToString() + "=@" + EGroup.PauseBackup.ToString() + ",");
                            lstSQLiteParameter.Add(new SQLiteParameter() { ParameterName = EGroup.PauseBackup.ToString(), Value = model.PauseBackup });
                        }

                        // Removes the comma after the last SET item. With no enabled columns the
                        // text ends in "SET ", so nothing is removed.
                        if (strSql.ToString().EndsWith(","))
                        {
                            strSql.Remove(strSql.Length - 1, 1);
                        }

                        // For a model with only GroupName and Pause enabled, the statement becomes
                        // UPDATE [Group] SET GroupName=@GroupName,Pause=@Pause WHERE
                        // Groupuuid=@Groupuuid, with three parameters.
                        strSql.Append(" WHERE " + EGroup.Groupuuid.ToString() + "=@" + EGroup.Groupuuid.ToString());

                        // A count of 1 means only the Groupuuid parameter exists and no column was
                        // enabled. The text would then read "SET  WHERE", which is not valid SQL,
                        // so the statement is skipped. The model still counts toward progress
                        // below.
                        if (lstSQLiteParameter.Count > 1)
                        {
                            // A WHERE that matches no row updates nothing and raises no error, so
                            // an unknown Groupuuid goes unnoticed.
                            ManagerSqlite.ExecuteNonQuery(key, strSql.ToString(), lstSQLiteParameter.ToArray());
                        }

                        // Unlike Insert, the callback fires after every model: a 10000-item list
                        // produces 10000 progress calls plus the final Succeed call.
                        if (UpdateAsyncCallbackEvnet != null)
                        {
                            result.CurrentNumber = result.CurrentNumber + 1;
                            UpdateAsyncCallbackEvnet(new MyAsyncResult(result));
                        }
                        // Contains scans the list, so n models cost up to n squared comparisons. A
                        // Groupuuid that occurs more than once in the input is recorded once.
                        if (!lstPlanUuidId.Contains(model.Groupuuid))
                        {
                            lstPlanUuidId.Add(model.Groupuuid);
                        }
                    }

                    MyLog.DalSqlite.Print.Debug("Commit Update Group");
                    // Committed before the final callback, so Succeed is reported only after the
                    // updates are stored.
                    trans.Commit();
                    MyLog.DalSqlite.Print.Debug("End Update Group");
                    result.State = MyAsyncCallbackModel.StateType.Succeed;
                    result.CurrentNumber = result.Totality;
                    if (UpdateAsyncCallbackEvnet != null)
                    {
                        UpdateAsyncCallbackEvnet(new MyAsyncResult(result));
                    }

                    // After the commit, DOther recounts local-state and tag totals using the
                    // collected Groupuuid values.
                    if (lstPlanUuidId != null && lstPlanUuidId.Count > 0)
                    {
                        DOther.updateLocalStateCount(key, lstPlanUuidId);
                        DOther.updateTagCount(key, lstPlanUuidId);
                    }
                }
                catch (Exception exc)
                {
                    // Any failure rolls back every model's update in this call and reports Failure
                    // with the count reached. The exception is logged, not rethrown.
                    MyLog.DalSqlite.Print.Debug("Rollback Update Group", exc);
                    trans.Rollback();
                    result.State = MyAsyncCallbackModel.StateType.Failure;
                    if (UpdateAsyncCallbackEvnet != null)
                    {
                        UpdateAsyncCallbackEvnet(new MyAsyncResult(result));
                    }

                }
                finally
                {
                    // Only the local reference is cleared; the caller's list is untouched.
                    list = null;
                }
                
            }
        }

        #endregion

        #region Delete 删除

        /// <summary>
         /// 批量删除
         /// </summary>           
        public void Delete(DBKey key,List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Deletes every [Group] row that matches the filters with one statement inside a
            // transaction, then reports Succeed or Failure through the optional callback.
            MyLog.DalSqlite.Print.Debug("Begin Delete Group");            
            // Totality is never set here, so CurrentNumber in the Succeed result carries
            // Totality's default value, not the number of rows deleted.
            DeleteAsyncCallbackEvnetResult result = new DeleteAsyncCallbackEvnetResult() { State = MyAsyncCallbackModel.StateType.Active };

            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);            
            // The transaction is not in a using block. The catch ends it with an explicit Rollback
            // on failure, and Commit ends it on success.
            DbTransaction trans = conn.BeginTransaction();
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> lstSQLiteParameter = new List<SQLiteParameter>();

            try
            {                
                strSql.Append("DELETE FROM [Group] ");
                // The filters are the only limit on this DELETE, so the conditions GetWhere writes
                // decide which rows are removed.
                MyTools.GetWhere(wheres, ref strSql, ref lstSQLiteParameter);
               
                // The number of affected rows is not read, so the callback cannot say how many
                // groups were deleted.
                ManagerSqlite.ExecuteNonQuery(key, strSql.ToString(), lstSQLiteParameter.ToArray());

                MyLog.DalSqlite.Print.Debug("Commit Delete Group");
                trans.Commit();
                MyLog.DalSqlite.Print.Debug("End Delete Group");                

                result.State = MyAsyncCallbackModel.StateType.Succeed;
                result.CurrentNumber = result.Totality;

                if (DeleteAsyncCallbackEvnet != null)
                {
                    DeleteAsyncCallbackEvnet(new MyAsyncResult(result));
                }
            }
            catch (Exception exc)
            {
                // The log entry includes the SQL text built so far, which shows the filter in use.
                // The parameter values are not logged.
                MyLog.DalSqlite.Print.Debug("Rollback Delete Group " + strSql.ToString(), exc);
                trans.Rollback();
                result.State = MyAsyncCallbackModel.StateType.Failure;
                if (DeleteAsyncCallbackEvnet != null)
                {
                    DeleteAsyncCallbackEvnet(new MyAsyncResult(result));
                }
            }    
            finally
            {
                // These assignments only drop local references; the caller's wheres list is
                // untouched.
                strSql = null;
                lstSQLiteParameter = null;
                wheres = null;
            }
        }

        #endregion       

        #region ExecuteScalar 执行sql语句得到第一行第一列

        /// <summary>
        /// 执行sql语句得到第一行第一列
        /// </summary>
        public object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            // Returns the first column of the first row for the given column expression and
            // filters, with the group, sorts and limit appended. Null is returned both
            // on error and, as with ADO.NET ExecuteScalar, when no row matches.
            MyLog.DalSqlite.Print.Debug("Begin ExecuteScalar Group");
            
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> lstSqlParameter = new List<SQLiteParameter>();

            try
            {                
                // column is inserted as given, so it can be an expression such as COUNT(*) or
                // MAX(MaxPrice). With column = "COUNT(*)" and one filter, the result is the number
                // of matching groups.
                strSql.Append("SELECT " + column + " FROM [Group]");
                MyTools.GetWhere(wheres, ref strSql, ref lstSqlParameter);
                strSql.Append(MyTools.GroupToString(group));
                strSql.Append(MyTools.SortToString(sorts));
                strSql.Append(MyTools.LimitToString(limit));
                // The returned object's type follows the column expression. A COUNT comes back
                // from System.Data.SQLite as a long, so callers must convert before treating it as
                // an int.
                return ManagerSqlite.ExecuteScalar(key, strSql.ToString(), lstSqlParameter.ToArray());
            }
            catch (Exception exc)
            {
                MyLog.DalSqlite.Print.Debug("ExecuteScalar Group " + strSql.ToString(), exc);
                return null;
            }
            finally
            {
                // The finally block runs after the return value is computed. It logs the end line
                // on both the success path and the error path.
                strSql = null;
                lstSqlParameter = null;
                wheres = null;
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar Group");
            }
        }

        /// <summary>
        /// Runs caller-supplied SQL without parameters inside a transaction. Errors are logged at
        /// Error level and swallowed, so the caller gets no sign of failure. If the exception comes
        /// before Commit, disposing the uncommitted transaction rolls it back.
        /// </summary>
        public void ExecuteNonQuery(DBKey key, string sqlString)
        {
            MyLog.DalSqlite.Print.Debug("Begin ExecuteNonQuery Group");
            try
            {                
                SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    // Null is passed for the parameters, so sqlString must be complete SQL with
                    // any values written into the text.
                    ManagerSqlite.ExecuteNonQuery(key, sqlString, null);
                    trans.Commit();
                }
            }
            catch (Exception exc)
            {
                MyLog.DalSqlite.Print.Error("ExecuteNonQuery Group " + sqlString ,exc);
            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End ExecuteNonQuery Group");
            }
        }

        #endregion

        #region  数据验证

        /// <summary>
        /// xxUuids  xxUuids集合  数据有这些计划id时同时进行数据验证 
        /// columns xxUuid.column集合 进行哪些数据验证      
        /// </summary>
        public void DataValidation(DBKey key, string[] planuuids, string[] aRepTags, string[] bRepTags, params EValidationcolumn[] columns)
        {
            // A null columns array returns before any work. An empty array falls through, builds
            // no SQL and returns at the length check below.
            if (columns == null)
            {
                return;
            }

            #region strSql

            StringBuilder strSql = new StringBuilder(512);
            List<SQLiteParameter> lstSqlParameter = new List<SQLiteParameter>();

            // In this overload only localState_tag produces statements; any other value adds
            // nothing. Listing localState_tag twice appends the same statements twice, which
            // changes no outcome.
            foreach (EValidationcolumn column in columns)
            {
                switch (column)
                {
                    case EValidationcolumn.localState_tag:                        
                                               
                        // Without planuuids nothing is built. The two branches are independent.
                        // Groups whose RepeatTag is in aRepTags and occurs at most once among the
                        // given plans get Succeed. Groups whose RepeatTag is in bRepTags and
                        // occurs more than once among them get GroupNameRepeat.
                        if (planuuids != null)
                        {
                            if (aRepTags != null && aRepTags.Length > 0)
                            {
                                // Each branch creates its own placeholders for the plan uuids,
                                // even though the values repeat. Inside one statement, the same
                                // placeholder is used twice: once in the outer WHERE and once in
                                // the subquery. For planuuids {a,b} and aRepTags {x}, the names
                                // are @p0,@p1 for the plans and @p2 for the tag.
                                string planParams = AppendParameters(planuuids, lstSqlParameter);
                                string repParams = AppendParameters(aRepTags, lstSqlParameter);
                                // Sets Succeed only on groups whose tag count among the given
                                // plans is at most one. Example: with groups tagged x, x and y in
                                // those plans and aRepTags {x,y}, the y group becomes Succeed and
                                // the two x groups keep their state.
                                strSql.Append("update [group] set localstate=" + (int)MelrorixEnum.ErrorCode.Succeed + " where repeattag in (" + repParams +
                            ") and planuuid in (" + planParams + ") and repeattag in (select repeattag from (select repeattag,count(1) as num from [group] where repeattag in (" + repParams +
                            ")" + " and planuuid in (" + planParams + ") group by repeattag) as t where t.num<=1);");
                            }

                            if (bRepTags != null && bRepTags.Length > 0)
                            {
                                // Numbering continues from the list's count. In the example above,
                                // this branch's plan placeholders start at @p3, so every name
                                // stays unique across the combined batch.
                                string planParams = AppendParameters(planuuids, lstSqlParameter);
                                string repParams = AppendParameters(bRepTags, lstSqlParameter);
                                // A tag occurring more than once among the given plans marks all
                                // its groups as GroupNameRepeat. The count is taken only inside the given
                                // plans, so equal tags in other plans do not count.
                                strSql.Append("update [group] set localstate=" + (int)MelrorixEnum.ErrorCode.GroupNameRepeat + " where repeattag in (" + repParams +
                            ") and planuuid in (" + planParams + ") and repeattag in (select repeattag from (select repeattag,count(1) as num from [group] where repeattag in (" + repParams +
                            ")" + " and planuuid in (" + planParams + ") group by repeattag) as t where t.num>1);");
                            }
                        }

                        break;
                    default: break;
                }
            }
            #endregion

            // Nothing to run, for example when planuuids is null or both tag arrays are empty, so
            // no transaction is opened.
            if(strSql.Length==0)
            {
                return;
            }

            #region update

            // The transaction is not in a using block. It is ended by Commit on success or by the
            // Rollback in the catch.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction trans = conn.BeginTransaction();
            try
            {
                // All statements run as one batch in one transaction, so both the Normal and the
                // GroupNameRepeat updates are applied together or not at all. Errors are logged and rolled
                // back, not rethrown.
                ManagerSqlite.ExecuteNonQuery(key, strSql.ToString(), lstSqlParameter.ToArray());
                trans.Commit();
            }
            catch (Exception exc)
            {
                MyLog.DalSqlite.Print.Error("DataValidation Group " + strSql.ToString(), exc);
                trans.Rollback(); 
            }           

            #endregion
        }

        /// <summary>
        /// 为每个值生成参数占位符并加入参数列表,返回逗号分隔的占位符
        /// </summary>
        private static string AppendParameters(string[] values, List<SQLiteParameter> parameters)
        {
            // Names are "@p" plus the list's current count, so they stay unique across repeated
            // calls on one list. Values {a,b} on an empty list give "@p0,@p1", and a later call
            // with {c} gives "@p2". An empty array adds nothing and returns an empty string.
            List<string> names = new List<string>();
            foreach (string value in values)
            {
                string name = "@p" + parameters.Count;
                parameters.Add(new SQLiteParameter(name, value));
                names.Add(name);
            }
            // The returned text goes inside an IN (...) list, and the same text can be reused in
            // several places of one statement to bind the same values.
            return string.Join(",", names);
        }

        // 某列 分组数
        public Dictionary<string, int> GetCountGroupByColumn(DBKey key, EGroup column, List<SqlWhere> wheres)
        {
            MyLog.DalSqlite.Print.Debug("Begin GetBindingList");

            // Counts the rows for each distinct value of one column after filtering. For GroupName
            // values A, A and B, the result is {A: 2, B: 1}.
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> lstSqlParameter = new List<SQLiteParameter>();

            strSql.Append("SELECT ");
            strSql.Append(column.ToString());
            // COUNT(column) skips NULLs. A group of NULL values therefore gets a count of 0, and
            // its key becomes the empty string, because DBNull.ToString returns "".
            strSql.Append(",COUNT(" + column.ToString() + ") AS Number");
            strSql.Append(" FROM [Group] ");           

            MyTools.GetWhere(wheres, ref strSql, ref lstSqlParameter);

            // GROUP BY follows the WHERE text directly; with no filters it follows the space after
            // [Group].
            strSql.Append("GROUP BY " + column.ToString());

            Dictionary<string, int> result = new Dictionary<string, int>();

            using (SQLiteDataReader rdr = ManagerSqlite.GetSQLiteDataReader(key, strSql.ToString(), lstSqlParameter.ToArray()))
            {
                while (rdr.Read())
                {
                    // Keys are the string forms of the grouped values. Dictionary.Add throws if
                    // two groups give the same string, and no try surrounds it, so such an
                    // exception reaches the caller with the reader disposed.
                    result.Add(rdr[column.ToString()].ToString(), Convert.ToInt32(rdr["Number"]));
                }
            }

            // The order of the keys is not meaningful, since no ORDER BY is appended.
            return result;
        }

        /// <summary>
        /// Builds one SQL batch from the requested validation kinds and runs it in a single
        /// transaction. A null columns array returns before any work.
        /// </summary>
        public void DataValidation(DBKey key, string[] planuuid, params EValidationcolumn[] columns)
        {                       
            if (columns == null)
            {
                return;
            }

            #region strSql

            StringBuilder strSql = new StringBuilder(512);
            List<SQLiteParameter> lstSqlParameter = new List<SQLiteParameter>();

            // Each requested kind appends its statements to the same batch, in the order the
            // columns array lists them.
            foreach (EValidationcolumn column in columns)
            {
                switch (column)
                {
                    // The two statements run in order within one batch. The first sets tag 2 on
                    // rows with tag 0 and any of the five column tags equal to 1. The second sets
                    // tag 0 on rows whose tag is not 1, 3, 6 or 7 and whose five column tags are
                    // all 0. A row changed by the first still has a column tag of 1, so the second
                    // never undoes it. Example: tag 0 with MaxPriceTag 1 becomes 2, and tag 2 with
                    // all column tags 0 becomes 0.
                    case EValidationcolumn.all:
                        strSql.AppendLine("update [group] set tag=2 where  tag=0 and (GroupNameTag=1 or MaxPriceTag=1 or PauseTag=1 or NegativeWordsTag=1 or ExactNegativeWordsTag=1);");
                        strSql.AppendLine("update [group] set tag=0 where  tag!=1 and tag !=6 and  tag !=3 and tag !=7 and GroupNameTag=0 and MaxPriceTag=0 and PauseTag=0 and NegativeWordsTag=0 and ExactNegativeWordsTag=0;");                        
                        break;
                    case EValidationcolumn.localState_tag:
                        // Without planuuid this kind adds nothing; each listed plan is handled
                        // separately.
                        if (planuuid != null)
                        {
                            // For each plan, the duplicate marks are first cleared back to Normal
                            // and then rebuilt. Without the reset, a group that stopped being a
                            // duplicate would keep its GroupNameRepeat mark.
                            foreach (string item in planuuid)
                            {
                                // One parameter per plan, shared by that plan's two statements.
                                // Plans {a,b} give @p0 for a and @p1 for b.
                                string planParam = AppendParameters(new string[] { item }, lstSqlParameter);
                                strSql.AppendLine("update [group] set localstate=" + ((int)MelrorixEnum.ErrorCode.Succeed) + "  where localstate =" + ((int)MelrorixEnum.ErrorCode.GroupNameRepeat)
                                    + " and Planuuid=" + planParam + ";");
                                // The duplicate count here is over the whole table, not only this
                                // plan. A RepeatTag used by groups in different plans still marks
                                // this plan's groups as GroupNameRepeat.
                                strSql.AppendLine("update [group] set localstate=" + ((int)MelrorixEnum.ErrorCode.GroupNameRepeat) + "  where localstate =" + ((int)MelrorixEnum.ErrorCode.Succeed)
                                    + " and Planuuid=" + planParam + " and repeattag in (select repeattag from(select repeattag,count(1) as num from [group]  group by repeattag) as t where t.num>1);");
                            }
                        }
                        break;
                    default: break;
                }
            }
            #endregion

            #region update

            // Failure is handled as in the overload above: logged at Error level, rolled back, and
            // not raised to the caller.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction trans = conn.BeginTransaction();
            try
            {
                ManagerSqlite.ExecuteNonQuery(key, strSql.ToString(), lstSqlParameter.ToArray());
                trans.Commit();
            }
            catch (Exception exc)
            {
                MyLog.DalSqlite.Print.Error("DataValidation KeyWord " + strSql.ToString(), exc);
                trans.Rollback();
            }

            #endregion
        }

        #endregion
               
        #region ExecuteQueryGroup 执行sql语句得到列表

        /// <summary>
        /// Runs caller-supplied SQL and maps every row into a full MGroup. The query must return
        /// every mapped column under its EGroup name. A missing column makes the reader indexer
        /// throw; the catch logs it, and the method returns the rows mapped before the failure,
        /// possibly none.
        /// </summary>
        public List<MGroup> ExecuteQueryGroup(DBKey key, string sql)
        {
            MyLog.DalSqlite.Print.Debug("Begin ExecuteQueryGroup Group");

            List<MGroup> objList = new List<MGroup>();

            try
            {
                // The parameter list is empty, so the SQL text must carry any values itself.
                List<SQLiteParameter> lstSQLiteParameter = new List<SQLiteParameter>();
                using (SQLiteDataReader rdr = ManagerSqlite.GetSQLiteDataReader(key, sql, lstSQLiteParameter.ToArray()))
                {
                    while (rdr.Read())
                    {
                        MGroup model = new MGroup();
                        // Unlike GetList, every property is read without flags, so the query
                        // cannot narrow its columns.
                        model.Groupuuid = rdr[EGroup.Groupuuid.ToString()].ToString();
                        model.Planuuid = MyConvert.ToString(rdr[EGroup.Planuuid.ToString()]);                        
                        model.CpcPlanId = MyConvert.ToLong(rdr[EGroup.CpcPlanId.ToString()]);                        
                        model.GroupID = MyConvert.ToLong(rdr[EGroup.GroupID.ToString()]);
                        model.IsNew = MyConvert.ToShort(rdr[EGroup.IsNew.ToString()]);
                        model.LocalState = (MelrorixEnum.ErrorCode)MyConvert.ToShort(rdr[EGroup.LocalState.ToString()]);
                        model.Tag = (MelrorixEnum.OnlineType)MyConvert.ToShort(rdr[EGroup.Tag.ToString()]);
                        model.RepeatTag = MyConvert.ToInt(rdr[EGroup.RepeatTag.ToString()]);
                        model.GroupNameTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr[EGroup.GroupNameTag.ToString()]);
                        model.MaxPriceTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr[EGroup.MaxPriceTag.ToString()]);
                        model.PauseTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr[EGroup.PauseTag.ToString()]);
                        model.NegativeWordsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr[EGroup.NegativeWordsTag.ToString()]);                        
                        model.ExactNegativeWordsTag = (MelrorixEnum.ColumnState)MyConvert.ToShort(rdr[EGroup.ExactNegativeWordsTag.ToString()]);
                        
                        model.GroupName = MyConvert.ToString(rdr[EGroup.GroupName.ToString()]);                        
                        model.MaxPrice = MyConvert.ToDouble(rdr[EGroup.MaxPrice.ToString()]);
                        // The word-list columns must hold JSON written by Insert or Update for
                        // this deserialization to succeed; an error here ends the loop through the
                        // catch.
                        model.NegativeWords = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr[EGroup.NegativeWords.ToString()]));
                        model.ExactNegativeWords = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr[EGroup.ExactNegativeWords.ToString()]));
                        model.Status = (MelrorixEnum.StatusAll)MyConvert.ToShort(rdr[EGroup.Status.ToString()]);
                        model.Pause = MyConvert.ToBool(rdr[EGroup.Pause.ToString()]);
                        model.CreateTime = MyConvert.ToDateTime(rdr[EGroup.CreateTime.ToString()]);
                        model.UpdateTime = MyConvert.ToDateTime(rdr[EGroup.UpdateTime.ToString()]);
                        model.RCost = MyConvert.ToDouble(rdr[EGroup.RCost.ToString()]);
                        model.RCpc = MyConvert.ToDouble(rdr[EGroup.RCpc.ToString()]);

                        model.RClick = MyConvert.ToLong(rdr[EGroup.RClick.ToString()]);
                        model.RImpression = MyConvert.ToLong(rdr[EGroup.RImpression.ToString()]);                        
                        model.RCtr = MyConvert.ToLong(rdr[EGroup.RCtr.ToString()]);
                        
                        model.GroupNameBackup = MyConvert.ToString(rdr[EGroup.GroupNameBackup.ToString()]);
                        model.TagBackup = (MelrorixEnum.OnlineType)MyConvert.ToShort(rdr[EGroup.TagBackup.ToString()]);
                        model.NegativeWordsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr[EGroup.NegativeWordsBackup.ToString()]));
                        model.ExactNegativeWordsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(rdr[EGroup.ExactNegativeWordsBackup.ToString()]));
                        model.MaxPriceBackup = MyConvert.ToDouble(rdr[EGroup.MaxPriceBackup.ToString()]);
                        model.PauseBackup = MyConvert.ToBool(rdr[EGroup.PauseBackup.ToString()]);

                        objList.Add(model);
                    }
                }
            }
            catch (Exception exc)
            {
                MyLog.DalSqlite.Print.Error("ExecuteQueryGroup Group " + sql, exc);
            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End ExecuteQueryGroup Group");
            }
            // Always returns a list, never null, even after an error.
            return objList;
        }

        /// <summary>
        /// Runs caller SQL that must return a Groupuuid column and collects those values as strings
        /// in row order; duplicates are kept. There is no catch, so errors reach the caller.
        /// </summary>
        public List<string> GetCustomQuery(DBKey key, string sqlstring)
        {
            List<string> objList = new List<string>();
            using (SQLiteDataReader rdr = ManagerSqlite.GetSQLiteDataReader(key, sqlstring, null))
            {
                while (rdr.Read())
                {
                    objList.Add(rdr[EGroup.Groupuuid.ToString()].ToString());
                }
            }
            return objList;
        }

        #region 批量获取不重复列值       
        public HashSet<int> GetDistinctColumnValuesByUuids(DBKey key, List<string> groupUuids, EGroup column)
        {            
            HashSet<int> objList = new HashSet<int>();

            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            using (DbTransaction trans = conn.BeginTransaction())
            {
                try
                {
                    using (SQLiteCommand command = new SQLiteCommand())
                    {

                        StringBuilder lstGroupUuids = new StringBuilder();
                        // One numbered placeholder per uuid, so the values are bound rather than
                        // pasted into the SQL. The TrimEnd below drops the final comma.
                        for (int i = 0; i < groupUuids.Count; i++)
                        {
                            lstGroupUuids.Append("@Groupuuid" + i + ",");
                            command.Parameters.Add(new SQLiteParameter("@Groupuuid" + i, groupUuids[i]));
                        }

                        StringBuilder strSql = new StringBuilder();
                        // column is an EGroup value, so only an enum member name can reach the SQL
                        // text here.
                        strSql.Append(string.Format("select distinct " + column.ToString() + " from [group] where Groupuuid in ({0})", lstGroupUuids.ToString().TrimEnd(',')));

                        command.Connection = conn;
                        command.CommandText = strSql.ToString();
                        command.Prepare();
                        using (SQLiteDataReader rdr = command.ExecuteReader())
                        {
                        trans.Commit();
                        while (rdr.Read())
                        {
                            // Values go through MyConvert.ToInt, so the column should hold
                            // integers. The HashSet also merges any values that convert to the
                            // same int.
                            objList.Add(MyConvert.ToInt(rdr[column.ToString()]));
                        }                        
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any error, including a null groupUuids list, is logged. The set built so far
                    // is then returned, which is empty if reading had not begun.
                    MyLog.DalSqlite.Print.Error(string.Format("GetCustomQuery{0} Group ", column.ToString()), exc);
                }
            }
            return objList;
        }
        #endregion
        
        #endregion

        #endregion  BasicMethod
    }
}
