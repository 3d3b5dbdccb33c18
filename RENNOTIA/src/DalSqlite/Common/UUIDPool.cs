/*
 * Hands out increasing integer ids, as strings, for one generator type. Ids are reserved from the
 * database in blocks, so the stored maximum is written once per block rather than once per id. The
 * constructor makes sure the type's row in UuidGenerator exists, then reads its CurrentMax into
 * both the current and maximum counters, so the first GenerateUUID call reserves a new block.
 * ClearUuidPool resets both the counters and the stored maximum to zero.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.Common;
using RENNOTIA.Model;
using System.Data.SQLite;

namespace RENNOTIA.DalSqlite.Common
{
    public class UUIDPool
    {
        public int CurUUID
        {
            get { return curUUID; }
            set { curUUID = value; }
        }
        public int MaxUUID
        {
            get { return maxUUID; }
            set { maxUUID = value; }
        }
        public MelrorixEnum.UUIDGeneratorType UUIDType
        {
            get { return uuidType; }
            set { uuidType = value; }
        }
        public int UUIDPoolSize
        {
            get { return uuidPoolSize; }
        }

        DBKey key;
        /// <summary>
        /// Block size: each extension raises the stored maximum by this many ids. It has no setter,
        /// so it stays 500.
        /// </summary>
        int uuidPoolSize = 500;
        int curUUID;
        int maxUUID;
        MelrorixEnum.UUIDGeneratorType uuidType;

        public UUIDPool(DBKey key,MelrorixEnum.UUIDGeneratorType uuidType)
        {
            this.key = key;
            this.uuidType = uuidType;
            // Must run before GetCurMaxUUID so the SELECT finds a row. INSERT OR IGNORE leaves an
            // existing CurrentMax unchanged and otherwise starts it at 0.
            Initialization();
            maxUUID = GetCurMaxUUID();
            // Starting with the current id equal to the maximum makes the first GenerateUUID
            // reserve a block above the stored value; e.g. a stored 1000 gives ids from 1001 on.
            curUUID = maxUUID;
        }
        /// <summary>
        /// 内部方法
        /// </summary>
        void Initialization()
        {   
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("INSERT OR IGNORE INTO [UuidGenerator](UuidType,CurrentMax) VALUES(");
            sbSql.Append(Convert.ToInt16(uuidType));
            sbSql.Append(",0)");

            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction trans = conn.BeginTransaction();
            ManagerSqlite.ExecuteNonQuery(key, sbSql.ToString());
            trans.Commit();

        }
        /// <summary>
        /// 内部方法
        /// </summary>
        int GetCurMaxUUID()
        {
            int curMaxUUID;            
            StringBuilder sbSql = new StringBuilder();
            sbSql=new StringBuilder();
            sbSql.Append("SELECT CurrentMax FROM [UuidGenerator]");
            sbSql.Append(" where UuidType = ");
            sbSql.Append(Convert.ToInt32(UUIDType));
            object isExist = ManagerSqlite.ExecuteScalar(key, sbSql.ToString());
            // The row exists after Initialization, so this is the CurrentMax last written for this
            // type.
            curMaxUUID = Convert.ToInt32(isExist);
           
            return curMaxUUID;
        }
        /// <summary>
        /// 扩展UUID池
        /// </summary>
        void ExtendUuidPool()
        {
            // The new maximum is counted from the current id, not from the old maximum; e.g.
            // current 1000 gives maximum 1500, reserving 1001 to 1500.
            maxUUID = curUUID + uuidPoolSize;
            
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("UPDATE [UuidGenerator] SET CurrentMax=");
            sbSql.Append(maxUUID);
            sbSql.Append(" WHERE UuidType = ");
            sbSql.Append(Convert.ToInt32(UUIDType));
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction trans = conn.BeginTransaction();
            ManagerSqlite.ExecuteNonQuery(key, sbSql.ToString());
            trans.Commit();
        }

        public void ClearUuidPool()
        {
            // After this reset the next GenerateUUID extends from 0 to 500 and returns "1", so
            // numbering starts over for this type.
            CurUUID = 0;
            MaxUUID = 0;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("UPDATE [UuidGenerator] SET CurrentMax=0");
            sbSql.Append(" WHERE UuidType = ");
            sbSql.Append(Convert.ToInt32(UUIDType));
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            DbTransaction trans = conn.BeginTransaction();
            ManagerSqlite.ExecuteNonQuery(key, sbSql.ToString());
            trans.Commit();
        }
        /// <summary>
        /// 取到currentUUID
        /// </summary>
        /// <returns>currentUUID</returns>
        public string GenerateUUID()
        {
            string uuid;
            // A new block is reserved only when the current one is used up; with current and
            // maximum both 1500, the next call first writes 2000 as the stored maximum and then
            // returns "1501".
            if (curUUID >= maxUUID)
            {
                ExtendUuidPool();
            }

            int next;
            curUUID = next = curUUID + 1;
            uuid = next.ToString();
            
            return uuid;
        }
    }
}
