/*
 * Keeps one open SQLite connection per database key, cached in a static dictionary under the key's
 * hash code, and brings each database file up to the expected tables, columns and indexes.
 * GetSQLiteConnection reuses a cached connection and reopens it if it is closed or broken.
 * Otherwise, under a lock, it has ManagerFile create a missing file, opens and caches a new
 * connection, then runs ValidateDBSchema. ValidateDBSchema describes each table as a
 * TableStructure and hands it to CheckTable, which creates the table, adds absent columns and runs
 * index statements through DUpdateDB. The close methods dispose cached connections, and
 * GetTempCustomConn opens an uncached one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENNOTIA.Model;
using System.Data.SQLite;
using RENNOTIA.Log;
using System.IO;
using System.Data;

namespace RENNOTIA.DalSqlite.Common
{
    /// <summary>
    /// Callers receive the shared cached connection object itself. A disposed connection stays in
    /// the dictionary until the next GetSQLiteConnection for its key meets ObjectDisposedException
    /// and replaces it.
    /// </summary>
    public class ManagerConnection
    {
        /// <summary>
        /// Connections are keyed by DBKey.GetHashCode() rather than by the key object, so two keys
        /// with equal hash codes share one entry. Entries are added only in GetSQLiteConnection,
        /// and removed only by its ObjectDisposedException handler and by DeleteDataBase.
        /// </summary>
        private static Dictionary<int, SQLiteConnection> dicConnections = new Dictionary<int, SQLiteConnection>();
        /// <summary>
        /// A static lock that serializes, across all keys, the creation and caching of new
        /// connections, the removal of disposed ones and the opening of temporary connections.
        /// </summary>
        private static Object diclock = new Object();

        /// <summary>
        /// A static constructor runs once, before any member of the class is first used, so PinYin
        /// is registered before this class opens its first connection.
        /// </summary>
        static ManagerConnection()
        {
            // The PinYin collation that the sort SQL names is bound to each connection as it opens.
            SQLiteFunction.RegisterFunction(typeof(PinYin));
        }

        /// <summary>
        /// 根据数据库类型连接数据库
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static SQLiteConnection GetSQLiteConnection(DBKey key)
        {
            // A null key is logged and thrown as a SQLiteException before the try, and it is the
            // one case that reaches the caller as an exception. Every later failure comes back as
            // a null return, so callers must check the result for null.
            if (key == null)
            {
                MyLog.DalSqlite.Print.Error("DBKey 不能为空");
                throw new SQLiteException(SQLiteErrorCode.Error, "DBKey 不能为空");
            }
            try
            {
                SQLiteConnection conn = new SQLiteConnection();
                // On a hit the cached object is returned after the state check below, without
                // taking the lock and without validating the schema again.
                if (dicConnections.TryGetValue(key.GetHashCode(), out conn))
                {
                    // A Closed connection is reopened, and a Broken one is closed and then
                    // reopened. Open and any other state return the connection unchanged. Reading
                    // State on a disposed connection throws ObjectDisposedException, which the
                    // first catch below handles.
                    switch (conn.State)
                    {
                        case ConnectionState.Closed:
                            conn.Open();
                            break;
                        case ConnectionState.Broken:
                            conn.Close();
                            conn.Open();
                            break;
                    }
                    return conn;
                }

                // New connections are created one at a time, even for different keys, because the
                // lock is shared.
                lock (diclock)
                {
                    // ManagerFile decides where the key's database file lives, and the same path
                    // is put into the connection string below.
                    string strFile = ManagerFile.GetDataBasePath(key);
                    //文件不存在，初始化
                    if (!File.Exists(strFile))
                    {
                        // A missing file is first created by ManagerFile.InitDataBase. If that
                        // reports failure, null is returned with nothing opened or cached and no
                        // log entry made here.
                        if (!ManagerFile.InitDataBase(key))
                        {
                            return null;
                        }
                    }

                    // The connection string turns off synchronous writes and the rollback journal,
                    // so SQLite neither waits for flushes to disk nor keeps a journal for this
                    // file. Pooling is on, and _close clears the pool. SQLite applies a page size
                    // only to a database that has no content yet or on VACUUM, so it does not
                    // change an existing file's layout.
                    conn = new SQLiteConnection(string.Format("data source={0};Version=3;Synchronous=OFF;Journal Mode=OFF;Pooling=True;Cache Size=20480;Page Size=16384;", strFile));
                    // The entry is cached before Open. If Open throws, the closed entry stays
                    // cached, and a later request reopens it through the Closed case above without
                    // running ValidateDBSchema. Add also throws when the hash code is already
                    // present.
                    dicConnections.Add(key.GetHashCode(), conn);

                    // The entry is already cached and opened before ValidateDBSchema runs. Any
                    // GetSQLiteConnection call for this key during validation therefore takes the
                    // cached path and gets this open connection instead of creating a second one.
                    conn.Open();
                    // Schema validation runs when a connection is first created and cached, so a
                    // new database gets its tables and an older one its new columns. Reusing a
                    // cached connection never re-validates.
                    ValidateDBSchema(key);
                    return conn;
                }
            }
            catch (ObjectDisposedException)
            {
                // A caller's using disposed the cached connection (the older SQLite library only
                // closed it then): it is dropped and the database is connected anew.
                lock (diclock) dicConnections.Remove(key.GetHashCode());
                // The retry runs outside the lock. With the stale entry gone, it takes the
                // creation path: path lookup, file check, a new connection, caching and schema
                // validation.
                return GetSQLiteConnection(key);
            }
            catch (Exception e)
            {
                // Any other exception lands here, such as a failed Open, a duplicate Add or a
                // failure inside ManagerFile. It is logged and reported as a null connection.
                MyLog.DalSqlite.Print.Error("连接数据库失败:" + e.Message, e);
                return null;
            }
        }

        /// <summary>
        /// Opens any existing SQLite file by path. It uses no DBKey, makes no cache entry, creates
        /// no file and runs no schema validation. An empty or null path throws, while a missing
        /// file or any failure during opening returns null.
        /// </summary>
        public static SQLiteConnection GetTempCustomConn(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                MyLog.DalSqlite.Print.Error("临时数据库filePath 不能为空");
                throw new SQLiteException(SQLiteErrorCode.Error, "临时数据库filePath 不能为空");
            }
            try
            {
                SQLiteConnection conn = new SQLiteConnection();
                // The shared lock also serializes this existence check and Open with connection
                // creation in GetSQLiteConnection.
                lock (diclock)
                {
                    //文件不存在
                    if (!File.Exists(filePath))
                    {
                        // A missing file yields null, and nothing is created.
                        return null;
                    }
                    // The settings match the keyed connections except for a smaller Cache Size.
                    // The connection is not cached, so the caller owns it and must close and
                    // dispose it, and Close and CloseAll never reach it.
                    conn = new SQLiteConnection(string.Format("data source={0};Version=3;Synchronous=OFF;Journal Mode=OFF;Pooling=True;Cache Size=10240;Page Size=16384;", filePath));
                    conn.Open();
                    return conn;
                }
            }
            catch (Exception e)
            {
                MyLog.DalSqlite.Print.Error("连接临时数据库失败:" + e.Message, e);
                return null;
            }
        }
        /// <summary>
        /// 关闭所有数据库
        /// </summary>
        public static bool CloseAll()
        {
            // Each cached connection goes through _close, which catches its own errors and returns
            // false. Those results are ignored, so the method returns true unless enumerating the
            // dictionary throws. _close leaves the dictionary unchanged during the loop, and the
            // entries stay cached, so the next request for a key reconnects through the
            // ObjectDisposedException handler.
            try
            {
                foreach (int key in dicConnections.Keys)
                {
                    _close(key);
                }
                return true;
            }
            catch (Exception e)
            {
                MyLog.DalSqlite.Print.Error("关闭全部数据库连接失败:" + e.Message, e);
                return false;
            }
        }

        /// <summary>
        /// Closes and disposes the connection cached under the key's hash code and returns _close's
        /// result. The entry stays in the dictionary, and only DeleteDataBase also removes it.
        /// </summary>
        public static bool Close(DBKey key)
        {
            return _close(key.GetHashCode());
        }

        /// <summary>
        /// Returns false when nothing is cached under the hash, when the connection is not Closed
        /// after Close, or when any step throws, which is logged. It returns true only after the
        /// connection has been closed and disposed.
        /// </summary>
        private static bool _close(int key)
        {
            try
            {
                SQLiteConnection conn = new SQLiteConnection();
                if (dicConnections.TryGetValue(key, out conn))
                {
                    // ClearPool empties the pool that belongs to this connection's settings, and
                    // this happens before the connection itself is closed.
                    SQLiteConnection.ClearPool(conn);
                    conn.Close();
                    // A disposed connection throws on State, so the state is read before Dispose.
                    ConnectionState state = conn.State;
                    conn.Dispose();
                    // This runs at most once. It reports true only when the connection was in the
                    // Closed state when it was disposed.
                    while (state == ConnectionState.Closed)
                    {
                        // Clearing the local variable does not touch the dictionary, which still
                        // holds the disposed object.
                        conn = null;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                // After logging, control falls through to return false, and the cached entry is
                // left as it was.
                MyLog.DalSqlite.Print.Error("关闭数据库连接失败" + e);
            }
            return false;
        }

        /// <summary>
        /// Removes a key's database. The cached connection is closed, disposed and its pool
        /// cleared, then the entry is removed and the file deleted. The next GetSQLiteConnection
        /// for the key finds no cache entry and no file, so ManagerFile.InitDataBase builds a new
        /// database and the schema is validated again.
        /// </summary>
        public static bool DeleteDataBase(DBKey key)
        {
            try
            {
                // The result of Close is ignored, so a key with no cached connection still goes on
                // to removal and file deletion.
                ManagerConnection.Close(key);
                dicConnections.Remove(key.GetHashCode());
                ManagerFile.DeletaDataBase(key);
                // True means that no step threw, and nothing more is checked.
                return true;
            }
            catch (Exception e)
            {
                MyLog.DalSqlite.Print.Error("删除数据库失败:" + e.Message, e);
            }
            return false;
        }


        #region 数据库安装

        /// <summary>
        /// Describes the wanted schema of one table, which CheckTable turns into SQL. TableName is
        /// wrapped in brackets, and Fields become column definitions in list order. KeyStringList
        /// entries are pasted unchanged after the columns inside CREATE TABLE, while
        /// IndexStringList entries are whole statements run on their own.
        /// </summary>
        public class TableStructure
        {
            private string tbName = string.Empty;           //表名
            private List<TableField> fields = new List<TableField>();  // 相对数据库 module 中的属性比  SQLite 增加（field，type） 字段
            /// <summary>
            /// Table constraint clauses such as PRIMARY KEY or FOREIGN KEY, written as SQL text
            /// without a trailing comma, because CheckTable adds the separators.
            /// </summary>
            private List<string> keyStringList = new List<string>();
            /// <summary>
            /// Complete CREATE INDEX statements. CheckTable runs them on every validation, so
            /// without IF NOT EXISTS they would fail once the index exists.
            /// </summary>
            private List<string> indexStringList = new List<string>();

            public string TableName
            {
                get { return tbName; }
                set { tbName = value; }
            }

            public List<TableField> Fields
            {
                get { return fields; }
                set { fields = value; }
            }

            public List<string> KeyStringList
            {
                get { return keyStringList; }
                set { keyStringList = value; }
            }

            public List<string> IndexStringList
            {
                get { return indexStringList; }
                set { indexStringList = value; }
            }
        }

        /// <summary>
        /// A column given as a name plus the rest of its definition. Type carries the declared type
        /// and any constraints, such as NOT NULL or DEFAULT 0, and is pasted unchanged into both
        /// CREATE TABLE and ALTER TABLE ADD COLUMN.
        /// </summary>
        public class TableField
        {
            private string name = string.Empty;//名称
            private string type = string.Empty;//类型

            public TableField(string name, string type)
            {
                this.name = name;
                this.type = type;
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public string Type
            {
                get { return type; }
                set { type = value; }
            }
        }

        /// <summary>
        /// Each braced block builds one table's description and checks it at once. A failure while
        /// checking one table is caught inside CheckTable and does not stop the rest. To add a
        /// column, append a TableField to its table's block: new databases get it from CREATE
        /// TABLE, and existing ones from ALTER TABLE the next time a connection for that key is
        /// created.
        /// </summary>
        private static void ValidateDBSchema(DBKey key)
        {
            // table Account
            {
                TableStructure tb = new TableStructure();
                tb.TableName = "Account";
                // SQLite accepts these type names as written and ignores a length in parentheses,
                // and affinity follows from the name. For example, TEXT(32) gives TEXT,
                // SMALLINT(2) gives INTEGER because it contains INT, DOUBLE gives REAL, and
                // TIMESTAMP, BOOL, LONG or DATETIME give NUMERIC.
                tb.Fields.Add(new TableField("Accountuuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("AccountSID", "TEXT(50)"));
                // AccountID is NOT NULL without a default, so every Account insert must supply it,
                // and such a column could not be added to an existing table by ALTER TABLE.
                tb.Fields.Add(new TableField("AccountID", "INTEGER NOT NULL"));
                tb.Fields.Add(new TableField("LocalState", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("BudgetTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("RegionsTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("ExcludeIpsTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("Tag", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("Type", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("AccountName", "TEXT(50)"));
                tb.Fields.Add(new TableField("Balance", "DOUBLE"));
                tb.Fields.Add(new TableField("TotalCost", "DOUBLE"));
                tb.Fields.Add(new TableField("TotalPay", "DOUBLE"));
                tb.Fields.Add(new TableField("Budget", "DOUBLE"));
                tb.Fields.Add(new TableField("Regions", "TEXT"));
                tb.Fields.Add(new TableField("ExcludeIps", "TEXT"));
                // CheckTable compares column names case-sensitively with those GetTableColumns
                // reports, so the lowercase spelling here must stay as existing databases report
                // it.
                tb.Fields.Add(new TableField("domains", "TEXT(100)"));
                tb.Fields.Add(new TableField("CreateTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("UpdateTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("DailyPriceModTimes", "INTEGER"));
                tb.Fields.Add(new TableField("TagBackup", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("BudgetBackup", "DOUBLE"));
                tb.Fields.Add(new TableField("RegionsBackup", "TEXT"));
                tb.Fields.Add(new TableField("ExcludeIpsBackup", "TEXT"));
                tb.Fields.Add(new TableField("RCost", "DOUBLE"));
                tb.Fields.Add(new TableField("RCpc", "DOUBLE"));
                tb.Fields.Add(new TableField("RClick", "INTEGER"));
                tb.Fields.Add(new TableField("RCtr", "INTEGER"));
                tb.Fields.Add(new TableField("RAvgRank", "DOUBLE"));
                tb.Fields.Add(new TableField("RKeyCount", "INTEGER"));
                tb.Fields.Add(new TableField("RTs", "INTEGER"));
                tb.Fields.Add(new TableField("RImpression", "INTEGER"));
                tb.Fields.Add(new TableField("Company", "TEXT"));        // 企业推广账户名称
                tb.Fields.Add(new TableField("SmallAccount", "TEXT"));   // 所属小助手，为空表示还没有被分配
                tb.Fields.Add(new TableField("CostCurrent", "DOUBLE"));
                tb.Fields.Add(new TableField("CostYestoday", "DOUBLE"));
                tb.Fields.Add(new TableField("CostBeforeYesterday", "DOUBLE"));
                tb.Fields.Add(new TableField("CostUpdateTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("Product", "TEXT"));
                tb.Fields.Add(new TableField("Clusters", "TEXT"));
                tb.Fields.Add(new TableField("TransIndustry", "TEXT"));
                tb.Fields.Add(new TableField("TransIndustryTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("ClickType", "SMALLINT(2)"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Accountuuid] ASC)");
                // Index statements live in IndexStringList rather than the key list because they
                // are separate statements, not clauses inside CREATE TABLE.
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS AccountIndexAccountID On [Account] (AccountID ASC);");
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS AccountIndexLocalState On [Account] (LocalState ASC);");
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS AccountIndexTag On [Account] (Tag ASC);");
                CheckTable(key, tb);
            }
            // table Plan
            {
                TableStructure tb = new TableStructure();
                tb.TableName = "Plan";
                tb.Fields.Add(new TableField("Planuuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("Accountuuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("AccountID", "INTEGER"));
                tb.Fields.Add(new TableField("CpcPlanId", "INTEGER"));
                tb.Fields.Add(new TableField("IsNew", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("LocalState", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("Tag", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("RepeatTag", "INT"));
                tb.Fields.Add(new TableField("BudgetTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("ExcludeIpsTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("RegionsTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("NegativeWordsTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("ExactNegativeWordsTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("ShowProbTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("PauseTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("JoinUnionTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("CpcPlanNameTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("OfflineTimeTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("ScheduleTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("CpcPlanName", "TEXT(50)"));
                tb.Fields.Add(new TableField("Budget", "DOUBLE"));
                tb.Fields.Add(new TableField("ShowProb", "SMALLINT(4)"));
                tb.Fields.Add(new TableField("Pause", "BOOL(1)"));
                tb.Fields.Add(new TableField("JoinUnion", "BOOL(1)"));
                tb.Fields.Add(new TableField("UntionPrice", "DOUBLE"));
                tb.Fields.Add(new TableField("Status", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("Regions", "TEXT"));
                tb.Fields.Add(new TableField("ExcludeIps", "TEXT"));
                tb.Fields.Add(new TableField("NegativeWords", "TEXT"));
                tb.Fields.Add(new TableField("ExactNegativeWords", "TEXT"));
                tb.Fields.Add(new TableField("OfflineTime", "TEXT"));
                tb.Fields.Add(new TableField("Schedule", "TEXT"));
                tb.Fields.Add(new TableField("IsAccountRegions", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("CreateTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("UpdateTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("RCost", "DOUBLE"));
                tb.Fields.Add(new TableField("RCpc", "DOUBLE"));
                tb.Fields.Add(new TableField("RClick", "INTEGER"));
                tb.Fields.Add(new TableField("RImpression", "INTEGER"));
                tb.Fields.Add(new TableField("RCtr", "DOUBLE"));
                tb.Fields.Add(new TableField("RAvgRank", "DOUBLE"));
                tb.Fields.Add(new TableField("RKeyCount", "INTEGER"));
                tb.Fields.Add(new TableField("RTs", "INTEGER"));
                tb.Fields.Add(new TableField("TagBackup", "INTEGER"));
                tb.Fields.Add(new TableField("BudgetBackup", "DOUBLE"));
                tb.Fields.Add(new TableField("ShowProbBackup", "INTEGER"));
                tb.Fields.Add(new TableField("PauseBackup", "BOOL(1)"));
                tb.Fields.Add(new TableField("JoinUnionBackup", "BOOL(1)"));
                tb.Fields.Add(new TableField("RegionsBackup", "TEXT"));
                tb.Fields.Add(new TableField("ExcludeIpsBackup", "TEXT"));
                tb.Fields.Add(new TableField("NegativeWordsBackup", "TEXT"));
                tb.Fields.Add(new TableField("ExactNegativeWordsBackup", "TEXT"));
                tb.Fields.Add(new TableField("CpcPlanNameBackup", "TEXT"));
                tb.Fields.Add(new TableField("OfflineTimeBackup", "TEXT"));
                tb.Fields.Add(new TableField("ScheduleBackup", "TEXT"));
                tb.Fields.Add(new TableField("MobilePriceRate", "DOUBLE"));
                tb.Fields.Add(new TableField("MobilePriceRateBackup", "DOUBLE"));
                tb.Fields.Add(new TableField("MobilePriceRateTag", "SMALLINT"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Planuuid] ASC)");
                tb.KeyStringList.Add("CONSTRAINT fkey0 FOREIGN KEY ([Accountuuid]) REFERENCES [Account] ([Accountuuid])");
                // index
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS plan_index_cpcplanid  ON [Plan] (CpcPlanId DESC);");
                CheckTable(key, tb);
            }
            // table Group
            {
                TableStructure tb = new TableStructure();
                // Group is an SQL keyword. It works as a table name because CheckTable and the
                // index statements always enclose it in brackets.
                tb.TableName = "Group";
                tb.Fields.Add(new TableField("Groupuuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("Planuuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("CpcPlanId", "LONG"));
                tb.Fields.Add(new TableField("GroupID", "LONG"));
                tb.Fields.Add(new TableField("CpcGrpId", "LONG"));
                tb.Fields.Add(new TableField("GroupType", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("Memo", "TEXT"));
                tb.Fields.Add(new TableField("IsNew", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("LocalState", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("Tag", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("RepeatTag", "INT"));
                tb.Fields.Add(new TableField("GroupNameTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("MaxPriceTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("PauseTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("NegativeWordsTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("ExactNegativeWordsTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("GroupName", "TEXT(50)"));
                tb.Fields.Add(new TableField("MaxPrice", "DOUBLE"));
                tb.Fields.Add(new TableField("NegativeWords", "TEXT"));
                tb.Fields.Add(new TableField("ExactNegativeWords", "TEXT"));
                tb.Fields.Add(new TableField("Status", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("Pause", "BOOL(2)"));
                tb.Fields.Add(new TableField("CreateTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("UpdateTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("RCost", "DOUBLE"));
                tb.Fields.Add(new TableField("RCpc", "DOUBLE"));
                tb.Fields.Add(new TableField("RClick", "INTEGER"));
                tb.Fields.Add(new TableField("RImpression", "INTEGER"));
                tb.Fields.Add(new TableField("RCtr", "INTEGER"));
                tb.Fields.Add(new TableField("RAvgRank", "DOUBLE"));
                tb.Fields.Add(new TableField("RKeyCount", "INTEGER"));
                tb.Fields.Add(new TableField("RTs", "INTEGER"));
                tb.Fields.Add(new TableField("GroupNameBackup", "TEXT"));
                tb.Fields.Add(new TableField("TagBackup", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("NegativeWordsBackup", "TEXT"));
                tb.Fields.Add(new TableField("ExactNegativeWordsBackup", "TEXT"));
                tb.Fields.Add(new TableField("MaxPriceBackup", "DOUBLE"));
                tb.Fields.Add(new TableField("PauseBackup", "BOOL(2)"));
                tb.Fields.Add(new TableField("localstatecount", "INTEGER"));
                tb.Fields.Add(new TableField("tagcount", "INTEGER"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Groupuuid] ASC)");
                tb.KeyStringList.Add("CONSTRAINT fkey0 FOREIGN KEY ([Planuuid]) REFERENCES [] ([])");
                // index
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS group_index_cpcplanid  ON [Group] (CpcPlanId DESC);");

                CheckTable(key, tb);
            }
            // table Idea
            {
                TableStructure tb = new TableStructure();
                tb.TableName = "Idea";
                tb.Fields.Add(new TableField("Ideauuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("Groupuuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("Planuuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("CpcPlanId", "INTEGER"));
                tb.Fields.Add(new TableField("GroupID", "INTEGER"));
                tb.Fields.Add(new TableField("IdeaID", "INTEGER"));
                tb.Fields.Add(new TableField("IsNew", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("Tag", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("LocalState", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("RepeatTag", "INT"));
                tb.Fields.Add(new TableField("TitleTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("Description1Tag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("Description2Tag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("VisitUrlTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("ShowUrlTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("PauseTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("Pause", "BOOL(2)"));
                tb.Fields.Add(new TableField("Status", "SMALLINT(3)"));
                tb.Fields.Add(new TableField("Title", "TEXT(100)"));
                tb.Fields.Add(new TableField("Description1", "TEXT(100)"));
                tb.Fields.Add(new TableField("Description2", "TEXT(100)"));
                tb.Fields.Add(new TableField("VisitUrl", "TEXT"));
                tb.Fields.Add(new TableField("ShowUrl", "TEXT"));
                // TIME, like TIMESTAMP and DATETIME elsewhere, carries NUMERIC affinity in SQLite.
                tb.Fields.Add(new TableField("CreateTime", "TIME"));
                tb.Fields.Add(new TableField("UpdateTime", "TIME"));
                tb.Fields.Add(new TableField("TagBackup", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("TitleBackup", "TEXT(100)"));
                tb.Fields.Add(new TableField("Description1Backup", "TEXT(100)"));
                tb.Fields.Add(new TableField("Description2Backup", "TEXT(100)"));
                tb.Fields.Add(new TableField("VisitUrlBackup", "TEXT"));
                tb.Fields.Add(new TableField("ShowUrlBackup", "TEXT"));
                tb.Fields.Add(new TableField("PauseBackup", "BOOL(2)"));
                tb.Fields.Add(new TableField("RCost", "DOUBLE"));
                tb.Fields.Add(new TableField("RCpc", "DOUBLE"));
                tb.Fields.Add(new TableField("RClick", "INTEGER"));
                tb.Fields.Add(new TableField("RImpression", "INTEGER"));
                tb.Fields.Add(new TableField("RCtr", "INTEGER"));
                tb.Fields.Add(new TableField("RAvgRank", "DOUBLE"));
                tb.Fields.Add(new TableField("RKeyCount", "INTEGER"));
                tb.Fields.Add(new TableField("RTs", "INTEGER"));
                tb.Fields.Add(new TableField("MobileVisitUrl", "TEXT"));
                tb.Fields.Add(new TableField("MobileVisitUrlBackup", "TEXT"));
                tb.Fields.Add(new TableField("MobileVisitUrlTag", "SMALLINT"));
                tb.Fields.Add(new TableField("MobileShowUrl", "TEXT"));
                tb.Fields.Add(new TableField("MobileShowUrlBackup", "TEXT"));
                tb.Fields.Add(new TableField("MobileShowUrlTag", "SMALLINT"));

                // On an existing database, ALTER TABLE appends columns missing from this block at
                // the end of the table, in the order they are listed here.
                tb.Fields.Add(new TableField("ShadowStatus", "SMALLINT(3)"));
                tb.Fields.Add(new TableField("AuditFailedReason", "TEXT"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Ideauuid] DESC)");
                tb.KeyStringList.Add("CONSTRAINT fkey0 FOREIGN KEY ([Groupuuid]) REFERENCES [Group] ([Groupuuid])");
                tb.KeyStringList.Add("CONSTRAINT fkey1 FOREIGN KEY ([Planuuid]) REFERENCES [] ([])");
                // index
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS idea_index_cpcplanid  ON [Idea] (CpcPlanId DESC);");
                // Indexing Groupuuid supports finding a group's ideas, and the KeyWord and
                // Extraidea tables get the same kind of index.
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS idea_index_groupuuid  ON [Idea] (Groupuuid ASC);");
                CheckTable(key, tb);
            }
            // table Keyword
            {
                //  keyword 表的结构
                TableStructure tb = new TableStructure();
                // SQLite matches table names case-insensitively, so SQL elsewhere may write this
                // table as keyword or KeyWord.
                tb.TableName = "KeyWord";
                tb.Fields.Add(new TableField("KeyWorduuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("Planuuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("Groupuuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("CpcPlanId", "INTEGER"));
                tb.Fields.Add(new TableField("GroupID", "INTEGER"));
                tb.Fields.Add(new TableField("CpcId", "INTEGER"));
                tb.Fields.Add(new TableField("IsNew", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("LocalState", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("Tag", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("RepeatTag", "INT"));
                tb.Fields.Add(new TableField("PriceTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("VisitUrlTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("MatchTypeTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("PauseTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("IsGroupPriceTag", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("Cpc", "TEXT(50)"));
                tb.Fields.Add(new TableField("Price", "DOUBLE"));
                tb.Fields.Add(new TableField("VisitUrl", "TEXT"));
                tb.Fields.Add(new TableField("MatchType", "INT"));
                tb.Fields.Add(new TableField("Pause", "BOOL(2)"));
                tb.Fields.Add(new TableField("Status", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("IsGroupPrice", "BOOL"));
                tb.Fields.Add(new TableField("IsShow", "SMALLINT"));
                tb.Fields.Add(new TableField("CpcQuality", "INTEGER"));
                tb.Fields.Add(new TableField("CpcMobileQuality", "INTEGER"));
                tb.Fields.Add(new TableField("CreateTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("UpdateTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("RCost", "DOUBLE"));
                tb.Fields.Add(new TableField("RCpc", "DOUBLE"));
                tb.Fields.Add(new TableField("RClick", "INTEGER"));
                tb.Fields.Add(new TableField("RImpression", "INTEGER"));
                tb.Fields.Add(new TableField("RCtr", "INTEGER"));
                tb.Fields.Add(new TableField("RAvgRank", "DOUBLE"));
                tb.Fields.Add(new TableField("RKeyCount", "INTEGER"));
                tb.Fields.Add(new TableField("RTs", "INTEGER"));
                tb.Fields.Add(new TableField("TagBackup", "INTEGER"));
                tb.Fields.Add(new TableField("PriceBackup", "DOUBLE"));
                tb.Fields.Add(new TableField("VisitUrlBackup", "TEXT"));
                tb.Fields.Add(new TableField("MatchTypeBackup", "INTEGER"));
                tb.Fields.Add(new TableField("PauseBackup", "BOOL"));
                tb.Fields.Add(new TableField("IsGroupPriceBackup", "BOOL"));
                tb.Fields.Add(new TableField("MobileVisitUrl", "TEXT"));
                tb.Fields.Add(new TableField("MobileVisitUrlBackup", "TEXT"));
                tb.Fields.Add(new TableField("MobileVisitUrlTag", "SMALLINT"));
                tb.Fields.Add(new TableField("NotShowReason", "TEXT"));
                tb.Fields.Add(new TableField("AuditFailedReason", "TEXT"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([KeyWorduuid] ASC)");
                tb.KeyStringList.Add("CONSTRAINT fkey0 FOREIGN KEY ([Planuuid]) REFERENCES [] ([])");
                tb.KeyStringList.Add("CONSTRAINT fkey1 FOREIGN KEY ([Groupuuid]) REFERENCES [Group] ([Groupuuid])");
                // index
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS keyword_index_cpcplanid  ON [KeyWord] (CpcPlanId DESC);");
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS keyword_index_groupuuid  ON [KeyWord] (Groupuuid ASC);");
                CheckTable(key, tb);
            }
            // table Extraidea
            {
                TableStructure tb = new TableStructure();
                tb.TableName = "Extraidea";
                // Type keywords are case-insensitive to SQLite, so the lowercase not null here
                // acts the same as NOT NULL in the other blocks.
                tb.Fields.Add(new TableField("Extraideauuid", "TEXT not null"));
                tb.Fields.Add(new TableField("ExtraideaId", "BIGINT"));
                tb.Fields.Add(new TableField("Planuuid", "TEXT not null"));
                tb.Fields.Add(new TableField("CpcPlanId", "BIGINT"));
                tb.Fields.Add(new TableField("Groupuuid", "TEXT not null"));
                tb.Fields.Add(new TableField("GroupId", "BIGINT"));
                tb.Fields.Add(new TableField("IsNew", "INT"));
                tb.Fields.Add(new TableField("Tag", "INT"));
                tb.Fields.Add(new TableField("LocalState", "INT"));
                tb.Fields.Add(new TableField("Pause", "BOOL"));
                tb.Fields.Add(new TableField("PauseTag", "INT"));
                tb.Fields.Add(new TableField("PauseBackup", "BOOL"));
                tb.Fields.Add(new TableField("SubchainStatus", "INT"));
                tb.Fields.Add(new TableField("PicStatus", "INT"));
                tb.Fields.Add(new TableField("CreateTime", "DATETIME"));
                tb.Fields.Add(new TableField("UpdateTime", "DATETIME"));
                tb.Fields.Add(new TableField("DeviceType", "INT"));
                tb.Fields.Add(new TableField("Validity", "INT"));

                // These four columns are nullable and have no key or unique constraint, so ALTER
                // TABLE can add them to Extraidea tables that lack them.
                tb.Fields.Add(new TableField("ShadowPicStatus", "INT"));
                tb.Fields.Add(new TableField("ShadowSubchainStatus", "INT"));
                tb.Fields.Add(new TableField("SubchainAuditFailedReason", "TEXT"));
                tb.Fields.Add(new TableField("PicAuditFailedReason", "TEXT"));

                // key
                tb.KeyStringList.Add("primary key ([Extraideauuid])");
                // index
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS extraidea_index_cpcplanid  ON [Extraidea] (CpcPlanId DESC);");
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS extraidea_index_groupuuid  ON [Extraidea] (Groupuuid ASC);");
                CheckTable(key, tb);
            }
            // table ExtraideaPic
            {
                TableStructure tb = new TableStructure();
                tb.TableName = "ExtraideaPic";
                tb.Fields.Add(new TableField("Picuuid", "TEXT NOT NULL"));
                tb.Fields.Add(new TableField("Pic", "TEXT"));
                tb.Fields.Add(new TableField("PicBackup", "TEXT"));
                tb.Fields.Add(new TableField("PicTag", "INT"));
                tb.Fields.Add(new TableField("PicUrl", "TEXT"));
                tb.Fields.Add(new TableField("PicUrlBackup", "TEXT"));
                tb.Fields.Add(new TableField("PicUrlTag", "INT"));
                tb.Fields.Add(new TableField("PicCdnUrl", "TEXT"));
                tb.Fields.Add(new TableField("Extraideauuid", "TEXT"));
                tb.Fields.Add(new TableField("PicId", "INT"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Picuuid] ASC)");
                // SQLite does not require constraint names to be unique across tables, so several
                // tables here reuse fkey0 while this one carries a longer name.
                tb.KeyStringList.Add("CONSTRAINT FKF023FE6049815D38 FOREIGN KEY ([Extraideauuid]) REFERENCES [Extraidea] ([Extraideauuid])");
                CheckTable(key, tb);
            }
            // table ExtraideaSubchain
            {
                TableStructure tb = new TableStructure();
                tb.TableName = "ExtraideaSubchain";
                tb.Fields.Add(new TableField("Subchainuuid", "TEXT NOT NULL"));
                tb.Fields.Add(new TableField("Name", "TEXT"));
                tb.Fields.Add(new TableField("NameBackup", "TEXT"));
                tb.Fields.Add(new TableField("NameTag", "INT"));
                tb.Fields.Add(new TableField("Url", "TEXT"));
                tb.Fields.Add(new TableField("UrlBackup", "TEXT"));
                tb.Fields.Add(new TableField("UrlTag", "INT"));
                tb.Fields.Add(new TableField("Rank", "INT"));
                tb.Fields.Add(new TableField("Extraideauuid", "TEXT"));
                tb.Fields.Add(new TableField("SubchainId", "INT"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Subchainuuid] ASC)");
                tb.KeyStringList.Add("CONSTRAINT FK2B9EE39149815D38 FOREIGN KEY ([Extraideauuid]) REFERENCES [Extraidea] ([Extraideauuid])");
                CheckTable(key, tb);
            }
            // table IdeaShadow
            {
                // This block mirrors part of Idea's columns under the same keys. The tables are
                // created and extended separately, so a column added to Idea appears here only if
                // it is also listed in this block.
                TableStructure tb = new TableStructure();
                tb.TableName = "IdeaShadow";
                tb.Fields.Add(new TableField("Ideauuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("Groupuuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("Planuuid", "TEXT(32) NOT NULL"));
                tb.Fields.Add(new TableField("CpcPlanId", "INTEGER"));
                tb.Fields.Add(new TableField("GroupID", "INTEGER"));
                tb.Fields.Add(new TableField("IdeaID", "INTEGER"));
                tb.Fields.Add(new TableField("IsNew", "SMALLINT(1)"));
                tb.Fields.Add(new TableField("Tag", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("LocalState", "SMALLINT(2)"));
                tb.Fields.Add(new TableField("Pause", "BOOL(2)"));
                tb.Fields.Add(new TableField("Status", "SMALLINT(3)"));
                tb.Fields.Add(new TableField("Title", "TEXT(100)"));
                tb.Fields.Add(new TableField("Description1", "TEXT(100)"));
                tb.Fields.Add(new TableField("Description2", "TEXT(100)"));
                tb.Fields.Add(new TableField("VisitUrl", "TEXT"));
                tb.Fields.Add(new TableField("ShowUrl", "TEXT"));
                tb.Fields.Add(new TableField("CreateTime", "TIME"));
                tb.Fields.Add(new TableField("UpdateTime", "TIME"));
                tb.Fields.Add(new TableField("RCost", "DOUBLE"));
                tb.Fields.Add(new TableField("RCpc", "DOUBLE"));
                tb.Fields.Add(new TableField("RClick", "INTEGER"));
                tb.Fields.Add(new TableField("RImpression", "INTEGER"));
                tb.Fields.Add(new TableField("RCtr", "INTEGER"));
                tb.Fields.Add(new TableField("MobileVisitUrl", "TEXT"));
                tb.Fields.Add(new TableField("MobileShowUrl", "TEXT"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Ideauuid] DESC)");
                tb.KeyStringList.Add("CONSTRAINT fkey0 FOREIGN KEY ([Groupuuid]) REFERENCES [Group] ([Groupuuid])");
                tb.KeyStringList.Add("CONSTRAINT fkey1 FOREIGN KEY ([Planuuid]) REFERENCES [] ([])");
                CheckTable(key, tb);
            }
            // table ExtraShadowIdea
            {
                // This block mirrors part of Extraidea's columns, and like IdeaShadow it is
                // extended only through its own field list.
                TableStructure tb = new TableStructure();
                tb.TableName = "ExtraShadowIdea";
                tb.Fields.Add(new TableField("Extraideauuid", "TEXT NOT NULL"));
                tb.Fields.Add(new TableField("ExtraideaId", "BIGINT"));
                tb.Fields.Add(new TableField("Planuuid", "TEXT NOT NULL"));
                tb.Fields.Add(new TableField("CpcPlanId", "BIGINT"));
                tb.Fields.Add(new TableField("Groupuuid", "TEXT NOT NULL"));
                tb.Fields.Add(new TableField("GroupId", "BIGINT"));
                tb.Fields.Add(new TableField("IsNew", "INT"));
                tb.Fields.Add(new TableField("Tag", "INT"));
                tb.Fields.Add(new TableField("LocalState", "INT"));
                tb.Fields.Add(new TableField("Pause", "BOOL"));
                tb.Fields.Add(new TableField("SubchainStatus", "INT"));
                tb.Fields.Add(new TableField("PicStatus", "INT"));
                tb.Fields.Add(new TableField("CreateTime", "DATETIME"));
                tb.Fields.Add(new TableField("UpdateTime", "DATETIME"));
                tb.Fields.Add(new TableField("DeviceType", "INT"));
                tb.Fields.Add(new TableField("Validity", "INT"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Extraideauuid])");
                CheckTable(key, tb);
            }
            // table ExtraShadowIdeaPic
            {
                TableStructure tb = new TableStructure();
                tb.TableName = "ExtraShadowIdeaPic";
                tb.Fields.Add(new TableField("Picuuid", "TEXT NOT NULL"));
                tb.Fields.Add(new TableField("Pic", "TEXT"));
                tb.Fields.Add(new TableField("PicUrl", "TEXT"));
                tb.Fields.Add(new TableField("PicCdnUrl", "TEXT"));
                tb.Fields.Add(new TableField("Extraideauuid", "TEXT"));
                tb.Fields.Add(new TableField("PicId", "INT"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Picuuid] ASC)");
                // An unnamed FOREIGN KEY clause is accepted. It points at ExtraShadowIdea rather
                // than Extraidea.
                tb.KeyStringList.Add("FOREIGN KEY ([Extraideauuid]) REFERENCES [ExtraShadowIdea] ([Extraideauuid])");
                CheckTable(key, tb);
            }
            // table ExtraShadowIdeaSubchain
            {
                TableStructure tb = new TableStructure();
                tb.TableName = "ExtraShadowIdeaSubchain";
                tb.Fields.Add(new TableField("Subchainuuid", "TEXT NOT NULL"));
                tb.Fields.Add(new TableField("Name", "TEXT"));
                tb.Fields.Add(new TableField("Url", "TEXT"));
                tb.Fields.Add(new TableField("Rank", "INT"));
                tb.Fields.Add(new TableField("Extraideauuid", "TEXT"));
                tb.Fields.Add(new TableField("SubchainId", "INT"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Subchainuuid] ASC)");
                tb.KeyStringList.Add("FOREIGN KEY ([Extraideauuid]) REFERENCES [ExtraShadowIdea] ([Extraideauuid])");
                CheckTable(key, tb);
            }
            //table UuidGenerator
            {
                TableStructure tb = new TableStructure();
                tb.TableName = "UuidGenerator";
                tb.Fields.Add(new TableField("UuidType", "SMALLINT NOT NULL"));
                // With DEFAULT 0, an insert that leaves out CurrentMax stores 0. Because the
                // column is NOT NULL with a non-null default, ALTER TABLE could add it to an
                // existing table.
                tb.Fields.Add(new TableField("CurrentMax", "INTEGER NOT NULL DEFAULT 0"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([UuidType] ASC)");
                CheckTable(key, tb);
            }
            //table ReportDay
            {
                TableStructure tb = new TableStructure();
                tb.TableName = "ReportDay";
                tb.Fields.Add(new TableField("ReportDayuuid", "TEXT NOT NULL"));
                tb.Fields.Add(new TableField("Accountuuid", "TEXT"));
                tb.Fields.Add(new TableField("RType", "INTEGER"));
                // The type name DateTime gets NUMERIC affinity the same as DATETIME, because
                // SQLite compares type names without regard to case.
                tb.Fields.Add(new TableField("RDateTime", "DateTime"));
                tb.Fields.Add(new TableField("AccountID", "LONG"));
                tb.Fields.Add(new TableField("PlanID", "LONG"));
                tb.Fields.Add(new TableField("GroupID", "LONG"));
                tb.Fields.Add(new TableField("KeywordID", "LONG"));
                tb.Fields.Add(new TableField("IdeaID", "LONG"));
                tb.Fields.Add(new TableField("RCost", "DOUBLE"));
                tb.Fields.Add(new TableField("RCpc", "DOUBLE"));
                tb.Fields.Add(new TableField("RClick", "INTEGER"));
                tb.Fields.Add(new TableField("RImpression", "INTEGER"));
                tb.Fields.Add(new TableField("RCtr", "INTEGER"));
                tb.Fields.Add(new TableField("AccountName", "TEXT"));
                tb.Fields.Add(new TableField("PlanName", "TEXT"));
                tb.Fields.Add(new TableField("GroupName", "TEXT"));
                tb.Fields.Add(new TableField("KeywordName", "TEXT"));
                tb.Fields.Add(new TableField("IdeaTitle", "TEXT"));
                tb.Fields.Add(new TableField("IdeaDes1", "TEXT"));
                tb.Fields.Add(new TableField("IdeaDes2", "TEXT"));
                tb.Fields.Add(new TableField("IdeaVisitUrl", "TEXT"));
                tb.Fields.Add(new TableField("IdeaShowUrl", "TEXT"));
                tb.Fields.Add(new TableField("IdeaVisitUrl4Mobile", "TEXT"));
                tb.Fields.Add(new TableField("IdeaShowUrl4Mobile", "TEXT"));
                tb.Fields.Add(new TableField("RAvgRank", "DOUBLE"));
                tb.Fields.Add(new TableField("RKeyCount", "INTEGER"));
                tb.Fields.Add(new TableField("RTs", "INTEGER"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([ReportDayuuid] ASC)");
                // normal_key
                tb.KeyStringList.Add("CONSTRAINT fkey0 FOREIGN KEY ([Accountuuid]) REFERENCES [Account] ([Accountuuid])");
                // normal_index
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS ReportAccountID ON [ReportDay] (AccountID ASC);");
                // RDateTime is indexed descending so that report rows are indexed by date, newest
                // first.
                tb.IndexStringList.Add("CREATE INDEX IF NOT EXISTS ReportAccountRIndex ON [ReportDay] (RDateTime DESC);");
                CheckTable(key, tb);
            }
            //table AdvanceSearch
            {
                // The saved search templates of MAdvanceSearch; DAccount.Delete clears it with the
                // account's other tables.
                TableStructure tb = new TableStructure();
                tb.TableName = "AdvanceSearch";
                tb.Fields.Add(new TableField("AdvanceSearchuuid", "TEXT NOT NULL"));
                tb.Fields.Add(new TableField("IsSystem", "BOOL"));
                tb.Fields.Add(new TableField("SearchType", "INTEGER"));
                tb.Fields.Add(new TableField("TemplateName", "TEXT"));
                tb.Fields.Add(new TableField("JsonWhere", "TEXT"));
                tb.Fields.Add(new TableField("CreateTime", "TIMESTAMP"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([AdvanceSearchuuid] ASC)");
                CheckTable(key, tb);
            }
            //table Report
            {
                // Only DAccount.Delete names it, to clear an account's reports.
                TableStructure tb = new TableStructure();
                tb.TableName = "Report";
                tb.Fields.Add(new TableField("Reportuuid", "TEXT NOT NULL"));
                tb.Fields.Add(new TableField("Accountuuid", "TEXT"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Reportuuid] ASC)");
                CheckTable(key, tb);
            }
            //table User
            {
                // The columns DUser writes, plus LastUseTime and Sex that the user lists sort on.
                TableStructure tb = new TableStructure();
                tb.TableName = "User";
                tb.Fields.Add(new TableField("Useruuid", "TEXT NOT NULL"));
                tb.Fields.Add(new TableField("PlatformType", "SMALLINT"));
                tb.Fields.Add(new TableField("UserType", "INTEGER"));
                tb.Fields.Add(new TableField("Role", "INTEGER"));
                tb.Fields.Add(new TableField("Use", "INTEGER"));
                tb.Fields.Add(new TableField("AccountID", "INTEGER"));
                tb.Fields.Add(new TableField("AgentName", "TEXT"));
                tb.Fields.Add(new TableField("Name", "TEXT"));
                tb.Fields.Add(new TableField("LoginNumber", "INTEGER"));
                tb.Fields.Add(new TableField("LoginTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("CreateTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("Company", "TEXT"));
                // LastUseTime and Sex are nullable, so User tables that lack them gain them
                // through ALTER TABLE on the next first connection.
                tb.Fields.Add(new TableField("LastUseTime", "TIMESTAMP"));
                tb.Fields.Add(new TableField("Sex", "TEXT"));
                // key
                tb.KeyStringList.Add("PRIMARY KEY ([Useruuid] ASC)");
                CheckTable(key, tb);
            }
        }
        /// <summary>
        /// Runs three rounds through DUpdateDB.UpdateDB in a fixed order: create the table if it is
        /// absent, add each missing column, then run the index statements. The table must exist
        /// before its columns can be read, and an index on a newly added column needs that column
        /// first.
        /// </summary>
        private static void CheckTable(DBKey dbKey, TableStructure table)
        {
            // Reused for each field, it is true when GetTableColumns does not list the field's
            // name.
            bool noTable = false;
            StringBuilder sb = new StringBuilder();
            List<string> updateSqls = new List<string>();
            try
            {
                //创建数据表
                sb.Append("CREATE TABLE IF NOT EXISTS [" + table.TableName + "] (");
                foreach (TableField field in table.Fields)
                {
                    // Column names are written without brackets here but bracketed in ALTER TABLE
                    // below, so each name must also work unquoted in CREATE TABLE.
                    sb.Append(field.Name + " ");
                    sb.Append(field.Type);
                    sb.Append(",");
                }
                foreach (string item in table.KeyStringList)
                {
                    sb.Append(item);
                    sb.Append(",");
                }
                //移除最后一个“，”
                sb.Remove(sb.Length - 1, 1);
                // The removal above drops the comma after the last field or key, which assumes at
                // least one exists. For UuidGenerator the statement becomes CREATE TABLE IF NOT
                // EXISTS [UuidGenerator] (UuidType SMALLINT NOT NULL,CurrentMax INTEGER NOT NULL
                // DEFAULT 0,PRIMARY KEY ([UuidType] ASC));
                sb.Append(");");
                //字段新增
                updateSqls.Add(sb.ToString());
                // The table has to exist before GetTableColumns reads it, so this call comes
                // before the column round.
                DUpdateDB.UpdateDB(dbKey, updateSqls, null);
                {
                    StringBuilder sbField = new StringBuilder();
                    updateSqls = new List<string>();
                    {
                        // List.Contains uses case-sensitive ordinal string equality, so a field
                        // matches only when its name equals a reported column name exactly.
                        List<string> tbColumns = DUpdateDB.GetTableColumns(dbKey, table.TableName);
                        foreach (TableField field in table.Fields)
                        {
                            sbField = new StringBuilder();
                            noTable = !tbColumns.Contains(field.Name);
                            if (noTable)
                            {
                                sbField.Append("alter table [" + table.TableName + "] ");
                                // SQLite rejects ADD COLUMN for a PRIMARY KEY or UNIQUE column, or
                                // for NOT NULL without a non-null default. A type like TEXT(32)
                                // NOT NULL can be created with a new table but not added to an
                                // existing one.
                                sbField.Append("add column [" + field.Name + "] ");
                                sbField.Append(field.Type + ";");
                                // For example, an Account table lacking ClickType gets alter table
                                // [Account] add column [ClickType] SMALLINT(2);
                                updateSqls.Add(sbField.ToString());
                            }
                        }
                        // All missing columns of the table are sent in one list, which is empty
                        // when none are missing.
                        DUpdateDB.UpdateDB(dbKey, updateSqls, null);
                    }
                }

                // A fresh list keeps the CREATE and ALTER statements from being sent again with
                // the indexes.
                updateSqls = new List<string>();
                foreach (var item in table.IndexStringList)
                {
                    updateSqls.Add(item);
                }
                // The index statements run on every validation and rely on their IF NOT EXISTS.
                DUpdateDB.UpdateDB(dbKey, updateSqls, null);
            }

            catch (Exception e)
            {
                // Any exception ends this table's check at the failing round and is logged.
                // ValidateDBSchema then goes on with the next table, and GetSQLiteConnection still
                // returns the connection.
                MyLog.Windows.Print.Error("ValidateDBSchema CheckTable " + table, e);
            }
        }


        #endregion
    }
}
