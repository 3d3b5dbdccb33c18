/*
 * Holds the process-wide current account and wraps the account data layer (Setting.iAccount) with
 * lookups by AccountID or Accountuuid, inserts, updates, report and balance writes, and restoring
 * backed-up values. Assigning CurrentAccount a model with a different AccountID clears the
 * keyword, idea, extra idea, group and plan filters and the selected plan and group, so those
 * classes' static state should be read only after the switch. The user-linked Insert creates or
 * updates a user through BUser, then stamps that user's Useruuid onto the account before choosing
 * update or insert by AccountID. Excel import turns sheet rows into DTOs, reshapes region text for
 * small accounts, validates each row and writes valid rows into one account. Private region
 * helpers parse comma, pipe and bracketed region strings into a flat comma-joined list of known
 * cities and provinces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using RENNOTIA.Common;
using RENNOTIA.Log;
using System.Text.RegularExpressions;

namespace RENNOTIA.Bll
{
    /// <summary>
    /// 账户
    /// </summary>
    public class BAccount
    {
        /// <summary>
        /// Shared static backing field for CurrentAccount; null until the first assignment, and
        /// read and written from anywhere in the process.
        /// </summary>
        private static Model.MAccount currentAccount = null;
        /// <summary>
        /// 当前账户
        /// </summary>
        public static Model.MAccount CurrentAccount
        {
            get
            {
                return currentAccount;
            }
            set
            {
                // The reset runs only when both the old and new accounts are non-null and their
                // AccountIDs differ. Switching from AccountID 5 to 7 clears everything; assigning
                // a reloaded model with AccountID 5 over 5, assigning null, or assigning from null
                // keeps the existing filters.
                if (currentAccount != null && value != null)
                {
                    if (currentAccount.AccountID != value.AccountID)
                    {
                        BKeyWord.CurrentFilters.Clear();
                        BKeyWord.FilterEnabled = false;

                        BIdea.CurrentFilters.Clear();
                        BIdea.FilterEnabled = false;

                        BExtraidea.CurrentFilters.Clear();
                        BExtraidea.FilterEnabled = false;

                        BGroup.CurrentFilters.Clear();
                        BGroup.FilterEnabled = false;

                        BPlan.CurrentFilters.Clear();
                        BPlan.FilterEnabled = false;
                        // The plan and group selections are cleared here along with the filters,
                        // so nothing selected under the previous account stays selected after the
                        // switch.
                        BPlan.CurrentPlan = null;

                        BGroup.CurrentGroup = null;
                    }
                }
                // The new value is stored in every case, and only after any reset above has
                // finished.
                currentAccount = value;
            }
        }
        /// <summary>
        /// 获取Model,尽量只取省市，用于更新小账户
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static Model.MAccount GetModelSimple(Model.DBKey key, long AccountID)
        {
            Model.SqlWhere where = new Model.SqlWhere()
            {
                // The column name comes from the enum member's name, so EAccount member names must
                // match the stored column names exactly.
                ColumnName = Enum.GetName(typeof(Model.EAccount), Model.EAccount.AccountID),
                Search = Model.SearchSign.Equal,
                Value = AccountID,
            };
            // Shares getmodelsimple with the Accountuuid overload; the two differ only in the
            // where clause they build.
            return getmodelsimple(key, where);
        }

        /// <summary>
        /// 根据Accountuuid取到account
        /// </summary>
        /// <param name="key"></param>
        /// <param name="Accountuuid"></param>
        /// <returns></returns>
        public static Model.MAccount GetModelSimple(Model.DBKey key, string Accountuuid)
        {
            Model.SqlWhere where = new Model.SqlWhere()
            {
                ColumnName = Enum.GetName(typeof(Model.EAccount), Model.EAccount.Accountuuid),
                Search = Model.SearchSign.Equal,
                Value = Accountuuid,
            };
            return getmodelsimple(key, where);
        }

        /// <summary>
        /// Runs a single equality filter. The trailing EAccount values narrow the fetch to
        /// identity, small-account, budget, region, click-type and tag fields, so report columns
        /// such as RCost stay at their defaults on the returned model. When several rows match,
        /// only the first is returned and the rest are ignored.
        /// </summary>
        private static Model.MAccount getmodelsimple(Model.DBKey key, Model.SqlWhere where)
        {
            List<Model.MAccount> list = Setting.iAccount.GetList(key, new List<Model.SqlWhere>() { where }, null, null, null,
                Model.EAccount.AccountID,
                                                Model.EAccount.SmallAccount,
                Model.EAccount.AccountName,
                Model.EAccount.Accountuuid,
                Model.EAccount.Type,
                Model.EAccount.Product,
                Model.EAccount.Clusters,
                Model.EAccount.TransIndustry,
                Model.EAccount.TransIndustryTag,
                Model.EAccount.Budget,
                Model.EAccount.BudgetTag,
                Model.EAccount.Regions,
                Model.EAccount.RegionsTag,
                Model.EAccount.ClickType,
                Model.EAccount.Tag);
            // A null or empty result returns null rather than throwing, so callers must check for
            // null.
            return list != null && list.Count > 0 ? list[0] : null;
        }
        /// <summary>
        /// 根据Accountuuid取到account
        /// </summary>
        /// <param name="key"></param>
        /// <param name="Accountuuid"></param>
        /// <returns></returns>
        public static Model.MAccount GetModel(Model.DBKey key, string Accountuuid)
        {
            Model.SqlWhere where = new Model.SqlWhere()
            {
                ColumnName = Enum.GetName(typeof(Model.EAccount), Model.EAccount.Accountuuid),
                Search = Model.SearchSign.Equal,
                Value = Accountuuid,
            };
            // No column list is passed here, so the full model is loaded, unlike GetModelSimple.
            List<Model.MAccount> list = Setting.iAccount.GetList(key, new List<Model.SqlWhere>() { where }, null, null, null);
            return list != null && list.Count > 0 ? list[0] : null;
        }




        /// <summary>
        /// 得到Account列表
        /// </summary>
        /// <param name="key">数据库Key</param>        
        /// <param name="sort">排序封装类对象</param>
        /// <returns></returns>
        public static List<Model.MAccount> GetListIndex(Model.DBKey key, Model.SqlSort sort)
        {
            List<Model.SqlSort> sorts = new List<Model.SqlSort>();
            // A null sort leaves the sort list empty, so the query runs unsorted instead of
            // failing.
            if (sort != null) { sorts.Add(sort); }
            // Only the Accountuuid column is fetched; the result is an index of uuids, not full
            // models.
            return Setting.iAccount.GetList(key, null, sorts, null, null,
                Model.EAccount.Accountuuid);
        }
        /// <summary>
        /// 得到Account列表
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="indexs">账户ID的数组</param>
        /// <returns></returns>
        public static List<Model.MAccount> GetListByIndex(Model.DBKey key, string[] indexs)
        {
            Model.SqlWhere where = new Model.SqlWhere()
            {
                // Contain with a string array as Value matches rows whose Accountuuid is any of
                // the given uuids.
                ColumnName = Enum.GetName(typeof(Model.EAccount), Model.EAccount.Accountuuid),
                Search = Model.SearchSign.Contain,
                Value = indexs,
            };
            return Setting.iAccount.GetList(key, new List<Model.SqlWhere>() { where }, null, null, null);
        }
        /// <summary>
        /// 得到Account DataTable索引化
        /// </summary>
        /// <param name="key">数据库Key</param>        
        /// <param name="sort">排序封装类对象</param>
        /// <returns></returns>
        public static DataTable GetTableIndex(Model.DBKey key, Model.SqlSort sort)
        {
            List<Model.SqlSort> sorts = new List<Model.SqlSort>();
            if (sort != null) { sorts.Add(sort); }
            // Fetches only the uuid column and makes it the primary key so rows can be located by
            // uuid. It then appends empty columns for the remaining account and report fields,
            // which callers fill in later.
            DataTable dataTable = Setting.iAccount.GetTable(key, null, sorts, null, null,
                Model.EAccount.Accountuuid);
            // Returns null when the data layer does; otherwise the primary-key step below would
            // dereference a null table.
            if (dataTable == null) { return null; }
            // Making the uuid the primary key requires the fetched uuids to be unique and
            // non-null; if any uuid is duplicated, this assignment throws.
            dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns[Enum.GetName(typeof(Model.EAccount), Model.EAccount.Accountuuid)] };
            // DataColumnCollection.Add(string) creates string-typed columns, so every added field
            // starts as an empty string column in each existing row.
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.AccountID));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.AccountName));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.Type));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.Product));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.Clusters));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.TransIndustry));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.TransIndustryTag));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.Budget));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.BudgetTag));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.Regions));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.RegionsTag));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.ClickType));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.Tag));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.RCost));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.RClick));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.RCpc));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.RCtr));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.RAvgRank));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.RImpression));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.RTs));
            dataTable.Columns.Add(Enum.GetName(typeof(Model.EAccount), Model.EAccount.RKeyCount));
            return dataTable;
        }
        /// <summary>
        /// 得到Account DataTable索引化
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="indexs">账户ID的数组</param>
        /// <returns></returns>
        public static DataTable GetTableByIndex(Model.DBKey key, string[] indexs)
        {
            Model.SqlWhere where = new Model.SqlWhere()
            {
                ColumnName = Enum.GetName(typeof(Model.EAccount), Model.EAccount.Accountuuid),
                Search = Model.SearchSign.Contain,
                Value = indexs,
            };
            // Unlike GetTableIndex, this returns the full table as the data layer builds it,
            // without a primary key or added columns.
            return Setting.iAccount.GetTable(key, new List<Model.SqlWhere>() { where }, null, null, null);
        }
        /// <summary>
        /// 获取当前用户的本地路径
        /// </summary>
        public static string getLocalPath(string name)
        {
            // Builds a relative path under a folder named after the logged-in user's AccountID.
            // For example, AccountID 123 and name "a.png" give "123/a.png", which
            // MyPicUtils.getLocalPath then resolves. With no logged-in user, the result is an
            // empty string.
            if (BUser.CurrentUser != null)
            {
                string res = BUser.CurrentUser.AccountID.ToString() + "/" + name;
                return MyPicUtils.getLocalPath(res);
            }
            else
            {
                return string.Empty;
            }
        }

        public static string getLocalPath(Model.DBKey adbkey, string name)
        {
            // This overload uses the DBKey's Key string as the folder name instead. A null key or
            // an empty Key yields an empty string, and no resolution is attempted.
            if (adbkey == null || string.IsNullOrEmpty(adbkey.Key))
            {
                return string.Empty;
            }
            else
            {
                string res = adbkey.Key + "/" + name;
                return MyPicUtils.getLocalPath(res);
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="model">Account的Model</param>
        /// <param name="InsertAsyncCallbackEvent">异步后回调函数</param>
        /// <returns></returns>
        public static Model.MUser Insert(Model.DBKey key, Model.MAccount model, Model.MelrorixEnum.MyRole role, string agentname, string password, AsyncCallback InsertAsyncCallbackEvent)
        {
            // A null model returns null before any user or account record is touched.
            if (model == null)
            {
                return null;
            }

            // The user is looked up by the account's name; whether that user exists decides
            // between creating a new user and updating the existing one.
            Model.MUser user = BUser.GetModelUseruuidByName(model.AccountName);
            Model.MUser curUser = new Model.MUser();
            // New-user path: LoginNumber starts at 0, CreateTime and LoginTime are set to now, and
            // a fresh Useruuid comes from NewGuid before the user is inserted and added to the
            // login dictionary.
            if (user == null)
            {
                curUser.AgentName = agentname;
                curUser.AccountID = model.AccountID;
                curUser.Company = model.Company;
                curUser.CreateTime = DateTime.Now;
                curUser.LoginNumber = 0;
                curUser.LoginTime = DateTime.Now;
                curUser.Name = model.AccountName;
                curUser.PlatformType = (short)Model.MelrorixEnum.MyPlatformType.MelroRix;
                curUser.Role = role;
                curUser.Use = (Model.MelrorixEnum.UseType.UseNotDown);
                curUser.UserType = model.Type;
                curUser.Password = password;

                curUser.Useruuid = RENNOTIA.DalSqlite.Common.MyTools.NewGuid();
                BUser.Insert(curUser, null);
                BUser.LoginUserDicsAdd(curUser);
            }
            else
            {
                // Existing-user path: curUser now references the found user object, so the
                // assignments below modify that object in place.
                curUser = user;
                if ((curUser.AccountID == 0) && model.AccountID > 0)
                {
                    curUser.Useruuid = user.Useruuid;
                    curUser.AccountID = model.AccountID;
                }
                // Agent, account, company, platform, role, type, name and password are overwritten
                // with the passed values. CreateTime, LoginNumber and Use keep their stored
                // values.
                curUser.AgentName = agentname;
                curUser.AccountID = model.AccountID;
                curUser.Company = model.Company;
                curUser.LoginTime = DateTime.Now;
                curUser.PlatformType = (short)Model.MelrorixEnum.MyPlatformType.MelroRix;
                curUser.Role = role;
                curUser.UserType = model.Type;
                curUser.Name = model.AccountName;
                curUser.Password = password;
                //操作数据库
                BUser.Update(curUser, null);
                // The account takes the existing user's uuid so that the account record and the
                // user record share one identifier.
                model.Accountuuid = user.Useruuid;
                //将用户加入登录用户记录表
                if (BUser.LoginUserDics.ContainsKey(curUser.Name)) BUser.LoginUserDics.Remove(curUser.Name);
                BUser.LoginUserDicsAdd(curUser);
            }
            // An empty Useruuid means no usable user exists; the error is logged and null is
            // returned before any account row is written.
            if (string.IsNullOrEmpty(curUser.Useruuid))
            {
                MyLog.Bll.Print.Error("用户添加失败");
                return null;
            }
            Model.SqlWhere where = new Model.SqlWhere()
            {
                ColumnName = Enum.GetName(typeof(Model.EAccount), Model.EAccount.AccountID),
                Search = Model.SearchSign.Equal,
                Value = model.AccountID,
            };
            // Checks whether a row with this AccountID already exists, fetching only its uuid. In
            // both branches the account's Accountuuid is set to the user's Useruuid, and the
            // branch only decides between Update and Insert.
            List<Model.MAccount> smallacc = Setting.iAccount.GetList(key, new List<Model.SqlWhere>() { where }, null, null, null, Model.EAccount.Accountuuid);
            if (smallacc != null && smallacc.Count > 0)
            {
                model.Accountuuid = curUser.Useruuid;
                Setting.iAccount.Update(key, new List<Model.MAccount>() { model }, InsertAsyncCallbackEvent);
            }
            else
            {
                model.Accountuuid = curUser.Useruuid;
                Setting.iAccount.Insert(key, new List<Model.MAccount>() { model }, InsertAsyncCallbackEvent);
                // GetSmallAcount is called only after a fresh insert, not when an existing row is
                // updated.
                BUser.GetSmallAcount(model.AccountID);
            }
            // As a side effect, the linked user becomes the current user; the caller receives the
            // same object.
            BUser.CurrentUser = curUser;
            return curUser;
        }
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="model">Account的Model</param>
        /// <param name="InsertAsyncCallbackEvent">异步后回调函数</param>
        public static void Insert(Model.DBKey key, Model.MAccount model, AsyncCallback InsertAsyncCallbackEvent)
        {
            // Unlike the overload above, this one creates no user, and model must be non-null
            // because model.AccountID is read at once. If a row with this AccountID exists, its
            // stored uuid is copied onto model so the update targets that row; otherwise model is
            // inserted with whatever uuid it already carries.
            Model.SqlWhere where = new Model.SqlWhere()
            {
                ColumnName = Enum.GetName(typeof(Model.EAccount), Model.EAccount.AccountID),
                Search = Model.SearchSign.Equal,
                Value = model.AccountID,
            };
            List<Model.MAccount> smallacc = Setting.iAccount.GetList(key, new List<Model.SqlWhere>() { where }, null, null, null, Model.EAccount.Accountuuid);
            if (smallacc != null && smallacc.Count > 0)
            {
                model.Accountuuid = smallacc[0].Accountuuid;
                Setting.iAccount.Update(key, new List<Model.MAccount>() { model }, InsertAsyncCallbackEvent);
            }
            else
            {
                Setting.iAccount.Insert(key, new List<Model.MAccount>() { model }, InsertAsyncCallbackEvent);
                BUser.GetSmallAcount(model.AccountID);
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="model">Account的Model</param>
        /// <param name="UpdateAsyncCallbackEvnet">异步后回调函数</param>
        public static void Update(Model.DBKey key, Model.MAccount model, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            // Wraps the single model in a one-element list so the list-based data-layer Update can
            // be reused.
            Setting.iAccount.Update(key, new List<Model.MAccount>() { model }, UpdateAsyncCallbackEvnet);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="list">Account的Model</param>
        /// <param name="UpdateAsyncCallbackEvnet">异步后回调函数</param>
        public static void Update(Model.DBKey key, List<Model.MAccount> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            Setting.iAccount.Update(key, list, UpdateAsyncCallbackEvnet);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="DeleteAsyncCallbackEvnet">异步后回调函数</param>
        public static void Delete(Model.DBKey key, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // No where list is passed; which rows are removed is decided entirely by the data
            // layer's Delete for this key.
            Setting.iAccount.Delete(key, null, DeleteAsyncCallbackEvnet);
        }

        /// <summary>
        /// 获取单个结果
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="column">要求的列名,不可为空，且为聚合列ex. "Count(*)"</param>
        /// <param name="wheres">wheres SQL where实体集 允许为null</param>
        /// <param name="sorts">sorts SQL sort实体集 允许为null</param>
        /// <param name="group">group SQL group实体 允许为null</param>
        /// <param name="limit">limitSQL limit实体 允许为null</param>
        /// <returns></returns>
        public static object ExecuteScalar(Model.DBKey key, string column, List<Model.SqlWhere> wheres, List<Model.SqlSort> sorts, Model.SqlGroup group, Model.SqlLimit limit)
        {
            // Direct pass-through; the column must be an aggregate expression such as "Count(*)",
            // as the summary above states.
            return Setting.iAccount.ExecuteScalar(key, column, wheres, sorts, group, limit);
        }
        /// <summary>
        /// 账户ID是否已存在
        /// </summary>
        /// <param name="key">数据库Key</param>
        /// <param name="AccountID">账户ID</param>
        /// <returns>是否存在</returns>
        public static bool IsExistsAccountID(Model.DBKey key, long AccountID)
        {
            Model.SqlWhere where = new Model.SqlWhere()
            {
                // The column name is a literal here, whereas the other queries derive it from
                // EAccount.
                ColumnName = "AccountID",
                Search = Model.SearchSign.Equal,
                Value = AccountID,
            };
            // Counts rows with this AccountID, and the scalar is parsed through its string form. A
            // result of "2" returns true, "0" returns false, and any text that does not parse as
            // an int returns false.
            object robj = Setting.iAccount.ExecuteScalar(key, "count(Useruuid)", new List<Model.SqlWhere>() { where }, null, null, null);
            int rint = 0;
            return int.TryParse(robj.ToString(), out rint) && rint > 0;
        }

        /// <summary>
        /// 根据账户Id查询 账户
        /// </summary>
        /// <param name="key">数据库key</param>
        /// <param name="accountId"> 账户Id 或 子账户Id </param>
        public static Model.MAccount GetAccountByAccountId(Model.DBKey key, long accountId)
        {
            // Loads the full model of the first row matching the AccountID, or null when no row
            // matches.
            Model.SqlWhere where = new Model.SqlWhere()
            {
                ColumnName = Enum.GetName(typeof(Model.EAccount), Model.EAccount.AccountID),
                Search = Model.SearchSign.Equal,
                Value = accountId,
            };
            List<Model.MAccount> list = Setting.iAccount.GetList(key, new List<Model.SqlWhere>() { where }, null, null, null);
            return list != null && list.Count > 0 ? list[0] : null;
        }
        /// <summary>
        /// 业务属性更新
        /// </summary>
        /// <param name="key"></param>
        /// <param name="report"></param>
        public static void UpdateReport(Model.DBKey key, List<Model.MReportDay> report)
        {
            // One database lookup is made per report row. Report rows whose AccountID has no
            // account are skipped, and the changed accounts are written together in a single
            // Update with no callback.
            List<Model.MAccount> updates = new List<Model.MAccount>();
            foreach (Model.MReportDay r in report)
            {
                Model.MAccount account = GetAccountByAccountId(key, r.AccountID);
                if (account == null) { continue; }
                account.RClick = r.RClick;
                account.RCost = r.RCost;
                account.RCpc = r.RCpc;
                // RCtr, RTs and RKeyCount are cast to double to match the account's field types;
                // the other report values are assigned as they are.
                account.RCtr = (double)r.RCtr;
                account.RImpression = r.RImpression;
                account.RTs = (double)r.RTs;
                account.RKeyCount = ((double)r.RKeyCount);
                account.RAvgRank = r.RAvgRank;
                updates.Add(account);
            }

            // When no report row matched an account, an empty list is still passed to Update.
            Update(key, updates, null);
        }

        /// <summary>
        /// 余额更新
        /// </summary>
        /// <param name="key"></param>
        /// <param name="acc"></param>
        public static void UpdateBalance(Model.DBKey key, Model.MAccount acc)
        {
            // The whole model is written as is; nothing here limits the update to the balance
            // field.
            List<Model.MAccount> list = new List<Model.MAccount>();
            list.Add(acc);
            Update(key, list, null);
        }
        #region 小账户部分
        /// <summary>
        /// 从locl Sqlite 里得到 小账户 账户
        /// </summary>
        /// <param name="key"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public static List<Model.MAccount> GetSmallAccount(Model.DBKey key, Model.SqlWhere where)
        {
            // The caller's where clause is used unchanged, and only the SmallAccount column is
            // fetched.
            return Setting.iAccount.GetList(key, new List<Model.SqlWhere>() { where }, null, null, null, Model.EAccount.SmallAccount);
        }
        /// <summary>
        /// 根据账户id更新小账户
        /// </summary>
        /// <param name="key"></param>
        /// <param name="where"></param>
        /// <param name="strSmallAccount"></param>
        public static void UpdateSmallAccount(Model.DBKey key, string strSmallAccount, Model.SqlWhere where)
        {
            // Fetches only the uuid of the rows matching where, then sets SmallAccount and
            // AccountID on the first match and writes it back. AccountID is taken from where.Value
            // through MyConvert.ToLong, so the caller is expected to filter by AccountID. When
            // nothing matches, nothing is written.
            List<Model.MAccount> models = Setting.iAccount.GetList(key, new List<Model.SqlWhere>() { where }, null, null, null, Model.EAccount.Accountuuid);
            if (models != null && models.Count > 0)
            {
                models[0].SmallAccount = strSmallAccount;
                models[0].AccountID = MyConvert.ToLong(where.Value);
                Setting.iAccount.Update(key, models, null);
            }

        }
        #endregion
        #region 账户Excel导入

        /// <summary>
        /// 将账户表格中的信息导入的账户实体
        /// </summary>
        /// <param name="key"></param>
        /// <param name="account">要更新的账户</param>
        /// <param name="liAccounts">账户DTO</param>
        /// <param name="imp"></param>
        /// <param name="Import_Callback"></param>
        /// <returns></returns>
        public static List<Model.ModelImpAccountDTO> ImportAccountFromExcel(Model.DBKey key, ref Model.MAccount account, List<Model.ModelImpAccountDTO> liAccounts, ref Model.ImportResultDTO imp, AsyncCallback Import_Callback)
        {
            // isValid tracks the outcome of the whole import; imp is passed by ref so its
            // FailedReason text accumulates across all checks.
            bool isValid = true;

            //账户是否为空
            if (liAccounts == null || liAccounts.Count < 1)
            {
                // Null or empty input appends a reason and returns the input unchanged; OpResult
                // is not set on this path.
                imp.FailedReason += "没有账户信息";
                return liAccounts;
            }

            //账户行数
            if (liAccounts.Count > 1)
            {
                isValid = false;
                imp.FailedReason += "只允许填入一行";
            }

            foreach (Model.ModelImpAccountDTO liAccount in liAccounts)
            {
                List<string> failedReasons = new List<string>();

                //判断是否为小账户
                if (Model.MelrorixEnum.MySmallAccount.isSmallAccount(BAccount.CurrentAccount.AccountID, "region_city"))
                {
                    liAccount.IsSmallAccount = true;
                }
                else
                {
                    liAccount.IsSmallAccount = false;
                }

                //判断账户数据正确性
                if (!liAccount.InsertValidate(ref failedReasons))
                {
                    isValid = false;
                    // Each row's reasons are joined with ";" and appended to the overall reason
                    // text as well as stored on the row itself.
                    imp.FailedReason += string.Join(";", failedReasons.ToArray());
                    liAccount.ImportResult = false;
                    liAccount.FailedReason = string.Join(";", failedReasons.ToArray());
                }
                else
                {
                    account.Budget = string.IsNullOrEmpty(liAccount.Budget) ? 0d : Convert.ToDouble(liAccount.Budget);
                    account.Regions = liAccount.RegionID.ToArray();
                    // Tag is reset to Default each time the account is updated from a row.
                    account.Tag = Model.MelrorixEnum.OnlineType.Default;

                    // Each valid row triggers its own Update with no callback; with several valid
                    // rows, the values from the last row are the ones that remain.
                    BAccount.Update(key, account, null);
                    liAccount.ImportResult = true;
                }
            }

            // "导入成功" is reported only when there was exactly one row and that row passed
            // validation.
            imp.OpResult = isValid ? "导入成功" : "导入失败";

            return liAccounts;
        }

        /// <summary>
        /// 将账户DTO转为DataTable
        /// </summary>
        /// <param name="liAccount"></param>
        /// <returns></returns>
        public static DataTable ConvertDTOToDataTable(List<Model.ModelImpAccountDTO> liAccount)
        {
            // Null input returns null instead of an empty table.
            if (liAccount == null)
            {
                return null;
            }

            DataTable dtResult = new DataTable("Account");
            // The first two headers are the import sheet's column titles; the last two carry the
            // per-row result and reason back to the user.
            dtResult.Columns.Add("账户预算（选填）", typeof(string));
            dtResult.Columns.Add("账户投放地区（选填）", typeof(string));
            dtResult.Columns.Add("导入结果", typeof(string));
            dtResult.Columns.Add("失败原因", typeof(string));

            foreach (Model.ModelImpAccountDTO acc in liAccount)
            {
                DataRow dr = dtResult.NewRow();
                // A null budget is written as an empty string so the cell is never DBNull.
                dr["账户预算（选填）"] = acc.Budget == null ? "" : acc.Budget.ToString();
                dr["账户投放地区（选填）"] = acc.Regions;
                dr["导入结果"] = acc.ImportResult ? "导入成功" : "导入失败";
                // The failure reason is shown only for failed rows; successful rows get an empty
                // string.
                dr["失败原因"] = acc.ImportResult ? "" : acc.FailedReason;
                //添加行到结果集
                dtResult.Rows.Add(dr);
            }

            return dtResult;
        }

        /// <summary>
        /// Reads the budget from column 0 and the regions from column 1 by position, not by header.
        /// Each cell is passed through ConvertFullToHalf, ConvertCHTToCHS and then ReplaceChar. For
        /// small accounts, the region text is also reshaped by PreProcessSmallAccountRegions, which
        /// requires CurrentAccount to be set.
        /// </summary>
        public static List<Model.ModelImpAccountDTO> GetAccountImportDTO(DataTable dtAccount)
        {
            List<Model.ModelImpAccountDTO> liResultDto = new List<Model.ModelImpAccountDTO>();
            string strRegions;
            foreach (DataRow dr in dtAccount.Rows)
            {
                strRegions = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(dr[1].ToString())));
                //小账户处理账户地域
                if (Model.MelrorixEnum.MySmallAccount.isSmallAccount(BAccount.CurrentAccount.AccountID, "region_city"))
                {
                    strRegions = PreProcessSmallAccountRegions(strRegions);
                }
                liResultDto.Add(new Model.ModelImpAccountDTO
                {
                    Budget = MyConvert.ReplaceChar(MyConvert.ConvertCHTToCHS(MyConvert.ConvertFullToHalf(dr[0].ToString()))),
                    Regions = strRegions,
                });
            }

            return liResultDto;
        }
        #endregion
        #region 账户Restore
        /// <summary>
        /// Copies the backup Tag, Budget, Regions and ExcludeIps back onto each account and marks
        /// the three edit tags UnChanged. LocalState is then recomputed, and all accounts are
        /// written in one batch that reports through Restore_Completed.
        /// </summary>
        public static void Restore(Model.DBKey key, List<Model.MAccount> restoreAccount, AsyncCallback Restore_Completed)
        {
            foreach (Model.MAccount account in restoreAccount)
            {
                if (account.Tag != account.TagBackup)
                {
                    account.Tag = account.TagBackup;
                }
                if (account.Budget != account.BudgetBackup)
                {
                    account.Budget = account.BudgetBackup;
                }
                // BudgetTag is reset even when the budget already equalled its backup, so every
                // restored account ends up marked unchanged.
                account.BudgetTag = Model.MelrorixEnum.ColumnState.UnChanged;
                if (account.Regions != account.RegionsBackup)
                {
                    account.Regions = account.RegionsBackup;
                }
                account.RegionsTag = Model.MelrorixEnum.ColumnState.UnChanged;
                if (account.ExcludeIps != account.ExcludeIpsBackup)
                {
                    account.ExcludeIps = account.ExcludeIpsBackup;
                }
                account.ExcludeIpsTag = Model.MelrorixEnum.ColumnState.UnChanged;
                // LocalState is recomputed last, so validation sees the restored values rather
                // than the edited ones.
                account.LocalState = Model.ModelService.AccountValue.Validate(account);
            }
            Update(key, restoreAccount, Restore_Completed);
        }

        #endregion

        /// <summary>
        /// 获取临时Excel表格的账户ID，只适用于一次性编辑
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static long GetImportAccountID(string filePath)
        {
            // Returns 0 when the data layer yields null; otherwise the object is converted with
            // MyTools.MyToInt64.
            object rObject = Setting.iAccount.GetTempAccountID(filePath);
            if (rObject != null)
            {
                return MyTools.MyToInt64(rObject);
            }
            return 0L;
        }


        #region 小账户地域处理逻辑
        /// <summary>
        /// Splits the top level on commas. An item with parentheses contributes only the
        /// ';'-separated names inside them, each passed through UnifyCityName, and the outer
        /// province is dropped. An item without parentheses is kept whole and passed through
        /// UnifyProvinceName. For "广东(广州;深圳),北京", the result is the unified forms of 广州, 深圳 and 北京.
        /// </summary>
        private static List<string> SplitSmallAccountRegionsToList(string strRegions)
        {
            //步骤1：将顶层按照逗号切开，输出区域
            List<string> result = new List<string>();

            List<string> lsRegions = new List<string>(strRegions.Split(','));
            foreach (string region in lsRegions)
            {
                //步骤2-1：输出()中的城市
                List<string> innerRegions = new List<string>();
                int leftPos = region.IndexOf('(');
                int rightPos = region.IndexOf(')');
                if (leftPos != -1 && rightPos != -1)
                {
                    // Only the first '(' and the first ')' of the item are used. For "A(b;c)",
                    // leftPos is 1 and rightPos is 5, so the substring starts at 2 with length 3,
                    // which gives "b;c".
                    string strInnerRegions = region.Substring(leftPos + 1, rightPos - 1 - leftPos );
                    innerRegions = new List<string>(strInnerRegions.Split(';'));
                    innerRegions = innerRegions.ConvertAll(r => MyTools.UnifyCityName(r));
                    result.AddRange(innerRegions);
                }
                else
                {
                    //步骤2-2：无括号的顶层地域直接输出
                    result.Add(MyTools.UnifyProvinceName(region));
                }
            }

            return result;
        }
        private static List<string> SplitSmallAccountOtherPlatRegionsToList(string region)
        {
            // The leading "|" gives the first top-level item the same delimiter in front as every
            // later item, so the regex below can match it too.
            region = "|" + region;
            region = MyConvert.ConvertToEn(MyConvert.ConvertFullToHalf(region));
            // reg matches a "|" followed by text without pipes or brackets that contains at least
            // one CJK character and ends at "(". reg2 matches an innermost bracket group that
            // contains no nested brackets.
            Regex reg = new Regex(@"\|[^|()]*[\u4e00-\u9fa5]+\(");
            Regex reg2 = new Regex(@"\([^()]*\)");
            Match m;

            #region 取出多重括号中的城市名并替换（都以城市名或省名开头）
            while (!string.IsNullOrEmpty((m = reg.Match(region)).Value))
            {
                // Removes the name between "|" and "(" but keeps both delimiters, one name per
                // iteration. For example, "|广东(广州|深圳)|北京" becomes "|(广州|深圳)|北京".
                region = region.Remove(m.Index + 1, m.Value.Length - 2);
            }
            #endregion
            List<string> res = new List<string>();
            #region 取出单重括号中的内容并替换（先城市后省  ）
            // Each innermost group is stripped of its brackets, split on '|', added to the city
            // list and removed from the text. This repeats until no bracket group is left, which
            // also works through nested groups from the inside out.
            while (!string.IsNullOrEmpty((m = reg2.Match(region)).Value))
            {
                string strMatch1 = m.Value.Trim(new char[] { '(' });
                string strMatch2 = strMatch1.Trim(new char[] { ')' }).Trim();
                List<string> regionsInBracket = new List<string>(strMatch2.Split('|'));
                res.AddRange(regionsInBracket);
                region = region.Remove(m.Index, m.Value.Length);
            }
            #endregion
            for (int i = 0; i < res.Count; i++)
            {
                // Cities taken from brackets are normalized with UnifyOtherPlatCityName; the
                // top-level names left over are normalized as provinces below.
                res[i] = Model.RegionService.UnifyOtherPlatCityName(res[i]);
            }
            #region 取出顶层的所有省份
            List<string> topLevelProvences = new List<string>(region.Split('|'));
            // Empty entries are produced by the leading "|" and by the spots where bracket groups
            // were removed, so they are dropped before normalization.
            topLevelProvences.RemoveAll(k => string.IsNullOrEmpty(k));
            topLevelProvences = topLevelProvences.ConvertAll(r => MyTools.UnifyProvinceName(r));
            #endregion
            // Cities are placed before the top-level provinces, matching the order in which they
            // were extracted.
            res.AddRange(topLevelProvences);

            return res;
        }
        private static List<string> SplitSmallAccountDownRegionsToList(string region)
        {
            // Uses a "||" prefix because this format separates items with "||".
            region = "||" + region;
            region = MyConvert.ConvertToEn(MyConvert.ConvertFullToHalf(region));
            Regex reg = new Regex(@"\|[^|()]*[\u4e00-\u9fa5]+\(");
            Regex reg2 = new Regex(@"\([^()]*\)");
            Match m;
            #region 取出多重括号中的城市名并替换（都以城市名或省名开头）
            while (!string.IsNullOrEmpty((m = reg.Match(region)).Value))
            {
                region = region.Remove(m.Index + 1, m.Value.Length - 2);
            }
            #endregion
            List<string> res = new List<string>();
            #region 取出单重括号中的内容并替换（前部为城市或省名，内含||，或可能无||）
            while (!string.IsNullOrEmpty((m = reg2.Match(region)).Value))
            {
                string strMatch1 = m.Value.Trim(new char[] { '(' });
                string strMatch2 = strMatch1.Trim(new char[] { ')' }).Trim();
                // Split with "||".ToCharArray() splits on each '|' character, so both "||" and a
                // single "|" act as separators. The empty strings this produces are removed right
                // after.
                List<string> regionsInBracket = new List<string>(strMatch2.Split("||".ToCharArray()));
                regionsInBracket.RemoveAll(k => string.IsNullOrEmpty(k));
                res.AddRange(regionsInBracket);
                region = region.Remove(m.Index, m.Value.Length);
            }
            #endregion
            #region 取出顶层的所有省份
            // Applies the same per-character split and empty-entry removal to whatever remains at
            // the top level after all bracket groups are gone.
            List<string> topLevelProvences = new List<string>(region.Split("||".ToCharArray()));
            topLevelProvences.RemoveAll(k => string.IsNullOrEmpty(k));
            topLevelProvences = topLevelProvences.ConvertAll(r => MyTools.UnifyProvinceName(r));
            #endregion
            res.AddRange(topLevelProvences);

            return res;
        }
        /// <summary>
        /// Maps each parsed name to known regions. A province with a non-empty city list is
        /// replaced by all of its cities; a province with an empty city list, or any other name, is
        /// kept only if it appears in the region code dictionary; unknown names are dropped. Input
        /// order is kept, and duplicates are not removed, so "广东" followed by one of its cities
        /// lists that city twice.
        /// </summary>
        private static string FormalizeSmallAccountRegions(List<string> input)
        {

            Dictionary<string, List<string>> provinceCityStrDic = Model.RegionService.GetProvinceStrCityStrDic();
            Dictionary<string, int> regionCodeDic = Model.RegionService.getRegionsCodeDic();
            List<string> res = new List<string>();
            input.ForEach(cityorprovince =>
            {
                if (provinceCityStrDic.ContainsKey(cityorprovince))
                {
                    //省名命中，则直接把这个省的所有城市push进正式集合
                    if (provinceCityStrDic[cityorprovince].Count != 0)
                    {
                        res.AddRange(provinceCityStrDic[cityorprovince]);
                    }
                    //城市名命中
                    else if (regionCodeDic.ContainsKey(cityorprovince))
                    {
                        res.Add(cityorprovince);
                    }
                }
                else if (regionCodeDic.ContainsKey(cityorprovince))
                {
                    res.Add(cityorprovince);
                }

            });
            // When nothing maps, the result is string.Empty rather than a joined empty list.
            if (res.Count == 0)
            {
                return string.Empty;
            }
            else
            {
                return string.Join(",", res.ToArray());
            }
        }
        /// <summary>
        /// Handles the comma-and-semicolon format read from the account import sheet.
        /// </summary>
        public static string PreProcessSmallAccountRegions(string strRegions)
        {
            List<string> step1 = SplitSmallAccountRegionsToList(strRegions);
            return FormalizeSmallAccountRegions(step1);
        }
        public static string PreProcessSmallAccountOtherPlatRegions(string strRegions)
        {
            // The exact text "全部区域", after trimming, is returned as the fixed value "所有地区" without
            // any parsing.
            if (strRegions.Trim() == "全部区域")
            {
                return "所有地区";
            }
            List<string> step1 = SplitSmallAccountOtherPlatRegionsToList(strRegions);
            return FormalizeSmallAccountRegions(step1);
        }
        public static string PreProcessSmallAccountDownRegions(string strRegions)
        {
            // Handles the "||"-delimited format with bracketed city lists, then maps the names
            // through the same formalization step.
            List<string> step1 = SplitSmallAccountDownRegionsToList(strRegions);
            return FormalizeSmallAccountRegions(step1);
        }
        #endregion
    }
}
