/*
 * Reads and writes rows of the SQLite Account table for the database chosen by a DBKey, and maps
 * them to and from MAccount models. Queries are built as SQL text from EAccount enum names.
 * Filters, grouping, sorting and limits are appended through MyTools helpers, and values are bound
 * as SQLiteParameter objects. GetTable, GetList and GetBindingList share one SELECT shape and
 * differ in what they return. Insert and Update run one statement per model inside a transaction
 * and report progress through an AsyncCallback, while Delete clears Account and related tables in
 * one transaction. Two methods open an account file by path instead of by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using RENNOTIA.Log;
using RENNOTIA.Common;
using RENNOTIA.Model;
using RENNOTIA.DalInterface;
using RENNOTIA.DalSqlite.Common;
using MyTools = RENNOTIA.DalSqlite.Common.MyTools;
using RENNOTIA.Model.Common;
using static RENNOTIA.Model.MelrorixEnum;

namespace RENNOTIA.DalSqlite
{
   /// <summary>
   /// Every method except the two file-path readers takes a DBKey and passes it to ManagerSqlite or
   /// ManagerConnection, which pick the database. The class holds no fields, so each call builds
   /// its own SQL text and parameter list from scratch and shares nothing with other calls.
   /// </summary>
   public class DAccount:IAccount
    {
       /// <summary>
       /// Returns raw rows for the chosen columns, or all columns when none are given. Column names
       /// come from the enum names, so every EAccount member must match a column in the Account
       /// table.
       /// </summary>
       public DataTable GetTable(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EAccount[] columns)
       {
           // The builder and parameter list are created per call. MyTools.GetWhere receives both
           // by ref so it can extend the SQL text and add the values its conditions need.
           StringBuilder sbSql = new StringBuilder();
           List<SQLiteParameter> param = new List<SQLiteParameter>();
           sbSql.Append("SELECT ");
           // Null and an empty array are treated alike. Both select every column with "*", so a
           // caller that names nothing gets the full row.
           if (columns == null || columns.Length == 0)
           {
               sbSql.Append("*");
           }
           else
           {
               foreach (EAccount column in columns)
               {
                   // Each column name is the enum member's ToString text, so renaming an EAccount
                   // member renames the column in the query. Example: columns AccountID and
                   // Balance build "SELECT AccountID,Balance," before the trailing comma is
                   // removed.
                   sbSql.Append(column.ToString() + ",");
               }
               // Each column is appended with a trailing comma, so exactly one is trimmed. This
               // check only matters when at least one column was named.
               if (sbSql.ToString().EndsWith(","))
               {
                   sbSql.Remove(sbSql.Length - 1, 1);
               }
           }
           // The spaces on both sides keep the table name apart from the column list and from the
           // first clause appended after it.
           sbSql.Append(" FROM [Account] ");
           // Filters may add bound parameters through the shared list, so it has to be passed
           // along with the builder.
           MyTools.GetWhere(wheres, ref sbSql, ref param);
           // The clauses are appended as group, then sort, then limit, because SQLite needs GROUP
           // BY before ORDER BY.
           sbSql.Append(MyTools.GroupToString(group));
           sbSql.Append(MyTools.SortToString(sorts));
           sbSql.Append(MyTools.LimitToString(limit));
           // The finished text and the parameter array go to ManagerSqlite with the key. The
           // returned DataTable holds raw column values, without any of the conversions or JSON
           // parsing that GetList applies.
           return ManagerSqlite.GetTable(key, sbSql.ToString(), param.ToArray());
       }
       /// <summary>
       /// Maps rows into models. A property is filled only when its column was selected; the rest
       /// keep MAccount defaults. With no columns given, every column is read, including
       /// SmallAccount and the four Cost* fields.
       /// </summary>
       public List<MAccount> GetList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EAccount[] columns)
       {
           // The End message is written only after every row has been mapped. If the query or a
           // conversion throws, the exception leaves the method and only Begin appears in the log.
           MyLog.DalSqlite.Print.Debug("Begin GetList");
           // The SQL is built exactly as in GetTable. A change to column selection or clause order
           // has to be repeated here and in GetBindingList so the three queries stay alike.
           StringBuilder sbSql = new StringBuilder();
           List<SQLiteParameter> param = new List<SQLiteParameter>();
           sbSql.Append("SELECT ");
           if (columns == null || columns.Length == 0)
           {
               sbSql.Append("*");
           }
           else
           {
               foreach (EAccount column in columns)
               {
                   sbSql.Append(column.ToString() + ",");
               }
               if (sbSql.ToString().EndsWith(","))
               {
                   sbSql.Remove(sbSql.Length - 1, 1);
               }
           }
           sbSql.Append(" FROM [Account] ");
           MyTools.GetWhere(wheres, ref sbSql, ref param);
           sbSql.Append(MyTools.GroupToString(group));
           sbSql.Append(MyTools.SortToString(sorts));
           sbSql.Append(MyTools.LimitToString(limit));

           // Every flag starts true when no columns are named, matching the "*" select. Otherwise
           // all start false and the switch below turns on only the requested ones.
           bool isEnabled_Accountuuid = (columns == null || columns.Length == 0);
           bool isEnabled_AccountSID = (columns == null || columns.Length == 0);
           bool isEnabled_AccountID = (columns == null || columns.Length == 0);
           bool isEnabled_LocalState = (columns == null || columns.Length == 0);
           bool isEnabled_BudgetTag = (columns == null || columns.Length == 0);
           bool isEnabled_RegionsTag = (columns == null || columns.Length == 0);
           bool isEnabled_ExcludeIpsTag = (columns == null || columns.Length == 0);
           bool isEnabled_Tag = (columns == null || columns.Length == 0);
           bool isEnabled_Type = (columns == null || columns.Length == 0);
           bool isEnabled_AccountName = (columns == null || columns.Length == 0);
           bool isEnabled_Balance = (columns == null || columns.Length == 0);
           bool isEnabled_TotalCost = (columns == null || columns.Length == 0);
           bool isEnabled_TotalPay = (columns == null || columns.Length == 0);
           bool isEnabled_Budget = (columns == null || columns.Length == 0);
           bool isEnabled_Regions = (columns == null || columns.Length == 0);
           bool isEnabled_ExcludeIps = (columns == null || columns.Length == 0);
           bool isEnabled_domains = (columns == null || columns.Length == 0);
           bool isEnabled_CreateTime = (columns == null || columns.Length == 0);
           bool isEnabled_UpdateTime = (columns == null || columns.Length == 0);
           bool isEnabled_DailyPriceModTimes = (columns == null || columns.Length == 0);
           bool isEnabled_TagBackup = (columns == null || columns.Length == 0);
           bool isEnabled_BudgetBackup = (columns == null || columns.Length == 0);
           bool isEnabled_RegionsBackup = (columns == null || columns.Length == 0);
           bool isEnabled_ExcludeIpsBackup = (columns == null || columns.Length == 0);
           bool isEnabled_RCost = (columns == null || columns.Length == 0);
           bool isEnabled_RCpc = (columns == null || columns.Length == 0);
           bool isEnabled_RClick = (columns == null || columns.Length == 0);
           bool isEnabled_RCtr = (columns == null || columns.Length == 0);
           bool isEnabled_RImpression = (columns == null || columns.Length == 0);
           bool isEnabled_RAvgRank = (columns == null || columns.Length == 0);
           bool isEnabled_RKeyCount = (columns == null || columns.Length == 0);
           bool isEnabled_RTs = (columns == null || columns.Length == 0);
           bool isEnabled_Company = (columns == null || columns.Length == 0);
           // The flag list mirrors the reads in the row loop below. Adding a column to the model
           // means adding a flag here, a case in the switch and a guarded read further down, or
           // the value is selected but never copied.
           bool isEnabled_SmallAccount = (columns == null || columns.Length == 0);
           bool isEnabled_CostCurrent = (columns == null || columns.Length == 0);
           bool isEnabled_CostYestoday = (columns == null || columns.Length == 0);
           bool isEnabled_CostBeforeYesterday = (columns == null || columns.Length == 0);
           bool isEnabled_CostUpdateTime = (columns == null || columns.Length == 0);
           // The null-coalesce keeps the loop safe when columns is null, since params arrays can
           // still be passed as null explicitly.
           foreach (EAccount column in columns ?? new EAccount[0])
           {
               // Each requested member only turns its flag on. Naming a column twice has no extra
               // effect on mapping, although the SELECT above still lists it twice.
               switch (column)
               {
                   case EAccount.Accountuuid:
                       isEnabled_Accountuuid = true;
                       break;
                   case EAccount.AccountSID:
                       isEnabled_AccountSID = true;
                       break;
                   case EAccount.AccountID:
                       isEnabled_AccountID = true;
                       break;
                   case EAccount.LocalState:
                       isEnabled_LocalState = true;
                       break;
                   case EAccount.BudgetTag:
                       isEnabled_BudgetTag = true;
                       break;
                   case EAccount.RegionsTag:
                       isEnabled_RegionsTag = true;
                       break;
                   case EAccount.ExcludeIpsTag:
                       isEnabled_ExcludeIpsTag = true;
                       break;
                   case EAccount.Tag:
                       isEnabled_Tag = true;
                       break;
                   case EAccount.Type:
                       isEnabled_Type = true;
                       break;
                   case EAccount.AccountName:
                       isEnabled_AccountName = true;
                       break;
                   case EAccount.Balance:
                       isEnabled_Balance = true;
                       break;
                   case EAccount.TotalCost:
                       isEnabled_TotalCost = true;
                       break;
                   case EAccount.TotalPay:
                       isEnabled_TotalPay = true;
                       break;
                   case EAccount.Budget:
                       isEnabled_Budget = true;
                       break;
                   case EAccount.Regions:
                       isEnabled_Regions = true;
                       break;
                   case EAccount.ExcludeIps:
                       isEnabled_ExcludeIps = true;
                       break;
                   case EAccount.domains:
                       isEnabled_domains = true;
                       break;
                   case EAccount.CreateTime:
                       isEnabled_CreateTime = true;
                       break;
                   case EAccount.UpdateTime:
                       isEnabled_UpdateTime = true;
                       break;
                   case EAccount.DailyPriceModTimes:
                       isEnabled_DailyPriceModTimes = true;
                       break;
                   case EAccount.TagBackup:
                       isEnabled_TagBackup = true;
                       break;
                   case EAccount.BudgetBackup:
                       isEnabled_BudgetBackup = true;
                       break;
                   case EAccount.RegionsBackup:
                       isEnabled_RegionsBackup = true;
                       break;
                   case EAccount.ExcludeIpsBackup:
                       isEnabled_ExcludeIpsBackup = true;
                       break;
                   case EAccount.RCost:
                       isEnabled_RCost = true;
                       break;
                   case EAccount.RCpc:
                       isEnabled_RCpc = true;
                       break;
                   case EAccount.RClick:
                       isEnabled_RClick = true;
                       break;
                   case EAccount.RCtr:
                       isEnabled_RCtr = true;
                       break;
                   case EAccount.RImpression:
                       isEnabled_RImpression = true;
                       break;
                   case EAccount.RAvgRank:
                       isEnabled_RAvgRank = true;
                       break;
                   case EAccount.RKeyCount:
                       isEnabled_RKeyCount = true;
                       break;
                   case EAccount.RTs:
                       isEnabled_RTs = true;
                       break;
                   case EAccount.Company:
                       isEnabled_Company = true;
                       break;
                   case EAccount.SmallAccount:
                       isEnabled_SmallAccount = true;
                       break;
                   case EAccount.CostCurrent:
                       isEnabled_CostCurrent = true;
                       break;
                   case EAccount.CostYestoday:
                       isEnabled_CostYestoday = true;
                       break;
                   case EAccount.CostBeforeYesterday:
                       isEnabled_CostBeforeYesterday = true;
                       break;
                   case EAccount.CostUpdateTime:
                       isEnabled_CostUpdateTime = true;
                       break;
                   // A member without a case still reaches the SELECT text but is never copied
                   // into the model.
                   default:
                       break;
               }
           }
           // An empty result gives an empty list, not null.
           List<MAccount> lst = new List<MAccount>();
           // The reader is disposed by the using block even if mapping a row throws. The same
           // fields as in the flag block above are read by column name, so a flag that is true for
           // a column that was not selected would throw here.
           using (SQLiteDataReader sdr = ManagerSqlite.GetSQLiteDataReader(key, sbSql.ToString(), param.ToArray()))
           {
               // Read returns false once the rows run out, so the loop ends after the last row.
               while (sdr.Read())
               {
                   // A fresh model per row means properties whose flag is off keep whatever the
                   // MAccount constructor sets, and no value carries over from the previous row.
                   MAccount a = new MAccount();
                   if (isEnabled_Accountuuid)
                   {
                       // This column uses the object's own ToString and not MyConvert.
                       a.Accountuuid = sdr[EAccount.Accountuuid.ToString()].ToString();
                   }
                   if (isEnabled_AccountSID)
                   {
                       a.AccountSID = MyConvert.ToString(sdr[EAccount.AccountSID.ToString()]);
                   }
                   if (isEnabled_AccountID)
                   {
                       // AccountID goes through MyConvert.ToLong, the same conversion used for the
                       // R* count columns further down.
                       a.AccountID = MyConvert.ToLong(sdr[EAccount.AccountID.ToString()]);
                   }
                   if (isEnabled_LocalState)
                   {
                       // A cast from short to an enum does not check that the number names a
                       // defined member, so a stored value outside ErrorCode is kept as that raw
                       // number. The same holds for the ColumnState and OnlineType casts below.
                       a.LocalState = (ErrorCode)MyConvert.ToShort(sdr[EAccount.LocalState.ToString()]);
                   }
                   if (isEnabled_BudgetTag)
                   {
                       a.BudgetTag = (ColumnState)MyConvert.ToShort(sdr[EAccount.BudgetTag.ToString()]);
                   }
                   if (isEnabled_RegionsTag)
                   {
                       a.RegionsTag = (ColumnState)MyConvert.ToShort(sdr[EAccount.RegionsTag.ToString()]);
                   }
                   if (isEnabled_ExcludeIpsTag)
                   {
                       a.ExcludeIpsTag = (ColumnState)MyConvert.ToShort(sdr[EAccount.ExcludeIpsTag.ToString()]);
                   }
                   if (isEnabled_Tag)
                   {
                       a.Tag = (OnlineType)MyConvert.ToShort(sdr[EAccount.Tag.ToString()]);
                   }
                   if (isEnabled_Type)
                   {
                       // Type stays a plain short with no enum cast, unlike the tag columns around
                       // it. Insert and Update bind it back without a cast.
                       a.Type = MyConvert.ToShort(sdr[EAccount.Type.ToString()]);
                   }
                   if (isEnabled_AccountName)
                   {
                       a.AccountName = MyConvert.ToString(sdr[EAccount.AccountName.ToString()]);
                   }
                   if (isEnabled_Balance)
                   {
                       a.Balance = MyConvert.ToDouble(sdr[EAccount.Balance.ToString()]);
                   }
                   if (isEnabled_TotalCost)
                   {
                       a.TotalCost = MyConvert.ToDouble(sdr[EAccount.TotalCost.ToString()]);
                   }
                   if (isEnabled_TotalPay)
                   {
                       a.TotalPay = MyConvert.ToDouble(sdr[EAccount.TotalPay.ToString()]);
                   }
                   if (isEnabled_Budget)
                   {
                       a.Budget = MyConvert.ToDouble(sdr[EAccount.Budget.ToString()]);
                   }
                   if (isEnabled_Regions)
                   {
                       // JSON-encoded list columns are parsed back into arrays; their element
                       // types must match what Insert and Update serialized.
                       a.Regions = MyJson.Deserialize<int[]>(MyConvert.ToString(sdr[EAccount.Regions.ToString()]));
                   }
                   if (isEnabled_ExcludeIps)
                   {
                       // Regions is parsed as int[], while ExcludeIps and domains are parsed as
                       // string[]. Each column must be read with the element type it was written
                       // with.
                       a.ExcludeIps = MyJson.Deserialize<string[]>(MyConvert.ToString(sdr[EAccount.ExcludeIps.ToString()]));
                   }
                   if (isEnabled_domains)
                   {
                       a.domains = MyJson.Deserialize<string[]>(MyConvert.ToString(sdr[EAccount.domains.ToString()]));
                   }
                   if (isEnabled_CreateTime)
                   {
                       // CreateTime and UpdateTime use MyConvert.ToDateTime, the same helper used
                       // for CostUpdateTime at the end of the row.
                       a.CreateTime = MyConvert.ToDateTime(sdr[EAccount.CreateTime.ToString()]);
                   }
                   if (isEnabled_UpdateTime)
                   {
                       a.UpdateTime = MyConvert.ToDateTime(sdr[EAccount.UpdateTime.ToString()]);
                   }
                   if (isEnabled_DailyPriceModTimes)
                   {
                       a.DailyPriceModTimes = MyConvert.ToLong(sdr[EAccount.DailyPriceModTimes.ToString()]);
                   }
                   if (isEnabled_TagBackup)
                   {
                       // Each backup column is read with the same conversion as its live column:
                       // TagBackup like Tag, BudgetBackup like Budget, RegionsBackup like Regions
                       // and ExcludeIpsBackup like ExcludeIps. A value can therefore be copied
                       // between a pair without changing type.
                       a.TagBackup = (OnlineType)MyConvert.ToShort(sdr[EAccount.TagBackup.ToString()]);
                   }
                   if (isEnabled_BudgetBackup)
                   {
                       a.BudgetBackup = MyConvert.ToDouble(sdr[EAccount.BudgetBackup.ToString()]);
                   }
                   if (isEnabled_RegionsBackup)
                   {
                       a.RegionsBackup = MyJson.Deserialize<int[]>(MyConvert.ToString(sdr[EAccount.RegionsBackup.ToString()]));
                   }
                   if (isEnabled_ExcludeIpsBackup)
                   {
                       a.ExcludeIpsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(sdr[EAccount.ExcludeIpsBackup.ToString()]));
                   }
                   if (isEnabled_RCost)
                   {
                       // RCost and RCpc are read as double. The six R* columns after them, from
                       // RClick to RTs, are read as long.
                       a.RCost = MyConvert.ToDouble(sdr[EAccount.RCost.ToString()]);
                   }
                   if (isEnabled_RCpc)
                   {
                       a.RCpc = MyConvert.ToDouble(sdr[EAccount.RCpc.ToString()]);
                   }
                   if (isEnabled_RClick)
                   {
                       a.RClick = MyConvert.ToLong(sdr[EAccount.RClick.ToString()]);
                   }
                   if (isEnabled_RCtr)
                   {
                       a.RCtr = MyConvert.ToLong(sdr[EAccount.RCtr.ToString()]);
                   }
                   if (isEnabled_RImpression)
                   {
                       a.RImpression = MyConvert.ToLong(sdr[EAccount.RImpression.ToString()]);
                   }
                   if (isEnabled_RAvgRank)
                   {
                       a.RAvgRank = MyConvert.ToLong(sdr[EAccount.RAvgRank.ToString()]);
                   }
                   if (isEnabled_RKeyCount)
                   {
                       a.RKeyCount = MyConvert.ToLong(sdr[EAccount.RKeyCount.ToString()]);
                   }
                   if (isEnabled_RTs)
                   {
                       a.RTs = MyConvert.ToLong(sdr[EAccount.RTs.ToString()]);
                   }
                   if (isEnabled_Company)
                   {
                       a.Company = MyConvert.ToString(sdr[EAccount.Company.ToString()]);
                   }
                   if (isEnabled_SmallAccount)
                   {
                       // SmallAccount is read as text through MyConvert.ToString, like Company
                       // above.
                       a.SmallAccount = MyConvert.ToString(sdr[EAccount.SmallAccount.ToString()]);
                   }
                   if (isEnabled_CostCurrent)
                   {
                       // The three Cost* amounts are doubles and CostUpdateTime is a DateTime.
                       // Among the write methods in this class, only Update sets these columns.
                       a.CostCurrent = MyConvert.ToDouble(sdr[EAccount.CostCurrent.ToString()]);
                   }
                   if (isEnabled_CostYestoday)
                   {
                       a.CostYestoday = MyConvert.ToDouble(sdr[EAccount.CostYestoday.ToString()]);
                   }
                   if (isEnabled_CostBeforeYesterday)
                   {
                       a.CostBeforeYesterday = MyConvert.ToDouble(sdr[EAccount.CostBeforeYesterday.ToString()]);
                   }
                   if (isEnabled_CostUpdateTime)
                   {
                       a.CostUpdateTime = MyConvert.ToDateTime(sdr[EAccount.CostUpdateTime.ToString()]);
                   }
                   lst.Add(a);
               }
               MyLog.DalSqlite.Print.Debug("End GetList");
               // Returning inside the using block disposes the reader after the list is complete.
               // Callers get a filled list and no reader stays open.
               return lst;
           }
       }
       /// <summary>
       /// Same query and mapping as GetList, but it fills a BindingList for data binding. It has no
       /// flags for SmallAccount or the Cost* columns, so those stay at defaults even when
       /// requested or selected with "*".
       /// </summary>
       public BindingList<MAccount> GetBindingList(DBKey key, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, params EAccount[] columns)
       {
           // Begin and End bracket the method as in GetList, and End is skipped when an exception
           // escapes.
           MyLog.DalSqlite.Print.Debug("Begin GetBindingList");
           // The query text matches GetTable and GetList. Only the target collection and the set
           // of mapped columns differ.
           StringBuilder sbSql = new StringBuilder();
           List<SQLiteParameter> param = new List<SQLiteParameter>();
           sbSql.Append("SELECT ");
           if (columns == null || columns.Length == 0)
           {
               sbSql.Append("*");
           }
           else
           {
               foreach (EAccount column in columns)
               {
                   sbSql.Append(column.ToString() + ",");
               }
               if (sbSql.ToString().EndsWith(","))
               {
                   sbSql.Remove(sbSql.Length - 1, 1);
               }
           }
           sbSql.Append(" FROM [Account] ");
           MyTools.GetWhere(wheres, ref sbSql, ref param);
           sbSql.Append(MyTools.GroupToString(group));
           sbSql.Append(MyTools.SortToString(sorts));
           sbSql.Append(MyTools.LimitToString(limit));

           bool isEnabled_Accountuuid = (columns == null || columns.Length == 0);
           bool isEnabled_AccountSID = (columns == null || columns.Length == 0);
           bool isEnabled_AccountID = (columns == null || columns.Length == 0);
           bool isEnabled_LocalState = (columns == null || columns.Length == 0);
           bool isEnabled_BudgetTag = (columns == null || columns.Length == 0);
           bool isEnabled_RegionsTag = (columns == null || columns.Length == 0);
           bool isEnabled_ExcludeIpsTag = (columns == null || columns.Length == 0);
           bool isEnabled_Tag = (columns == null || columns.Length == 0);
           bool isEnabled_Type = (columns == null || columns.Length == 0);
           bool isEnabled_AccountName = (columns == null || columns.Length == 0);
           bool isEnabled_Balance = (columns == null || columns.Length == 0);
           bool isEnabled_TotalCost = (columns == null || columns.Length == 0);
           bool isEnabled_TotalPay = (columns == null || columns.Length == 0);
           bool isEnabled_Budget = (columns == null || columns.Length == 0);
           bool isEnabled_Regions = (columns == null || columns.Length == 0);
           bool isEnabled_ExcludeIps = (columns == null || columns.Length == 0);
           bool isEnabled_domains = (columns == null || columns.Length == 0);
           bool isEnabled_CreateTime = (columns == null || columns.Length == 0);
           bool isEnabled_UpdateTime = (columns == null || columns.Length == 0);
           bool isEnabled_DailyPriceModTimes = (columns == null || columns.Length == 0);
           bool isEnabled_TagBackup = (columns == null || columns.Length == 0);
           bool isEnabled_BudgetBackup = (columns == null || columns.Length == 0);
           bool isEnabled_RegionsBackup = (columns == null || columns.Length == 0);
           bool isEnabled_ExcludeIpsBackup = (columns == null || columns.Length == 0);
           bool isEnabled_RCost = (columns == null || columns.Length == 0);
           bool isEnabled_RCpc = (columns == null || columns.Length == 0);
           bool isEnabled_RClick = (columns == null || columns.Length == 0);
           bool isEnabled_RCtr = (columns == null || columns.Length == 0);
           bool isEnabled_RImpression = (columns == null || columns.Length == 0);
           bool isEnabled_RAvgRank = (columns == null || columns.Length == 0);
           bool isEnabled_RKeyCount = (columns == null || columns.Length == 0);
           bool isEnabled_RTs = (columns == null || columns.Length == 0);
           // The flag list stops at Company, which matches the last read in the row loop below.
           bool isEnabled_Company = (columns == null || columns.Length == 0);
           // Requesting SmallAccount or a Cost* column adds it to the SELECT but falls to default
           // here, so it is fetched and then ignored.
           foreach (EAccount column in columns ?? new EAccount[0])
           {
               switch (column)
               {
                   case EAccount.Accountuuid:
                       isEnabled_Accountuuid = true;
                       break;
                   case EAccount.AccountSID:
                       isEnabled_AccountSID = true;
                       break;
                   case EAccount.AccountID:
                       isEnabled_AccountID = true;
                       break;
                   case EAccount.LocalState:
                       isEnabled_LocalState = true;
                       break;
                   case EAccount.BudgetTag:
                       isEnabled_BudgetTag = true;
                       break;
                   case EAccount.RegionsTag:
                       isEnabled_RegionsTag = true;
                       break;
                   case EAccount.ExcludeIpsTag:
                       isEnabled_ExcludeIpsTag = true;
                       break;
                   case EAccount.Tag:
                       isEnabled_Tag = true;
                       break;
                   case EAccount.Type:
                       isEnabled_Type = true;
                       break;
                   case EAccount.AccountName:
                       isEnabled_AccountName = true;
                       break;
                   case EAccount.Balance:
                       isEnabled_Balance = true;
                       break;
                   case EAccount.TotalCost:
                       isEnabled_TotalCost = true;
                       break;
                   case EAccount.TotalPay:
                       isEnabled_TotalPay = true;
                       break;
                   case EAccount.Budget:
                       isEnabled_Budget = true;
                       break;
                   case EAccount.Regions:
                       isEnabled_Regions = true;
                       break;
                   case EAccount.ExcludeIps:
                       isEnabled_ExcludeIps = true;
                       break;
                   case EAccount.domains:
                       isEnabled_domains = true;
                       break;
                   case EAccount.CreateTime:
                       isEnabled_CreateTime = true;
                       break;
                   case EAccount.UpdateTime:
                       isEnabled_UpdateTime = true;
                       break;
                   case EAccount.DailyPriceModTimes:
                       isEnabled_DailyPriceModTimes = true;
                       break;
                   case EAccount.TagBackup:
                       isEnabled_TagBackup = true;
                       break;
                   case EAccount.BudgetBackup:
                       isEnabled_BudgetBackup = true;
                       break;
                   case EAccount.RegionsBackup:
                       isEnabled_RegionsBackup = true;
                       break;
                   case EAccount.ExcludeIpsBackup:
                       isEnabled_ExcludeIpsBackup = true;
                       break;
                   case EAccount.RCost:
                       isEnabled_RCost = true;
                       break;
                   case EAccount.RCpc:
                       isEnabled_RCpc = true;
                       break;
                   case EAccount.RClick:
                       isEnabled_RClick = true;
                       break;
                   case EAccount.RCtr:
                       isEnabled_RCtr = true;
                       break;
                   case EAccount.RImpression:
                       isEnabled_RImpression = true;
                       break;
                   case EAccount.RAvgRank:
                       isEnabled_RAvgRank = true;
                       break;
                   case EAccount.RKeyCount:
                       isEnabled_RKeyCount = true;
                       break;
                   case EAccount.RTs:
                       isEnabled_RTs = true;
                       break;
                   case EAccount.Company:
                       isEnabled_Company = true;
                       break;
                   // Any member with no case here, including SmallAccount and the Cost* columns,
                   // leaves every flag as it was.
                   default:
                       break;
               }
           }
           // BindingList raises ListChanged on each Add, but this list is new and has no handlers
           // yet, so filling it notifies nothing.
           BindingList<MAccount> list = new BindingList<MAccount>();
           using (SQLiteDataReader sdr = ManagerSqlite.GetSQLiteDataReader(key, sbSql.ToString(), param.ToArray()))
           {
               while (sdr.Read())
               {
                   // As in GetList, each row gets a fresh model, so unmapped properties keep their
                   // constructor defaults.
                   MAccount a = new MAccount();
                   if (isEnabled_Accountuuid)
                   {
                       // Accountuuid is read with the object's own ToString. A NULL column, which
                       // the reader returns as DBNull, therefore becomes an empty string rather
                       // than null.
                       a.Accountuuid = sdr[EAccount.Accountuuid.ToString()].ToString();
                   }
                   if (isEnabled_AccountSID)
                   {
                       a.AccountSID = MyConvert.ToString(sdr[EAccount.AccountSID.ToString()]);
                   }
                   if (isEnabled_AccountID)
                   {
                       a.AccountID = MyConvert.ToLong(sdr[EAccount.AccountID.ToString()]);
                   }
                   if (isEnabled_LocalState)
                   {
                       a.LocalState = (ErrorCode)MyConvert.ToShort(sdr[EAccount.LocalState.ToString()]);
                   }
                   if (isEnabled_BudgetTag)
                   {
                       a.BudgetTag = (ColumnState)MyConvert.ToShort(sdr[EAccount.BudgetTag.ToString()]);
                   }
                   if (isEnabled_RegionsTag)
                   {
                       a.RegionsTag = (ColumnState)MyConvert.ToShort(sdr[EAccount.RegionsTag.ToString()]);
                   }
                   if (isEnabled_ExcludeIpsTag)
                   {
                       a.ExcludeIpsTag = (ColumnState)MyConvert.ToShort(sdr[EAccount.ExcludeIpsTag.ToString()]);
                   }
                   if (isEnabled_Tag)
                   {
                       a.Tag = (OnlineType)MyConvert.ToShort(sdr[EAccount.Tag.ToString()]);
                   }
                   if (isEnabled_Type)
                   {
                       a.Type = MyConvert.ToShort(sdr[EAccount.Type.ToString()]);
                   }
                   if (isEnabled_AccountName)
                   {
                       a.AccountName = MyConvert.ToString(sdr[EAccount.AccountName.ToString()]);
                   }
                   if (isEnabled_Balance)
                   {
                       a.Balance = MyConvert.ToDouble(sdr[EAccount.Balance.ToString()]);
                   }
                   if (isEnabled_TotalCost)
                   {
                       a.TotalCost = MyConvert.ToDouble(sdr[EAccount.TotalCost.ToString()]);
                   }
                   if (isEnabled_TotalPay)
                   {
                       a.TotalPay = MyConvert.ToDouble(sdr[EAccount.TotalPay.ToString()]);
                   }
                   if (isEnabled_Budget)
                   {
                       a.Budget = MyConvert.ToDouble(sdr[EAccount.Budget.ToString()]);
                   }
                   if (isEnabled_Regions)
                   {
                       // Array columns are parsed with the same element types as in GetList: int[]
                       // for Regions and RegionsBackup, and string[] for the IP and domain lists.
                       a.Regions = MyJson.Deserialize<int[]>(MyConvert.ToString(sdr[EAccount.Regions.ToString()]));
                   }
                   if (isEnabled_ExcludeIps)
                   {
                       a.ExcludeIps = MyJson.Deserialize<string[]>(MyConvert.ToString(sdr[EAccount.ExcludeIps.ToString()]));
                   }
                   if (isEnabled_domains)
                   {
                       a.domains = MyJson.Deserialize<string[]>(MyConvert.ToString(sdr[EAccount.domains.ToString()]));
                   }
                   if (isEnabled_CreateTime)
                   {
                       a.CreateTime = MyConvert.ToDateTime(sdr[EAccount.CreateTime.ToString()]);
                   }
                   if (isEnabled_UpdateTime)
                   {
                       a.UpdateTime = MyConvert.ToDateTime(sdr[EAccount.UpdateTime.ToString()]);
                   }
                   if (isEnabled_DailyPriceModTimes)
                   {
                       a.DailyPriceModTimes = MyConvert.ToLong(sdr[EAccount.DailyPriceModTimes.ToString()]);
                   }
                   if (isEnabled_TagBackup)
                   {
                       a.TagBackup = (OnlineType)MyConvert.ToShort(sdr[EAccount.TagBackup.ToString()]);
                   }
                   if (isEnabled_BudgetBackup)
                   {
                       a.BudgetBackup = MyConvert.ToDouble(sdr[EAccount.BudgetBackup.ToString()]);
                   }
                   if (isEnabled_RegionsBackup)
                   {
                       a.RegionsBackup = MyJson.Deserialize<int[]>(MyConvert.ToString(sdr[EAccount.RegionsBackup.ToString()]));
                   }
                   if (isEnabled_ExcludeIpsBackup)
                   {
                       a.ExcludeIpsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(sdr[EAccount.ExcludeIpsBackup.ToString()]));
                   }
                   if (isEnabled_RCost)
                   {
                       a.RCost = MyConvert.ToDouble(sdr[EAccount.RCost.ToString()]);
                   }
                   if (isEnabled_RCpc)
                   {
                       a.RCpc = MyConvert.ToDouble(sdr[EAccount.RCpc.ToString()]);
                   }
                   if (isEnabled_RClick)
                   {
                       a.RClick = MyConvert.ToLong(sdr[EAccount.RClick.ToString()]);
                   }
                   if (isEnabled_RCtr)
                   {
                       a.RCtr = MyConvert.ToLong(sdr[EAccount.RCtr.ToString()]);
                   }
                   if (isEnabled_RImpression)
                   {
                       a.RImpression = MyConvert.ToLong(sdr[EAccount.RImpression.ToString()]);
                   }
                   if (isEnabled_RAvgRank)
                   {
                       a.RAvgRank = MyConvert.ToLong(sdr[EAccount.RAvgRank.ToString()]);
                   }
                   if (isEnabled_RKeyCount)
                   {
                       a.RKeyCount = MyConvert.ToLong(sdr[EAccount.RKeyCount.ToString()]);
                   }
                   if (isEnabled_RTs)
                   {
                       a.RTs = MyConvert.ToLong(sdr[EAccount.RTs.ToString()]);
                   }
                   if (isEnabled_Company)
                   {
                       a.Company = MyConvert.ToString(sdr[EAccount.Company.ToString()]);
                   }
                   list.Add(a);
               }
               MyLog.DalSqlite.Print.Debug("End GetBindingList");
               // Returning inside the using block disposes the reader once all rows are in the
               // list.
               return list;
           }
       }
       /// <summary>
       /// Inserts every model as a full row, one statement per item, inside one transaction. The
       /// callback reports a running count per row, then Succeed, or Failure once on failure, after
       /// which all rows are rolled back. Exceptions are caught, so callers learn of failure only
       /// through the callback. A null or empty list returns without calling it.
       /// </summary>
       public void Insert(DBKey key, List<MAccount> list, AsyncCallback InsertAsyncCallbackEvent)
       {
           // A null or empty list returns before any log entry, connection or transaction is
           // created.
           if (list == null || list.Count < 1)
           {
               return;
           }
           MyLog.DalSqlite.Print.Debug("Begin Inser Account");
           // One result object is reused for every callback of this call. Only its State and
           // CurrentNumber change as rows are written.
           InsertAsyncCallbackEventResult result = new InsertAsyncCallbackEventResult();
           result.State = MyAsyncCallbackModel.StateType.Active;
           // Totality is fixed at the list size before any row runs. Example: a list of 3 gives
           // Totality 3, and the progress reports 1, 2 and 3 are measured against it.
           result.Totality = list.Count;
           SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
           // The connection and transaction are obtained outside the try. A failure here escapes
           // the method instead of producing a Failure report, and no callback fires. Each
           // statement below runs through ManagerSqlite with the same key.
           DbTransaction trans = conn.BeginTransaction();
           try
           {
               // Rows are written in list order, and each one gets its own statement and parameter
               // set.
               foreach (MAccount i in list)
               {
                   // A new builder and parameter list per row keep one model's values from being
                   // bound to the next statement.
                   StringBuilder sbSql = new StringBuilder();
                   List<SQLiteParameter> param = new List<SQLiteParameter>();
                   // The column list and the VALUES list must stay in the same order and count.
                   // SmallAccount and the four Cost* columns are not inserted, so new rows take
                   // the table defaults for them.
                   sbSql.Append("INSERT INTO [Account] (");
                   // The column list names 33 columns, and the VALUES list below must name the
                   // same 33 placeholders, with one parameter bound for each.
                   sbSql.Append(EAccount.Accountuuid.ToString() + ",");
                   sbSql.Append(EAccount.AccountSID.ToString() + ",");
                   sbSql.Append(EAccount.AccountID.ToString() + ",");
                   sbSql.Append(EAccount.LocalState.ToString() + ",");
                   sbSql.Append(EAccount.BudgetTag.ToString() + ",");
                   sbSql.Append(EAccount.RegionsTag.ToString() + ",");
                   sbSql.Append(EAccount.ExcludeIpsTag.ToString() + ",");
                   sbSql.Append(EAccount.Tag.ToString() + ",");
                   sbSql.Append(EAccount.Type.ToString() + ",");
                   sbSql.Append(EAccount.AccountName.ToString() + ",");
                   sbSql.Append(EAccount.Balance.ToString() + ",");
                   sbSql.Append(EAccount.TotalCost.ToString() + ",");
                   sbSql.Append(EAccount.TotalPay.ToString() + ",");
                   sbSql.Append(EAccount.Budget.ToString() + ",");
                   sbSql.Append(EAccount.Regions.ToString() + ",");
                   sbSql.Append(EAccount.ExcludeIps.ToString() + ",");
                   sbSql.Append(EAccount.domains.ToString() + ",");
                   sbSql.Append(EAccount.CreateTime.ToString() + ",");
                   sbSql.Append(EAccount.UpdateTime.ToString() + ",");
                   sbSql.Append(EAccount.DailyPriceModTimes.ToString() + ",");
                   sbSql.Append(EAccount.TagBackup.ToString() + ",");
                   sbSql.Append(EAccount.BudgetBackup.ToString() + ",");
                   sbSql.Append(EAccount.RegionsBackup.ToString() + ",");
                   sbSql.Append(EAccount.ExcludeIpsBackup.ToString() + ",");
                   sbSql.Append(EAccount.RCost.ToString() + ",");
                   sbSql.Append(EAccount.RCpc.ToString() + ",");
                   sbSql.Append(EAccount.RClick.ToString() + ",");
                   sbSql.Append(EAccount.RCtr.ToString() + ",");
                   sbSql.Append(EAccount.RAvgRank.ToString() + ",");
                   sbSql.Append(EAccount.RKeyCount.ToString() + ",");
                   sbSql.Append(EAccount.RTs.ToString() + ",");
                   sbSql.Append(EAccount.Company.ToString() + ",");
                   // RImpression is deliberately listed last in both the column list and the
                   // placeholder list; move both or neither.
                   sbSql.Append(EAccount.RImpression.ToString());
                   sbSql.Append(") VALUES (");
                   // Each placeholder is "@" plus the enum name. The parameters added below must
                   // use the same enum members, or the statement has a placeholder with no value.
                   sbSql.Append("@" + EAccount.Accountuuid.ToString() + ",");
                   sbSql.Append("@" + EAccount.AccountSID.ToString() + ",");
                   sbSql.Append("@" + EAccount.AccountID.ToString() + ",");
                   sbSql.Append("@" + EAccount.LocalState.ToString() + ",");
                   sbSql.Append("@" + EAccount.BudgetTag.ToString() + ",");
                   sbSql.Append("@" + EAccount.RegionsTag.ToString() + ",");
                   sbSql.Append("@" + EAccount.ExcludeIpsTag.ToString() + ",");
                   sbSql.Append("@" + EAccount.Tag.ToString() + ",");
                   sbSql.Append("@" + EAccount.Type.ToString() + ",");
                   sbSql.Append("@" + EAccount.AccountName.ToString() + ",");
                   sbSql.Append("@" + EAccount.Balance.ToString() + ",");
                   sbSql.Append("@" + EAccount.TotalCost.ToString() + ",");
                   sbSql.Append("@" + EAccount.TotalPay.ToString() + ",");
                   sbSql.Append("@" + EAccount.Budget.ToString() + ",");
                   sbSql.Append("@" + EAccount.Regions.ToString() + ",");
                   sbSql.Append("@" + EAccount.ExcludeIps.ToString() + ",");
                   sbSql.Append("@" + EAccount.domains.ToString() + ",");
                   sbSql.Append("@" + EAccount.CreateTime.ToString() + ",");
                   sbSql.Append("@" + EAccount.UpdateTime.ToString() + ",");
                   sbSql.Append("@" + EAccount.DailyPriceModTimes.ToString() + ",");
                   sbSql.Append("@" + EAccount.TagBackup.ToString() + ",");
                   sbSql.Append("@" + EAccount.BudgetBackup.ToString() + ",");
                   sbSql.Append("@" + EAccount.RegionsBackup.ToString() + ",");
                   sbSql.Append("@" + EAccount.ExcludeIpsBackup.ToString() + ",");
                   sbSql.Append("@" + EAccount.RCost.ToString() + ",");
                   sbSql.Append("@" + EAccount.RCpc.ToString() + ",");
                   sbSql.Append("@" + EAccount.RClick.ToString() + ",");
                   sbSql.Append("@" + EAccount.RCtr.ToString() + ",");
                   sbSql.Append("@" + EAccount.RAvgRank.ToString() + ",");
                   sbSql.Append("@" + EAccount.RKeyCount.ToString() + ",");
                   sbSql.Append("@" + EAccount.RTs.ToString() + ",");
                   sbSql.Append("@" + EAccount.Company.ToString() + ",");
                   sbSql.Append("@" + EAccount.RImpression.ToString());
                   sbSql.Append(")");
                   // Parameter names carry no "@" prefix, while the SQL text does; matching relies
                   // on the provider resolving the bare name to "@name".
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.Accountuuid.ToString(), Value = i.Accountuuid });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.AccountSID.ToString(), Value = i.AccountSID });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.AccountID.ToString(), Value = i.AccountID });
                   // Enums are stored as their integer values. The readers cast them back from
                   // short, so stored values must fit in a short.
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.LocalState.ToString(), Value = (int)i.LocalState });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.BudgetTag.ToString(), Value = (int)i.BudgetTag });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.RegionsTag.ToString(), Value = (int)i.RegionsTag });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.ExcludeIpsTag.ToString(), Value = (int)i.ExcludeIpsTag });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.Tag.ToString(), Value = (int)i.Tag });
                   // Type is bound as the model's own value with no cast, which matches the plain
                   // short that GetList reads back.
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.Type.ToString(), Value = i.Type });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.AccountName.ToString(), Value = i.AccountName });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.Balance.ToString(), Value = i.Balance });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.TotalCost.ToString(), Value = i.TotalCost });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.TotalPay.ToString(), Value = i.TotalPay });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.Budget.ToString(), Value = i.Budget });
                   // Array columns are stored as JSON text. The readers deserialize Regions as
                   // int[] and the IP and domain lists as string[], so the element types must
                   // match.
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.Regions.ToString(), Value = MyJson.SerializeObject(i.Regions) });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.ExcludeIps.ToString(), Value = MyJson.SerializeObject(i.ExcludeIps) });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.domains.ToString(), Value = MyJson.SerializeObject(i.domains) });
                   // The DateTime values go to the provider unchanged, and the readers convert
                   // them back with MyConvert.ToDateTime.
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.CreateTime.ToString(), Value = i.CreateTime });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.UpdateTime.ToString(), Value = i.UpdateTime });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.DailyPriceModTimes.ToString(), Value = i.DailyPriceModTimes });
                   // TagBackup is stored as an int like Tag, so a tag and its backup hold
                   // comparable numbers.
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.TagBackup.ToString(), Value = (int)i.TagBackup });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.BudgetBackup.ToString(), Value = i.BudgetBackup });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.RegionsBackup.ToString(), Value = MyJson.SerializeObject(i.RegionsBackup) });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.ExcludeIpsBackup.ToString(), Value = MyJson.SerializeObject(i.ExcludeIpsBackup) });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.RCost.ToString(), Value = i.RCost });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.RCpc.ToString(), Value = i.RCpc });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.RClick.ToString(), Value = i.RClick });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.RCtr.ToString(), Value = i.RCtr });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.RAvgRank.ToString(), Value = i.RAvgRank });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.RKeyCount.ToString(), Value = i.RKeyCount });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.RTs.ToString(), Value = i.RTs });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.Company.ToString(), Value = i.Company });
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.RImpression.ToString(), Value = i.RImpression });

                   // Each row runs as its own statement. An exception from any of them skips the
                   // remaining rows, the commit and the Succeed report, and goes to the catch.
                   ManagerSqlite.ExecuteNonQuery(key, sbSql.ToString(), param.ToArray());

                   // CurrentNumber only advances when a callback is supplied; without one it stays
                   // 0 until the final assignment below.
                   if (InsertAsyncCallbackEvent != null)
                   {
                       result.CurrentNumber = result.CurrentNumber + 1;
                       // Example: with 3 models and a callback, reports arrive with CurrentNumber
                       // 1, 2 and 3 while State is still Active, followed by one more with
                       // Succeed. An exception thrown by the callback inside this loop also
                       // reaches the catch and rolls the batch back.
                       InsertAsyncCallbackEvent(new MyAsyncResult(result));
                   }
               }
               MyLog.DalSqlite.Print.Debug("Commit Insert Account");
               // Rows become permanent only here, after every statement has run. Until this point
               // a failure can still undo all of them.
               trans.Commit();
               MyLog.DalSqlite.Print.Debug("End Insert Account");
               result.State = MyAsyncCallbackModel.StateType.Succeed;
               // The total is forced onto the count so the Succeed report reads complete even when
               // no per-row callback ran.
               result.CurrentNumber = result.Totality;
               if (InsertAsyncCallbackEvent != null)
               {
                   InsertAsyncCallbackEvent(new MyAsyncResult(result));
               }
           }
           catch (Exception ex)
           {
               MyLog.DalSqlite.Print.Debug("Rollback Insert Account", ex);
               // Rolling back undoes every row this call executed, including rows already reported
               // as progress. Example: if the third of five rows fails, the callback has seen 1
               // and 2, and then gets Failure with CurrentNumber still 2.
               trans.Rollback();
               result.State = MyAsyncCallbackModel.StateType.Failure;
               if (InsertAsyncCallbackEvent != null)
               {
                   // Failure is the last report of the call. The exception itself is only logged,
                   // so the return gives no other sign of the error.
                   InsertAsyncCallbackEvent(new MyAsyncResult(result));
               }
           }
           finally
           {
               // Nulling the parameter only clears the local copy; the caller's list is untouched.
               list = null;
           }
       }
       /// <summary>
       /// Writes only the columns whose IsEnabled flag is set on each model, one UPDATE per item,
       /// all inside one transaction. The callback fires once per row with a running count, then
       /// once with Succeed and CurrentNumber equal to Totality. On any exception it fires once with
       /// Failure instead, and the method itself does not throw. An empty or null list returns before
       /// any callback.
       /// </summary>
       public void Update(DBKey key, List<MAccount> list, AsyncCallback UpdateAsyncCallbackEvnet)
       {
           // As in Insert, a null or empty list returns without logging, opening a transaction or
           // calling back.
           if (list == null || list.Count < 1)
           {
               return;
           }
           MyLog.DalSqlite.Print.Debug("Begin Update Account");
           UpdateAsyncCallbackEvnetResult result = new UpdateAsyncCallbackEvnetResult();
           result.State = MyAsyncCallbackModel.StateType.Active;
           // Totality counts models, not columns, so a model with many enabled flags still counts
           // as one.
           result.Totality = list.Count;
           SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
           // The connection and transaction are taken outside the try, as in Insert. A failure to
           // obtain them escapes the method and no Failure report is sent.
           DbTransaction trans = conn.BeginTransaction();
           try
           {
               foreach (MAccount i in list)
               {
                   StringBuilder sbSql = new StringBuilder();
                   List<SQLiteParameter> param = new List<SQLiteParameter>();
                   // SET is followed only by columns whose IsEnabled flag is on, in the fixed
                   // order of the checks below.
                   sbSql.Append("UPDATE [Account] SET ");
                   // Bound first so the WHERE clause always has its value, whatever columns
                   // follow.
                   param.Add(new SQLiteParameter() { ParameterName = EAccount.Accountuuid.ToString(), Value = i.Accountuuid });

                   // Accountuuid has no IsEnabled check and never appears after SET, so this
                   // method cannot change a row's key. The key only identifies which row to write.
                   if (i.IsEnabled_AccountSID)
                   {
                       sbSql.Append(EAccount.AccountSID.ToString() + "=@" + EAccount.AccountSID.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.AccountSID.ToString(), Value = i.AccountSID });
                   }
                   if (i.IsEnabled_AccountID)
                   {
                       sbSql.Append(EAccount.AccountID.ToString() + "=@" + EAccount.AccountID.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.AccountID.ToString(), Value = i.AccountID });
                   }
                   if (i.IsEnabled_LocalState)
                   {
                       sbSql.Append(EAccount.LocalState.ToString() + "=@" + EAccount.LocalState.ToString() + ",");
                       // Enum columns are bound as int, as in Insert, so the readers' short casts
                       // get back the same numbers.
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.LocalState.ToString(), Value = (int)i.LocalState });
                   }
                   if (i.IsEnabled_BudgetTag)
                   {
                       sbSql.Append(EAccount.BudgetTag.ToString() + "=@" + EAccount.BudgetTag.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.BudgetTag.ToString(), Value = (int)i.BudgetTag });
                   }
                   if (i.IsEnabled_RegionsTag)
                   {
                       sbSql.Append(EAccount.RegionsTag.ToString() + "=@" + EAccount.RegionsTag.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.RegionsTag.ToString(), Value = (int)i.RegionsTag });
                   }
                   if (i.IsEnabled_ExcludeIpsTag)
                   {
                       sbSql.Append(EAccount.ExcludeIpsTag.ToString() + "=@" + EAccount.ExcludeIpsTag.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.ExcludeIpsTag.ToString(), Value = (int)i.ExcludeIpsTag });
                   }
                   if (i.IsEnabled_Tag)
                   {
                       sbSql.Append(EAccount.Tag.ToString() + "=@" + EAccount.Tag.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.Tag.ToString(), Value = (int)i.Tag });
                   }
                   if (i.IsEnabled_Type)
                   {
                       sbSql.Append(EAccount.Type.ToString() + "=@" + EAccount.Type.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.Type.ToString(), Value = i.Type });
                   }
                   if (i.IsEnabled_AccountName)
                   {
                       sbSql.Append(EAccount.AccountName.ToString() + "=@" + EAccount.AccountName.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.AccountName.ToString(), Value = i.AccountName });
                   }
                   if (i.IsEnabled_Balance)
                   {
                       sbSql.Append(EAccount.Balance.ToString() + "=@" + EAccount.Balance.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.Balance.ToString(), Value = i.Balance });
                   }
                   if (i.IsEnabled_TotalCost)
                   {
                       sbSql.Append(EAccount.TotalCost.ToString() + "=@" + EAccount.TotalCost.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.TotalCost.ToString(), Value = i.TotalCost });
                   }
                   if (i.IsEnabled_TotalPay)
                   {
                       sbSql.Append(EAccount.TotalPay.ToString() + "=@" + EAccount.TotalPay.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.TotalPay.ToString(), Value = i.TotalPay });
                   }
                   if (i.IsEnabled_Budget)
                   {
                       sbSql.Append(EAccount.Budget.ToString() + "=@" + EAccount.Budget.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.Budget.ToString(), Value = i.Budget });
                   }
                   if (i.IsEnabled_Regions)
                   {
                       sbSql.Append(EAccount.Regions.ToString() + "=@" + EAccount.Regions.ToString() + ",");
                       // Array columns are serialized to JSON exactly as in Insert. A value
                       // written by either method is read back the same way.
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.Regions.ToString(), Value = MyJson.SerializeObject(i.Regions) });
                   }
                   if (i.IsEnabled_ExcludeIps)
                   {
                       sbSql.Append(EAccount.ExcludeIps.ToString() + "=@" + EAccount.ExcludeIps.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.ExcludeIps.ToString(), Value = MyJson.SerializeObject(i.ExcludeIps) });
                   }
                   if (i.IsEnabled_domains)
                   {
                       sbSql.Append(EAccount.domains.ToString() + "=@" + EAccount.domains.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.domains.ToString(), Value = MyJson.SerializeObject(i.domains) });
                   }
                   if (i.IsEnabled_CreateTime)
                   {
                       sbSql.Append(EAccount.CreateTime.ToString() + "=@" + EAccount.CreateTime.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.CreateTime.ToString(), Value = i.CreateTime });
                   }
                   if (i.IsEnabled_UpdateTime)
                   {
                       sbSql.Append(EAccount.UpdateTime.ToString() + "=@" + EAccount.UpdateTime.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.UpdateTime.ToString(), Value = i.UpdateTime });
                   }
                   if (i.IsEnabled_DailyPriceModTimes)
                   {
                       sbSql.Append(EAccount.DailyPriceModTimes.ToString() + "=@" + EAccount.DailyPriceModTimes.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.DailyPriceModTimes.ToString(), Value = i.DailyPriceModTimes });
                   }
                   if (i.IsEnabled_TagBackup)
                   {
                       sbSql.Append(EAccount.TagBackup.ToString() + "=@" + EAccount.TagBackup.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.TagBackup.ToString(), Value = (int)i.TagBackup });
                   }
                   if (i.IsEnabled_BudgetBackup)
                   {
                       sbSql.Append(EAccount.BudgetBackup.ToString() + "=@" + EAccount.BudgetBackup.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.BudgetBackup.ToString(), Value = i.BudgetBackup });
                   }
                   if (i.IsEnabled_RegionsBackup)
                   {
                       sbSql.Append(EAccount.RegionsBackup.ToString() + "=@" + EAccount.RegionsBackup.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.RegionsBackup.ToString(), Value = MyJson.SerializeObject(i.RegionsBackup) });
                   }
                   if (i.IsEnabled_ExcludeIpsBackup)
                   {
                       sbSql.Append(EAccount.ExcludeIpsBackup.ToString() + "=@" + EAccount.ExcludeIpsBackup.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.ExcludeIpsBackup.ToString(), Value = MyJson.SerializeObject(i.ExcludeIpsBackup) });
                   }
                   if (i.IsEnabled_RCost)
                   {
                       sbSql.Append(EAccount.RCost.ToString() + "=@" + EAccount.RCost.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.RCost.ToString(), Value = i.RCost });
                   }
                   if (i.IsEnabled_RCpc)
                   {
                       sbSql.Append(EAccount.RCpc.ToString() + "=@" + EAccount.RCpc.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.RCpc.ToString(), Value = i.RCpc });
                   }
                   if (i.IsEnabled_RClick)
                   {
                       sbSql.Append(EAccount.RClick.ToString() + "=@" + EAccount.RClick.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.RClick.ToString(), Value = i.RClick });
                   }
                   if (i.IsEnabled_RCtr)
                   {
                       sbSql.Append(EAccount.RCtr.ToString() + "=@" + EAccount.RCtr.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.RCtr.ToString(), Value = i.RCtr });
                   }
                   // In the UPDATE, RImpression sits between RCtr and RAvgRank, while the INSERT
                   // puts it last. Column order has no effect here because every value is bound by
                   // name.
                   if (i.IsEnabled_RImpression)
                   {
                       sbSql.Append(EAccount.RImpression.ToString() + "=@" + EAccount.RImpression.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.RImpression.ToString(), Value = i.RImpression });
                   }
                   if (i.IsEnabled_RAvgRank)
                   {
                       sbSql.Append(EAccount.RAvgRank.ToString() + "=@" + EAccount.RAvgRank.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.RAvgRank.ToString(), Value = i.RAvgRank });
                   }
                   if (i.IsEnabled_RKeyCount)
                   {
                       sbSql.Append(EAccount.RKeyCount.ToString() + "=@" + EAccount.RKeyCount.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.RKeyCount.ToString(), Value = i.RKeyCount });
                   }
                   if (i.IsEnabled_RTs)
                   {
                       sbSql.Append(EAccount.RTs.ToString() + "=@" + EAccount.RTs.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.RTs.ToString(), Value = i.RTs });
                   }
                   if (i.IsEnabled_Company)
                   {
                       sbSql.Append(EAccount.Company.ToString() + "=@" + EAccount.Company.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.Company.ToString(), Value = i.Company });
                   }
                   // Of the write methods in this class, only Update sets SmallAccount and the
                   // four Cost* columns. Rows created by Insert keep table defaults there until an
                   // Update turns these flags on.
                   if (i.IsEnabled_SmallAccount)
                   {
                       sbSql.Append(EAccount.SmallAccount.ToString() + "=@" + EAccount.SmallAccount.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.SmallAccount.ToString(), Value = i.SmallAccount });
                   }
                   if (i.IsEnabled_CostCurrent)
                   {
                       sbSql.Append(EAccount.CostCurrent.ToString() + "=@" + EAccount.CostCurrent.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.CostCurrent.ToString(), Value = i.CostCurrent });
                   }
                   if (i.IsEnabled_CostYestoday)
                   {
                       sbSql.Append(EAccount.CostYestoday.ToString() + "=@" + EAccount.CostYestoday.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.CostYestoday.ToString(), Value = i.CostYestoday });
                   }
                   if (i.IsEnabled_CostBeforeYesterday)
                   {
                       sbSql.Append(EAccount.CostBeforeYesterday.ToString() + "=@" + EAccount.CostBeforeYesterday.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.CostBeforeYesterday.ToString(), Value = i.CostBeforeYesterday });
                   }
                   if (i.IsEnabled_CostUpdateTime)
                   {
                       sbSql.Append(EAccount.CostUpdateTime.ToString() + "=@" + EAccount.CostUpdateTime.ToString() + ",");
                       param.Add(new SQLiteParameter() { ParameterName = EAccount.CostUpdateTime.ToString(), Value = i.CostUpdateTime });
                   }

                   // Every SET fragment ends in a comma, so the last one is trimmed before WHERE.
                   // If no IsEnabled flag is set, the text becomes "UPDATE [Account] SET WHERE
                   // ...", the command fails, and the whole batch rolls back.
                   if (sbSql.ToString().EndsWith(","))
                   {
                       sbSql.Remove(sbSql.Length - 1, 1);
                   }
                   // Accountuuid is always the row key: its parameter is added before any SET
                   // column, so it is bound even when it is not among the updated columns.
                   sbSql.Append(" WHERE " + EAccount.Accountuuid.ToString() + "=@" + EAccount.Accountuuid.ToString());


                   // Example: with only IsEnabled_Balance and IsEnabled_Budget set, the text is
                   // "UPDATE [Account] SET Balance=@Balance,Budget=@Budget WHERE
                   // Accountuuid=@Accountuuid" with three parameters. The affected-row count is
                   // not read, so a key that matches no row still counts as progress.
                   ManagerSqlite.ExecuteNonQuery(key, sbSql.ToString(), param.ToArray());

                   if (UpdateAsyncCallbackEvnet != null)
                   {
                       // Progress follows Insert: one Active report per model, sent only when a
                       // callback is supplied.
                       result.CurrentNumber = result.CurrentNumber + 1;
                       UpdateAsyncCallbackEvnet(new MyAsyncResult(result));
                   }
               }
               MyLog.DalSqlite.Print.Debug("Commit Update Account");
               // Every UPDATE in the list becomes permanent together here. No partial batch is
               // ever committed.
               trans.Commit();
               MyLog.DalSqlite.Print.Debug("End Update Account");
               result.State = MyAsyncCallbackModel.StateType.Succeed;
               result.CurrentNumber = result.Totality;
               if (UpdateAsyncCallbackEvnet != null)
               {
                   UpdateAsyncCallbackEvnet(new MyAsyncResult(result));
               }
           }
           catch (Exception ex)
           {
               MyLog.DalSqlite.Print.Debug("Rollback Update Account", ex);
               // Rollback undoes every UPDATE already run in this call, which leaves the table as
               // it was before the call.
               trans.Rollback();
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
       /// <summary>
       /// Clears every listed table regardless of the filter; the wheres argument is never read and
       /// is only nulled in the finally block. Reports Succeed or Failure through the callback, never
       /// Active, and Totality is left at its default.
       /// </summary>
       public void Delete(DBKey key, List<SqlWhere> wheres, AsyncCallback DeleteAsyncCallbackEvnet)
       {
           // No guard runs before the clearing, so every call empties the listed tables.
           MyLog.DalSqlite.Print.Debug("Begin Delete DataBase");
           DeleteAsyncCallbackEvnetResult result = new DeleteAsyncCallbackEvnetResult();
           result.State = MyAsyncCallbackModel.StateType.Active;

           // The connection and transaction are taken outside the try. A failure to obtain them
           // escapes the method and no Failure report is sent.
           SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
           DbTransaction trans = conn.BeginTransaction();
           // The builder is declared outside the try so the catch can log the script text that was
           // being run.
           StringBuilder sbSql = new StringBuilder();
           List<SQLiteParameter> param = new List<SQLiteParameter>();
           try
           {
               // Child tables are cleared before Account so rows that point at a plan, group or
               // account are gone before their parent; keep this order if foreign keys are
               // enforced.
               sbSql.Append("DELETE FROM [Keyword];");
               sbSql.Append("DELETE FROM [Idea]; ");
               sbSql.Append("DELETE FROM [Group]; ");
               sbSql.Append("DELETE FROM [Plan]; ");
               sbSql.Append("DELETE FROM [ReportDay]; ");
               sbSql.Append("DELETE FROM [Report]; ");
               sbSql.Append("DELETE FROM [ReportDay]; ");
               sbSql.Append("DELETE FROM [AdvanceSearch]; ");
               sbSql.Append("DELETE FROM [Account]; ");
               // The whole script runs as one multi-statement command inside the transaction
               // opened above, so a failure in any DELETE rolls back every table, not just the
               // failing one.
               ManagerSqlite.ExecuteNonQuery(key, sbSql.ToString(), param.ToArray());
               MyLog.DalSqlite.Print.Debug("Commit Delete DataBase");
               // Commit makes the emptied state of all listed tables permanent at once.
               trans.Commit();
               MyLog.DalSqlite.Print.Debug("End Delete DataBase");
               result.State = MyAsyncCallbackModel.StateType.Succeed;
               result.CurrentNumber = result.Totality;
               if (DeleteAsyncCallbackEvnet != null)
               {
                   DeleteAsyncCallbackEvnet(new MyAsyncResult(result));
               }
           }
           catch (Exception ex)
           {
               // The log entry carries the full DELETE script together with the exception.
               MyLog.DalSqlite.Print.Debug("Rollback Delete DataBase " + sbSql.ToString(), ex);
               trans.Rollback();
               result.State = MyAsyncCallbackModel.StateType.Failure;
               if (DeleteAsyncCallbackEvnet != null)
               {
                   DeleteAsyncCallbackEvnet(new MyAsyncResult(result));
               }
           }
           finally
           {
               // Clearing these locals has no effect outside the method, and the caller's filter
               // list is untouched.
               sbSql = null;
               param = null;
               wheres = null;
           }
       }
       /// <summary>
       /// The column text goes into the SQL as given, and sorts, group and limit are accepted but
       /// never applied. Any error is logged and reported as null, which callers cannot tell apart
       /// from a NULL result or no rows.
       /// </summary>
       public object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
       {
           // Begin is logged before anything can fail, and End is logged in finally. Both appear
           // whether a value or null is returned.
           MyLog.DalSqlite.Print.Debug("Begin ExecuteScalar Account");
           StringBuilder sbSql = new StringBuilder();
           List<SQLiteParameter> param = new List<SQLiteParameter>();
           try
           {
               // Unlike the other queries here, no space follows [Account]. The first text
               // appended by MyTools.GetWhere or the clause helpers joins directly onto the table
               // name.
               sbSql.Append("SELECT " + column + " FROM [Account]");
               MyTools.GetWhere(wheres, ref sbSql, ref param);
               // Group, sort and limit clauses are appended in the same order as in GetTable,
               // after the filter.
               sbSql.Append(MyTools.GroupToString(group));
               sbSql.Append(MyTools.SortToString(sorts));
               sbSql.Append(MyTools.LimitToString(limit));
               // An aggregate passed as the column text, such as "COUNT(*)", yields one value
               // computed over the filtered rows.
               return ManagerSqlite.ExecuteScalar(key, sbSql.ToString(), param.ToArray());
           }
           catch (Exception ex)
           {
               MyLog.DalSqlite.Print.Debug("ExecuteScalar Account " + sbSql.ToString(), ex);
               // The exception is logged and dropped here, and the finally block still runs and
               // writes End.
               return null;
           }
           finally
           {
               // Clearing these locals only drops this method's references, and the caller's
               // filter list is untouched.
               sbSql = null;
               param = null;
               wheres = null;
               MyLog.DalSqlite.Print.Debug("End ExecuteScalar Account");
           }
       }


       /// <summary>
       /// Reads AccountID from an account file other than the keyed database. With no LIMIT this
       /// returns the first row's value, or null when the table is empty or opening or querying
       /// fails.
       /// </summary>
       public object GetTempAccountID(string filePath)
       {
           MyLog.DalSqlite.Print.Debug("Begin GetTempAccountID Account");
           // The SQL is built before the try so the catch can include it in the log entry.
           string sql = "SELECT " + EAccount.AccountID.ToString() + " FROM [Account]";
           try
           {
               // Any exception from opening the file is caught below. A missing or unreadable file
               // therefore yields null, the same as an empty table.
               using (SQLiteConnection conn = ManagerConnection.GetTempCustomConn(filePath))
               {
                   SQLiteCommand comm = new SQLiteCommand(sql, conn);
                   // ADO.NET ExecuteScalar returns the first column of the first row. It returns
                   // null when there are no rows and DBNull.Value when that AccountID is NULL, so
                   // callers can receive any of these three.
                   object result = comm.ExecuteScalar();
                   // The using block would dispose the connection anyway, so these explicit calls
                   // only close it before the value is returned.
                   conn.Close();
                   conn.Dispose();
                   return result;
               }
           }
           catch (Exception ex)
           {
               MyLog.DalSqlite.Print.Debug("GetTempAccountID Account " + sql, ex);
               return null;
           }
           finally
           {
               // End is logged in finally, so it appears after both the value return and the null
               // return.
               MyLog.DalSqlite.Print.Debug("End GetTempAccountID Account");
           }
       }
       /// <summary>
       /// Opens the account file at the given path and maps its first row only, with every column
       /// read. If the table is empty, a blank model is returned instead of null. Unlike
       /// GetTempAccountID, failures are not caught here.
       /// </summary>
       public MAccount GetAccountFromTempPath(string filePath)
       {
           MAccount model = new MAccount();
           
           // SELECT * makes every column available by name, including columns this method does not
           // map.
           string strSql = "SELECT * FROM [Account]";
           using (SQLiteConnection tmpConn = ManagerConnection.GetTempCustomConn(filePath))
           {
               // The command runs only on the temporary connection, so nothing here touches the
               // keyed databases.
               SQLiteCommand comm = new SQLiteCommand(strSql, tmpConn);
               // CloseConnection ties the reader to the connection; the reader itself is never
               // disposed, so cleanup relies on the using block around the connection.
               SQLiteDataReader sdr = comm.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
               // Inside this branch each conversion matches GetList column by column. A model read
               // from a file therefore has the same types as one read through a key.
               if (sdr.Read())
               {
                   // Accountuuid uses the raw ToString, so a NULL value becomes an empty string
                   // rather than null.
                   model.Accountuuid = sdr[EAccount.Accountuuid.ToString()].ToString();
                   model.AccountSID = MyConvert.ToString(sdr[EAccount.AccountSID.ToString()]);
                   model.AccountID = MyConvert.ToLong(sdr[EAccount.AccountID.ToString()]);
                   // Enum columns are cast from short without checking that the number is a
                   // defined member, as in GetList.
                   model.LocalState = (ErrorCode)MyConvert.ToShort(sdr[EAccount.LocalState.ToString()]);
                   model.BudgetTag = (ColumnState)MyConvert.ToShort(sdr[EAccount.BudgetTag.ToString()]);
                   model.RegionsTag = (ColumnState)MyConvert.ToShort(sdr[EAccount.RegionsTag.ToString()]);
                   model.ExcludeIpsTag = (ColumnState)MyConvert.ToShort(sdr[EAccount.ExcludeIpsTag.ToString()]);
                   model.Tag = (OnlineType)MyConvert.ToShort(sdr[EAccount.Tag.ToString()]);
                   model.Type = MyConvert.ToShort(sdr[EAccount.Type.ToString()]);
                   model.AccountName = MyConvert.ToString(sdr[EAccount.AccountName.ToString()]);
                   model.Balance = MyConvert.ToDouble(sdr[EAccount.Balance.ToString()]);
                   model.TotalCost = MyConvert.ToDouble(sdr[EAccount.TotalCost.ToString()]);
                   model.TotalPay = MyConvert.ToDouble(sdr[EAccount.TotalPay.ToString()]);
                   model.Budget = MyConvert.ToDouble(sdr[EAccount.Budget.ToString()]);
                   // Regions and RegionsBackup are parsed as int[], and the IP and domain lists as
                   // string[], the same types the keyed readers use.
                   model.Regions = MyJson.Deserialize<int[]>(MyConvert.ToString(sdr[EAccount.Regions.ToString()]));
                   model.ExcludeIps = MyJson.Deserialize<string[]>(MyConvert.ToString(sdr[EAccount.ExcludeIps.ToString()]));
                   model.domains = MyJson.Deserialize<string[]>(MyConvert.ToString(sdr[EAccount.domains.ToString()]));
                   model.CreateTime = MyConvert.ToDateTime(sdr[EAccount.CreateTime.ToString()]);
                   model.UpdateTime = MyConvert.ToDateTime(sdr[EAccount.UpdateTime.ToString()]);
                   model.DailyPriceModTimes = MyConvert.ToLong(sdr[EAccount.DailyPriceModTimes.ToString()]);
                   model.TagBackup = (OnlineType)MyConvert.ToShort(sdr[EAccount.TagBackup.ToString()]);
                   model.BudgetBackup = MyConvert.ToDouble(sdr[EAccount.BudgetBackup.ToString()]);
                   model.RegionsBackup = MyJson.Deserialize<int[]>(MyConvert.ToString(sdr[EAccount.RegionsBackup.ToString()]));
                   model.ExcludeIpsBackup = MyJson.Deserialize<string[]>(MyConvert.ToString(sdr[EAccount.ExcludeIpsBackup.ToString()]));
                   model.RCost = MyConvert.ToDouble(sdr[EAccount.RCost.ToString()]);
                   model.RCpc = MyConvert.ToDouble(sdr[EAccount.RCpc.ToString()]);
                   model.RClick = MyConvert.ToLong(sdr[EAccount.RClick.ToString()]);
                   model.RCtr = MyConvert.ToLong(sdr[EAccount.RCtr.ToString()]);
                   model.RImpression = MyConvert.ToLong(sdr[EAccount.RImpression.ToString()]);
                   // RClick and RImpression are read twice; the second reads overwrite with the
                   // same values. SmallAccount and the Cost* columns are not mapped here.
                   model.RClick = MyConvert.ToLong(sdr[EAccount.RClick.ToString()]);
                   model.RImpression = MyConvert.ToLong(sdr[EAccount.RImpression.ToString()]);
                   model.RAvgRank = MyConvert.ToLong(sdr[EAccount.RAvgRank.ToString()]);
                   model.RKeyCount = MyConvert.ToLong(sdr[EAccount.RKeyCount.ToString()]);
                   model.RTs = MyConvert.ToLong(sdr[EAccount.RTs.ToString()]);
                   model.Company = MyConvert.ToString(sdr[EAccount.Company.ToString()]);
               }
           }
           // The model is returned after the using block has disposed the temporary connection.
           return model;
       }
    }
}
