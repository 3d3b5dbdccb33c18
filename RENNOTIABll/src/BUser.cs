/*
 * Keeps the application's locally stored user records and a few process-wide user caches, all held
 * in static members. Reads and writes go through the Setting.iUser data layer, which is given a
 * DBKey. Most queries use the private aDBKey. Calling GetBindingDataIndex replaces aDBKey, so
 * every later call that uses it goes to the key passed there. LoadingUsers fills CurrentUsers and
 * the name-keyed LoginUserDics cache, picks a CurrentUser if none is set, and then loads
 * BAccount.CurrentAccount. The binding methods build a grid source in two steps: row skeletons and
 * an index first, then row details on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using RENNOTIA.API.Melrorix;
using RENNOTIA.Common;
using RENNOTIA.DalInterface;
using RENNOTIA.Log;
using RENNOTIA.Model;
using Type = System.Type;

namespace RENNOTIA.Bll
{
    public class BUser
    {
        #region cache
        /// <summary>
        /// Cache of user objects keyed by user name. It starts as null and is created by the first
        /// add or get. Entries are only ever added here, so a name keeps the first object stored
        /// for it.
        /// </summary>
        public static Dictionary<string, MUser> LoginUserDics
        {
            get;
            set;
        }
        /// <summary>
        /// Ignores a null user or an empty name. If the name is already cached, the existing entry
        /// is kept and the new object is dropped.
        /// </summary>
        public static void LoginUserDicsAdd(MUser user)
        {
            if (user == null || string.IsNullOrEmpty(user.Name))
            {
                return;
            }
            if (LoginUserDics == null)
            {
                LoginUserDics = new Dictionary<string, MUser>();
            }
            if (LoginUserDics.ContainsKey(user.Name))
            {
                return;
            }
            LoginUserDics.Add(user.Name, user);
        }
        /// <summary>
        /// Returns the cached object for the user's name, so callers share one instance per name.
        /// For example, two separate MUser objects both named "x" give back whichever was cached
        /// first. A name that is not yet cached is stored and returned as passed in. A null user,
        /// or one with an empty name, is returned unchanged.
        /// </summary>
        public static MUser LoginUserDicsGet(MUser user)
        {
            if (user == null || string.IsNullOrEmpty(user.Name))
            {
                return user;
            }
            if (LoginUserDics == null)
            {
                LoginUserDics = new Dictionary<string, MUser>();
            }
            if (LoginUserDics.ContainsKey(user.Name))
            {
                return LoginUserDics[user.Name];
            }
            // The first lookup of a name stores it, so the get also fills the cache.
            LoginUserDics.Add(user.Name, user);
            return user;
        }

        /// <summary>
        /// Name-keyed set of users flagged through DownUserDicsAdd and cleared by
        /// DownUserDicsRemove. Its value objects are never read, only checked for the key.
        /// </summary>
        private static Dictionary<string, MUser> DownUserDics
        {
            get;
            set;
        }
        /// <summary>
        /// Tells whether the user's name is in DownUserDics.
        /// </summary>
        public static bool GetDownUserDics(MUser user)
        {
            if (DownUserDics == null)
            {
                DownUserDics = new Dictionary<string, MUser>();
                // The set was just created and is empty, so the answer is false without a lookup.
                return false;
            }
            return DownUserDics.ContainsKey(user.Name);
        }
        public static void DownUserDicsAdd(MUser user)
        {
            if (user == null || string.IsNullOrEmpty(user.Name))
            {
                return;
            }
            if (DownUserDics == null)
            {
                DownUserDics = new Dictionary<string, MUser>();
            }
            if (DownUserDics.ContainsKey(user.Name))
            {
                return;
            }
            DownUserDics.Add(user.Name, user);
        }
        /// <summary>
        /// Does nothing when the set does not exist or the name is not in it, so repeated removes
        /// are harmless.
        /// </summary>
        public static void DownUserDicsRemove(MUser user)
        {
            if (user == null || string.IsNullOrEmpty(user.Name))
            {
                return;
            }
            if (DownUserDics == null)
            {
                return;
            }
            if (!DownUserDics.ContainsKey(user.Name))
            {
                return;
            }
            DownUserDics.Remove(user.Name);
        }
        #endregion

        #region User list
        /// <summary>
        /// 当前用户
        /// </summary>
        public static MUser CurrentUser
        {
            get;
            set;
        }
        /// <summary>
        /// Builds a new Melrorix key from the current user's AccountID on every read, for example
        /// AccountID 42 gives Key "42". It returns null when no user is current.
        /// </summary>
        public static DBKey CurrentDBKey
        {
            get
            {
                if (CurrentUser == null)
                {
                    return null;
                }
                return new DBKey { Type = DBType.Melrorix, Key = CurrentUser.AccountID.ToString() };
            }
        }

        /// <summary>
        /// 本地保存用户
        /// </summary>
        public static List<MUser> CurrentUsers
        {
            get;
            set;
        }

        /// <summary>
        /// 加载所有用户
        /// </summary>
        /// <returns></returns>
        public static List<MUser> LoadingUsers()
        {

            //第一步
            //加载User对象
            //过滤掉已经过期的账户
            var sqlWhere = new SqlWhere();
            // Only rows whose Use column matches one of the two UseType values are loaded. The
            // values are passed as their integer forms written as strings.
            sqlWhere.ColumnName = EUser.Use.ToString();
            sqlWhere.Search = SearchSign.Contain;
            sqlWhere.Value = new string[]{MyTools.MyToInt32(MelrorixEnum.UseType.Yes).ToString(),
                MyTools.MyToInt32(MelrorixEnum.UseType.UseNotDown).ToString()};
            // The newest LastUseTime comes first, so index 0 below is the most recently used user.
            var sort = new SqlSort();
            sort.ColumnName = EUser.LastUseTime.ToString();
            sort.Order = Order.Desc;
            // Reads through aDBKey, so the result depends on whether GetBindingDataIndex has
            // replaced that key.
            CurrentUsers = Setting.iUser.GetList(aDBKey, new List<SqlWhere> { sqlWhere }, 
                new List<SqlSort>() { sort }, null, null);
            //添加多帐户缓存
            if (CurrentUsers != null)
            {
                // Fills the name cache. A name that is already cached keeps its earlier object.
                foreach (MUser item in CurrentUsers)
                {
                    LoginUserDicsAdd(item);
                }
                //设置最新登录的为默认账户
                if (CurrentUser == null)
                {
                    // The most recent user becomes current only when none was chosen before, so a
                    // user selected earlier survives a reload.
                    if (CurrentUsers.Count > 0)
                    {
                        CurrentUser = CurrentUsers[0];
                    }
                }
            }

            // An AccountID of 0 counts as having no account, so the current account is cleared
            // instead of loaded.
            if (CurrentUser != null && CurrentUser.AccountID != 0)
            {
                // Uses the same Melrorix key shape that CurrentDBKey builds.
                BAccount.CurrentAccount = BAccount.GetModelSimple(
                   new DBKey { Type = DBType.Melrorix, Key = CurrentUser.AccountID.ToString() }, CurrentUser.AccountID);
            }
            else
            {
                BAccount.CurrentAccount = null;
            }

            return CurrentUsers;
        }



        /// <summary>
        /// Returns the most recently used row from GetListUse, or null when that list is null or
        /// empty.
        /// </summary>
        public static MUser GetModelUse()
        {
            var list = GetListUse();
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            return null;
        }
        /// <summary>
        /// 获取用户列表，该用户只能是当前和使用状态
        /// </summary>
        /// <returns></returns>
        public static List<MUser> GetListUse()
        {
            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.Use.ToString();
            sqlWhere.Search = SearchSign.Contain;
            // Unlike LoadingUsers, the values here are passed as integers and not strings.
            sqlWhere.Value = new object[] { 1, 2 };

            var lsSqlSort = new List<SqlSort>();
            var sqlSort = new SqlSort();
            sqlSort.ColumnName = EUser.LastUseTime.ToString();
            sqlSort.Order = Order.Desc;
            lsSqlSort.Add(sqlSort);
            // Ordered by LastUseTime, newest first, which is why GetModelUse takes index 0.
            return Setting.iUser.GetList(aDBKey, new List<SqlWhere> { sqlWhere },lsSqlSort, null, null);
        }

        #endregion
        #region 绑定数据源方案
        /// <summary>
        /// 数据索引
        /// </summary>
        private static DBKey aDBKey = new DBKey { Type = DBType.Local, Key = "User" };
        /// <summary>
        /// 绑定数据源集合
        /// </summary>
        public static BindingList<MUser> BindingData
        {
            get;
            set;
        }

        /// <summary>
        /// 绑定数据源数据
        /// 1、一次性初始化结构和部分索引
        /// 2、后面根据用户操作返回的key，动态加载明细数据
        /// </summary>
        public static Dictionary<string, BindingKey> BindingDataKey = new Dictionary<string, BindingKey>();

        /// <summary>
        /// Loads the full user list from the given key as the binding source, fetching only the
        /// Useruuid column. It then indexes each row by that uuid with State 0, which marks the row
        /// as not yet filled in. GetBindingDataByIndex later fills the rows.
        /// </summary>
        public static void GetBindingDataIndex(DBKey key, SqlSort sort)
        {
            MyLog.Bll.Print.Debug("Begin GetBindingDataIndex User");

            // Replaces the static key used by the other query methods in this class, not only by
            // this one.
            aDBKey = key;
            var sorts = new List<SqlSort>();
            if (sort != null)
            {
                sorts.Add(sort);
            }
            // Only the Useruuid column is fetched here. Other fields stay empty until
            // GetBindingDataByIndex copies them in.
            BindingData = Setting.iUser.GetBindingList(key, null, sorts, null, null, EUser.Useruuid);

            // Rebuilding the index inside this lock keeps it in step with the row updates made in
            // GetBindingDataByIndex, which takes the same lock.
            lock (BindingData)
            {
                BindingDataKey = new Dictionary<string, BindingKey>();
                for (int i = 0; i < BindingData.Count; i++)
                {
                    // RowIndex is the row's position in BindingData. A uuid that appears twice
                    // makes Dictionary.Add throw ArgumentException.
                    BindingDataKey.Add(BindingData[i].Useruuid, new BindingKey
                    {
                        RowIndex = i,
                        State = 0
                    });
                }
            }
            MyLog.Bll.Print.Debug("End GetBindingDataIndex User");
        }

        /// <summary>
        /// Fetches full rows for the given uuids and copies them into the existing BindingData
        /// rows, then marks each one with State 1. It depends on GetBindingDataIndex having run
        /// first, because it reads BindingData and BindingDataKey.
        /// </summary>
        public static void GetBindingDataByIndex(DBKey key, SqlSort sort, string[] indexs, bool auto)
        {
            MyLog.Bll.Print.Debug("Begin GetBindingDataByIndex User");
            if (key == null)
            {
                return;
            }

            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.Useruuid.ToString();
            sqlWhere.Search = SearchSign.Contain;

            // In auto mode, only uuids that are indexed and still in State 0 are requested. For
            // example, for "a" (State 1), "b" (State 0) and "z" (not indexed), only "b" is
            // queried. If none are left, the method returns without querying.
            if (auto)//是否是自动的
            {
                var collection = new List<string>();
                foreach (var index in indexs)
                {
                    BindingKey key2 = null;
                    if (BindingDataKey.TryGetValue(index, out key2))
                    {
                        if (key2.State == 0)
                        {
                            collection.Add(index);
                        }
                    }
                }
                if (collection.Count == 0)
                {
                    return;
                }
                indexs = collection.ToArray();
            }
            // In non-auto mode the array is used as given, so rows that are already loaded are
            // fetched and copied again.
            sqlWhere.Value = indexs;
            var list = Setting.iUser.GetList(key, new List<SqlWhere> { sqlWhere },
                new List<SqlSort>() { sort }, null, null);
            if (list == null)
            {
                return;
            }
            lock (BindingData)
            {
                foreach (var model in list)
                {
                    try
                    {
                        BindingKey key2 = null; //绑定的key
                        // Rows returned for a uuid that is not in the index are skipped.
                        if (!BindingDataKey.TryGetValue(model.Useruuid, out key2))
                        {
                            continue;
                        }
                        // The existing row object is updated in place, not replaced, so the
                        // binding list keeps its row positions.
                        MyList.CopyMUser(BindingData[key2.RowIndex], model);
                        // After this, auto mode will not request this uuid again until the index
                        // is rebuilt.
                        key2.State = 1;
                    }
                    catch (Exception err)
                    {
                        MyLog.Bll.Print.Error("GetBindingDataByIndex User", err);
                    }
                }
            }
            list.Clear();
            list = null;
            MyLog.Bll.Print.Debug("End GetBindingDataByIndex User");
        }

        /// <summary>
        /// Empties the list and drops the reference. Both the binding calls need
        /// GetBindingDataIndex to run again after this.
        /// </summary>
        public static void BindingDataClear()
        {
            if (BindingData == null)
            {
                return;
            }
            BindingData.Clear();
            BindingData = null;
        }
        #endregion
        #region 查询
        /// <summary>
        /// 根据用户名查询uuid
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static MUser GetModelUseruuidByName(string name)
        {
            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.Name.ToString();
            sqlWhere.Search = SearchSign.Equal;
            sqlWhere.Value = name;

            // Only Useruuid and AccountID are read, so the other fields of the returned model are
            // not filled. The first match is returned when several rows share the name.
            var list = Setting.iUser.GetList(aDBKey, new List<SqlWhere> { sqlWhere },
                null, null, null, new[] { EUser.Useruuid, EUser.AccountID });

            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 根据用户名查询
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static List<MUser> GetModelUseruuidsByNames(List<string> name)
        {
            // A null list gives an empty result without a query. Useruuid, AccountID and Name are
            // read, and Insert(List) relies on the Name field to match rows.
            if (name == null)
            {
                return new List<MUser>();
            }

            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.Name.ToString();
            sqlWhere.Search = SearchSign.Contain;
            sqlWhere.Value = name.ToArray();

            var sqlWheres = new List<SqlWhere> {sqlWhere};

            var list = Setting.iUser.GetList(aDBKey, sqlWheres,
                null, null, null, new[] { EUser.Useruuid, EUser.AccountID, EUser.Name });
            return list;
        }
        /// <summary>
        /// Returns the first row whose Useruuid equals the argument, or null when there is none.
        /// </summary>
        public static MUser GetModelByUseruuid(string Useruuid)
        {
            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.Useruuid.ToString();
            sqlWhere.Search = SearchSign.Equal;
            sqlWhere.Value = Useruuid;

            var list = Setting.iUser.GetList(aDBKey, new List<SqlWhere> { sqlWhere }, null, null, null);
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// 根据AccountID，查询用户
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public static MUser GetUserByAccountId(long accountId)
        {
            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.AccountID.ToString();
            sqlWhere.Search = SearchSign.Equal;
            sqlWhere.Value = accountId;

            var list = Setting.iUser.GetList(aDBKey, new List<SqlWhere> { sqlWhere }, null, null, null);
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// Matches any AccountID in the list, with all columns read.
        /// </summary>
        public static List<MUser> GetUserByAccountIds(List<string> accountIds)
        {
            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.AccountID.ToString();
            sqlWhere.Search = SearchSign.Contain;
            sqlWhere.Value = accountIds.ToArray();

            var list = Setting.iUser.GetList(aDBKey, new List<SqlWhere> { sqlWhere }, null, null, null);
            return list;
        }

        /// <summary>
        ///  查询用户列表
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static List<MUser> GetList(string text, SqlSort sort)
        {
            var sorts = new List<SqlSort>();
            // With no sort given, the newest LastUseTime comes first.
            if (sort == null)
            {
                sort = new SqlSort();
                sort.ColumnName = EUser.LastUseTime.ToString();
                sort.Order = Order.Desc;
            }
            sorts.Add(sort);

            var sqlWheres = new List<SqlWhere>();
            if (!string.IsNullOrEmpty(text))
            {
                // The text is wrapped in wildcards, so "li" becomes "%li%" and matches anywhere in
                // the value.
                sqlWheres.Add(new SqlWhere
                {
                    ColumnName = EUser.Name.ToString(),
                    Search = SearchSign.Like,
                    Value = "%" + text + "%"
                });
                // The Or connection makes a row match when either the name or the Sex column
                // contains the text.
                sqlWheres.Add(new SqlWhere
                {
                    ColumnName = EUser.Sex.ToString(),
                    Connection =ConnectionSign.Or,
                    Search = SearchSign.Like,
                    Value = "%" + text + "%"
                });
            }
            return Setting.iUser.GetList(aDBKey, sqlWheres, sorts, null, null);
        }
        /// <summary>
        /// 有索引
        /// </summary>
        /// <param name="key"></param>
        /// <param name="indexs"></param>
        /// <returns></returns>
        public static List<MUser> GetListByIndex(DBKey key, string[] indexs)
        {
            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.Useruuid.ToString();
            sqlWhere.Search = SearchSign.Contain;
            sqlWhere.Value = indexs;

            return Setting.iUser.GetList(key, new List<SqlWhere> { sqlWhere }, null, null, null);
        }

        /// <summary>
        /// Returns a table with Useruuid as its primary key plus empty columns for the other
        /// fields, which serves as a skeleton for filling details later.
        /// </summary>
        public static DataTable GetTableIndex(DBKey key, SqlSort sort)
        {
            List<SqlSort> sorts = new List<SqlSort>();
            if (sort != null)
            {
                sorts.Add(sort);
            }
            var table =
                Setting.iUser.GetTable(key, null, sorts, null, null, EUser.Useruuid);
            if (table == null)
            {
                return null;
            }
            // The primary key is set on the fetched Useruuid column before the other columns are
            // added.
            table.PrimaryKey = new DataColumn[] { table.Columns[EUser.Useruuid.ToString()] };
            table.Columns.Add(EUser.Nickname.ToString());
            table.Columns.Add(EUser.Password.ToString());
            // Only Useruuid is checked before adding. DataColumnCollection.Add throws
            // DuplicateNameException for any other name that is already present.
            if (!table.Columns.Contains(EUser.Useruuid.ToString()))
                table.Columns.Add(EUser.Useruuid.ToString());
            table.Columns.Add(EUser.AccountID.ToString());
            table.Columns.Add(EUser.Name.ToString());
            table.Columns.Add(EUser.Address.ToString());
            table.Columns.Add(EUser.LastUseTime.ToString());
            table.Columns.Add(EUser.AddTime.ToString());

            table.Columns.Add(EUser.UserState.ToString());
            table.Columns.Add(EUser.CookieStr.ToString());
            table.Columns.Add(EUser.Sex.ToString());
            return table;
        }

        public static DataTable GetTableByIndex(DBKey key, string[] indexs)
        {
            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.Useruuid.ToString();
            sqlWhere.Search = SearchSign.Contain;
            sqlWhere.Value = indexs;
            return Setting.iUser.GetTable(key, new List<SqlWhere> { sqlWhere }, null, null, null);
        }

        #endregion
        #region 更改
        /// <summary>
        /// 异步插入用户信息
        /// </summary>
        /// <param name="model"></param>
        /// <param name="InsertAsyncCallbackEvent"></param>
        public static void Insert(MUser model, AsyncCallback InsertAsyncCallbackEvent)
        {
            Setting.iUser.Insert(aDBKey, new List<MUser> { model }, InsertAsyncCallbackEvent);
        }
        /// <summary>
        /// 批量插入用户
        /// </summary>
        /// <param name="list"></param>
        /// <param name="InsertAsyncCallbackEvent"></param>
        public static void Insert(List<MUser> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            // Sorts the given users into new rows to insert and existing rows to update, matched
            // by name against the stored records. Every user ends up holding a Useruuid.
            var saveList = new List<MUser>();
            //修改列表
            var updateList = new List<MUser>();
            var lsName = new List<string>();
            var dicUser = new Dictionary<string, MUser>();
            foreach (var user in list)
            {
                LoginUserDicsAdd(user);
                lsName.Add(user.Name);
                // Names must be unique within the list, because a repeated name makes
                // Dictionary.Add throw.
                dicUser.Add(user.Name, user);
            }
            // Looks up which names are already stored. The lookup reads only Useruuid, AccountID
            // and Name.
            var saveListUser = GetModelUseruuidsByNames(lsName);
            var dbUserDic = new Dictionary<string,MUser>();
            foreach (var model in saveListUser)
            {
                dbUserDic.Add(model.Name,model);
            }
            foreach (var item in lsName)
            {
                var subuser = dicUser[item];

                if (dbUserDic.ContainsKey(item))
                {
                    var user = dbUserDic[item];
                    // An existing row is updated only to fill in a missing AccountID. For example,
                    // stored 0 with incoming 42 queues an update whose model carries only the uuid
                    // and 42. A stored non-zero AccountID is left as it is.
                    if (user.AccountID == 0 && subuser.AccountID > 0)
                    {
                        var newUser = new MUser
                        {
                            Useruuid = user.Useruuid,
                            AccountID = subuser.AccountID
                        };
                        updateList.Add(newUser);
                    }
                    // The incoming object takes the stored uuid. It is the same object cached by
                    // name above, unless another object with that name was already cached, so the
                    // cache sees the uuid too.
                    subuser.Useruuid = user.Useruuid;
                    LoginUserDicsAdd(subuser);
                }
                else
                {
                    // Users not found by name get a new uuid before they are inserted.
                    subuser.Useruuid = RENNOTIA.DalSqlite.Common.MyTools.NewGuid();
                    saveList.Add(subuser);
                    LoginUserDicsAdd(subuser);
                }
            }
            // The update and the insert both run, even with empty lists, and both are given the
            // same callback.
            Setting.iUser.Update(aDBKey, updateList, InsertAsyncCallbackEvent);
            Setting.iUser.Insert(aDBKey, saveList, InsertAsyncCallbackEvent);
        }


        public static void Update(MUser model, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            Setting.iUser.Update(aDBKey,new List<MUser>{model}, UpdateAsyncCallbackEvnet);
        }

        public static void Update(DBKey key, List<MUser> list, AsyncCallback UpdateAsyncCallbackEvnet)
        {
            Setting.iUser.Update(key, list, UpdateAsyncCallbackEvnet);
        }

        /// <summary>
        /// Deletes every row with this AccountID, which may be several users.
        /// </summary>
        public static void Delete(long accountid, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.AccountID.ToString();
            sqlWhere.Search = SearchSign.Equal;
            sqlWhere.Value = accountid;

            Setting.iUser.Delete(aDBKey, new List<SqlWhere> { sqlWhere }, DeleteAsyncCallbackEvnet);
        } 
        /// <summary>
        /// 异步删除指定用户，根据主键uuid
        /// </summary>
        /// <param name="uuid"></param>
        /// <param name="DeleteAsyncCallbackEvnet"></param>
        public static void Delete(string uuid, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.Useruuid.ToString();
            sqlWhere.Search = SearchSign.Equal;
            sqlWhere.Value = uuid;

            Setting.iUser.Delete(aDBKey, new List<SqlWhere> { sqlWhere }, DeleteAsyncCallbackEvnet);
        }
        /// <summary>
        /// 异步删除
        /// </summary>
        /// <param name="uuids"></param>
        /// <param name="DeleteAsyncCallbackEvnet"></param>
        public static void Delete(List<string> uuids, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            var sqlWhere = new SqlWhere();
            sqlWhere.ColumnName = EUser.Useruuid.ToString();
            sqlWhere.Search = SearchSign.Contain;
            sqlWhere.Value = uuids.ToArray();
            Setting.iUser.Delete(aDBKey, new List<SqlWhere> { sqlWhere }, DeleteAsyncCallbackEvnet);
        }
        #endregion

        /// <summary>
        /// 其他扩展方法
        /// </summary>
        /// <param name="key"></param>
        /// <param name="column"></param>
        public static Object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, 
            List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            return Setting.iUser.ExecuteScalar(key, column,wheres,sorts,group,limit);
        }

        /// <summary>
        /// 根据用户名判断是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsExistsByName(string name)
        {
            var sqlWheres = new List<SqlWhere>();
            sqlWheres.Add(new SqlWhere
            {
                ColumnName = "Name",
                Search = SearchSign.Equal,
                Value = name
            });
            
            // The column expression becomes "count(Useruuid)", so the scalar is the number of rows
            // with this name.
            var obj =
                Setting.iUser.ExecuteScalar(aDBKey, "count(" + EUser.Useruuid + ")", 
                sqlWheres, null,null,null);

            int count = 0;
            // Any result that does not parse as an integer gives false.
            return int.TryParse(obj.ToString(), out count) && count > 0;
        }

        /// <summary>
        /// Downloads the JSON for this account ID from the configured address. Each key of the
        /// first object in the returned array is registered with MelrorixEnum.MySmallAccount,
        /// together with its string list.
        /// </summary>
        public static void GetSmallAcount(long accountId)
        {
            var address = API.Melrorix.MyConfig.UrlGetSampleType + accountId;

            using (var wc = new WebClient())
            {
                wc.Proxy = null;    //不使用代理，大幅提高速度
                var stream = wc.DownloadString(address);

                // The response is expected to be an array of objects whose values are string
                // lists. Only the first element is used.
                var oDics =
                    MyJson.Deserialize<Dictionary<string, List<string>>[]>(stream);
                if (oDics != null && oDics.Length > 0)
                {
                    var atDics = oDics[0];
                    foreach (var key in atDics.Keys)
                    {
                        List<string> lsValue = null;
                        atDics.TryGetValue(key, out lsValue);

                        // The key is passed to Append and then to AddSmallAccount along with its
                        // values. A null value from TryGetValue is passed on as it is.
                        MelrorixEnum.MySmallAccount.Append(key);
                        MelrorixEnum.MySmallAccount.AddSmallAccount(key, lsValue);
                    }
                }
                wc.Dispose();
            }
        }

    }
}
