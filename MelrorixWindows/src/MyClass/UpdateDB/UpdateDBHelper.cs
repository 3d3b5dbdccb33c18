/*
 * Upgrades each user's local SQLite database in place and runs per-account pre-queries. Validate
 * and PreQuery follow one pattern: load the user list if it is not loaded yet, then point one
 * reused DBKey at each account's database by setting its Key to the AccountID and call into the
 * Bll layer for that database. Validate first adds missing count columns to the Group table and
 * only then fills them from KeyWord and Idea rows, so the ALTER batch must finish before the
 * UPDATE batch. The private builders return CREATE TABLE IF NOT EXISTS scripts for the Extraidea
 * tables and the backup tables.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace Melrorix.Windows.MyClass.UpdateDB
{
    /// <summary>
    /// 数据库升级
    /// </summary>
    public class UpdateDBHelper
    {
        /// <summary>
        /// 第二次升级数据库字段
        /// </summary>
        /// <returns></returns>
        internal void Validate()
        {
            // One DBKey is reused for every account; Type stays Melrorix and only Key is rewritten
            // per user, so this empty Key is replaced before any query runs.
            DBKey dbkey = new DBKey();
            dbkey.Type = DBType.Melrorix;
            dbkey.Key = string.Empty;

            //更新数据库
            if (BUser.CurrentUsers == null)
            {
                // Loading happens only when the list is null; a list already loaded, even an empty
                // one, is used as it is, and an empty list means no database is touched.
                BUser.LoadingUsers();
            }
            foreach (MUser user in BUser.CurrentUsers)
            {
                // Key selects the account's database by its AccountID as text, e.g. AccountID 1024
                // gives Key "1024".
                dbkey.Key = user.AccountID.ToString();
                // GetUpdateDbList returns an empty list, so this batch holds only the column
                // additions queued below.
                List<string> collection = GetUpdateDbList(dbkey);
                // Both flags are read before any ALTER runs and kept for the whole iteration, so
                // the backfill below happens only in the same call that adds the column; on a
                // later run the column exists, both flags are false and the counts are not
                // recomputed here. The test is a substring match on the stored CREATE TABLE text
                // of Group in sqlite_master.
                bool isLocalStateCountAbsent = BUpdateDB.SelectCount(dbkey, "select count(1) from [sqlite_master] where tbl_name = 'Group' and sql like '%localstatecount%'") == 0;
                bool isTagCountAbsent = BUpdateDB.SelectCount(dbkey, "select count(1) from [sqlite_master] where tbl_name = 'Group' and sql like '%tagcount%'") == 0;
                // The new column defaults to 0, so existing rows hold 0 until the backfill batch
                // runs.
                if (isLocalStateCountAbsent)
                    collection.Add("alter table [Group] add column [localstatecount] integer default 0");
                if (isTagCountAbsent)
                    collection.Add("alter table [Group] add column [tagcount] integer default 0");
                // Must run before the backfill, since the UPDATE statements name columns that only
                // exist after these ALTERs.
                BUpdateDB.UpdateDb(dbkey, collection, null);

                // A fresh list, so the ALTER statements already executed are not sent again.
                collection = new List<string>();
                // The dictionary key is used as the group uuid and its value as the plan uuid, so
                // each group is counted within its own plan.
                Dictionary<string, string> dic = BUpdateDB.GetDistinctPlanuuidAndGrpuuid(dbkey);
                foreach (string grpuuid in dic.Keys)
                {
                    // localstatecount becomes the number of KeyWord rows plus Idea rows in the
                    // group whose LocalState is not 0; e.g. keywords with LocalState 1, 0 and 2
                    // plus one idea with LocalState 1 give 2 + 1 = 3.
                    if (isLocalStateCountAbsent)
                        collection.Add("update [Group] set localstatecount = (select count(1) from [KeyWord] where Planuuid='" + dic[grpuuid] + "' and Groupuuid='" + grpuuid + "' and LocalState != 0)+(select count(1) from [Idea] where Planuuid='" + dic[grpuuid] + "' and Groupuuid='" + grpuuid + "' and LocalState != 0) where Groupuuid='" + grpuuid + "'");
                    // tagcount is counted the same way, from the Tag column instead of LocalState.
                    if (isTagCountAbsent)
                        collection.Add("update [Group] set tagcount = (select count(1) from [KeyWord] where Planuuid='" + dic[grpuuid] + "' and Groupuuid='" + grpuuid + "' and Tag != 0)+(select count(1) from [Idea] where Planuuid='" + dic[grpuuid] + "' and Groupuuid='" + grpuuid + "' and Tag != 0) where Groupuuid='" + grpuuid + "'");
                }
                // Holds one statement per group for each missing column; when neither column was
                // missing the list is empty but is still passed on.
                BUpdateDB.UpdateDb(dbkey, collection, null);
            }
        }

        /// <summary>
        /// Returns a new empty list on every call; adbkey is not read, and Validate appends its own
        /// statements to the result.
        /// </summary>
        internal List<string> GetUpdateDbList(DBKey adbkey)
        {
            List<string> collection = new List<string>();
            return collection;
        }

        /// <summary>
        /// 创建附加创意表
        /// </summary>
        /// <returns></returns>
        private string GetCreateExtraidea()
        {
            // Builds one multi-statement script; every table uses IF NOT EXISTS, so running it
            // against a database that already has them changes nothing. The blank lines only
            // separate statements.
            StringBuilder sql;
            sql = new StringBuilder();
            sql.AppendLine("CREATE TABLE IF NOT EXISTS Extraidea (Extraideauuid TEXT not null, ExtraideaId BIGINT, Planuuid TEXT not null, CpcPlanId BIGINT, Groupuuid TEXT not null, GroupId BIGINT, IsNew INT, Tag INT, LocalState INT, Pause BOOL, PauseTag INT, PauseBackup BOOL, SubchainStatus INT, PicStatus INT, CreateTime DATETIME, UpdateTime DATETIME, DeviceType INT, Validity INT, primary key (Extraideauuid));");
            sql.AppendLine();
            sql.AppendLine();
            sql.AppendLine("CREATE TABLE IF NOT EXISTS ExtraideaBackup ");
            sql.AppendLine("(Extraideauuid TEXT not null, ExtraideaId BIGINT, Planuuid TEXT not null, CpcPlanId BIGINT, Groupuuid TEXT not null, ");
            sql.AppendLine("GroupId BIGINT, IsNew INT, Tag INT, LocalState INT, Pause BOOL, PauseTag INT, PauseBackup BOOL, SubchainStatus INT, ");
            sql.AppendLine("PicStatus INT, CreateTime DATETIME, UpdateTime DATETIME, DeviceType INT, Validity INT, primary key (Extraideauuid));");
            sql.AppendLine();
            sql.AppendLine();
            // ExtraideaPic rows point at their Extraidea row through Extraideauuid with a foreign
            // key; the backup copy below has the same columns without that constraint.
            sql.AppendLine("CREATE TABLE IF NOT EXISTS [ExtraideaPic] (");
            sql.AppendLine("[Picuuid]  TEXT NOT NULL,");
            sql.AppendLine("[Pic]  TEXT,");
            sql.AppendLine("[PicBackup]  TEXT,");
            sql.AppendLine("[PicTag]  INT,");
            sql.AppendLine("[PicUrl]  TEXT,");
            sql.AppendLine("[PicUrlBackup]  TEXT,");
            sql.AppendLine("[PicUrlTag]  INT,");
            sql.AppendLine("[PicCdnUrl]  TEXT,");
            sql.AppendLine("[Extraideauuid]  TEXT,");
            sql.AppendLine("[PicId]  INT,");
            sql.AppendLine("PRIMARY KEY ([Picuuid] ASC),");
            sql.AppendLine("CONSTRAINT [FKF023FE6049815D38] FOREIGN KEY ([Extraideauuid]) REFERENCES [Extraidea] ([Extraideauuid])");
            sql.AppendLine(");");
            sql.AppendLine();
            sql.AppendLine();

            sql.AppendLine("CREATE TABLE IF NOT EXISTS [ExtraideaPicBackup] (");
            sql.AppendLine("[Picuuid]  TEXT NOT NULL,");
            sql.AppendLine("[Pic]  TEXT,");
            sql.AppendLine("[PicBackup]  TEXT,");
            sql.AppendLine("[PicTag]  INT,");
            sql.AppendLine("[PicUrl]  TEXT,");
            sql.AppendLine("[PicUrlBackup]  TEXT,");
            sql.AppendLine("[PicUrlTag]  INT,");
            sql.AppendLine("[PicCdnUrl]  TEXT,");
            sql.AppendLine("[Extraideauuid]  TEXT,");
            sql.AppendLine("[PicId]  INT,");
            sql.AppendLine("PRIMARY KEY ([Picuuid] ASC)");
            sql.AppendLine(");");
            sql.AppendLine();
            sql.AppendLine();

            // Subchain rows link to Extraidea the same way as pictures; its backup table again
            // leaves out the foreign key.
            sql.AppendLine("CREATE TABLE IF NOT EXISTS [ExtraideaSubchain] (");
            sql.AppendLine("[Subchainuuid]  TEXT NOT NULL,");
            sql.AppendLine("[Name]  TEXT,");
            sql.AppendLine("[NameBackup]  TEXT,");
            sql.AppendLine("[NameTag]  INT,");
            sql.AppendLine("[Url]  TEXT,");
            sql.AppendLine("[UrlBackup]  TEXT,");
            sql.AppendLine("[UrlTag]  INT,");
            sql.AppendLine("[Rank]  INT,");
            sql.AppendLine("[Extraideauuid]  TEXT,");
            sql.AppendLine("[SubchainId]  INT,");
            sql.AppendLine("PRIMARY KEY ([Subchainuuid] ASC),");
            sql.AppendLine("CONSTRAINT [FK2B9EE39149815D38] FOREIGN KEY ([Extraideauuid]) REFERENCES [Extraidea] ([Extraideauuid])");
            sql.AppendLine(");");
            sql.AppendLine();
            sql.AppendLine();

            sql.AppendLine("CREATE TABLE IF NOT EXISTS [ExtraideaSubchainBackup] (");
            sql.AppendLine("[Subchainuuid]  TEXT NOT NULL,");
            sql.AppendLine("[Name]  TEXT,");
            sql.AppendLine("[NameBackup]  TEXT,");
            sql.AppendLine("[NameTag]  INT,");
            sql.AppendLine("[Url]  TEXT,");
            sql.AppendLine("[UrlBackup]  TEXT,");
            sql.AppendLine("[UrlTag]  INT,");
            sql.AppendLine("[Rank]  INT,");
            sql.AppendLine("[Extraideauuid]  TEXT,");
            sql.AppendLine("[SubchainId]  INT,");
            sql.AppendLine("PRIMARY KEY ([Subchainuuid] ASC)");
            sql.AppendLine(");");
            return sql.ToString();
        }

        private string GetUpdateKeyWord()
        {
            // ON CONFLICT REPLACE on the primary key makes an insert with an existing KeyWorduuid
            // remove the old row and keep the new one instead of failing.
            StringBuilder sql = new StringBuilder();
            //关键词，_回收站
            sql.Append(
@"CREATE TABLE IF NOT EXISTS [KeyWordBackup] (
[KeyWorduuid]  TEXT(32) NOT NULL,
[Planuuid]  TEXT(32) NOT NULL,
[Groupuuid]  TEXT(32) NOT NULL,
[CpcPlanId]  INTEGER,
[GroupID]  INTEGER,
[CpcId]  INTEGER,
[IsNew]  SMALLINT(1),
[LocalState]  SMALLINT(2),
[Tag]  SMALLINT(2),
[RepeatTag]  INT,
[PriceTag]  SMALLINT(1),
[VisitUrlTag]  SMALLINT(1),
[MatchTypeTag]  SMALLINT(1),
[PauseTag]  SMALLINT(1),
[IsGroupPriceTag]  SMALLINT(1),
[Cpc]  TEXT(50),
[Price]  DOUBLE,
[VisitUrl]  TEXT,
[MatchType]  INT,
[Pause]  BOOL(2),
[Status]  SMALLINT(2),
[IsGroupPrice]  BOOL,
[IsShow]  BOOL,
[CpcQuality]  INTEGER,
[CpcMobileQuality]  INTEGER,
[CreateTime]  TIMESTAMP,
[UpdateTime]  TIMESTAMP,
[RCost]  DOUBLE,
[RCpc]  DOUBLE,
[RClick]  INTEGER,
[RImpression]  INTEGER,
[RCtr]  INTEGER,
[TagBackup]  INTEGER,
[PriceBackup]  DOUBLE,
[VisitUrlBackup]  TEXT,
[MatchTypeBackup]  INTEGER,
[PauseBackup]  BOOL,
[IsGroupPriceBackup]  BOOL,
PRIMARY KEY ([KeyWorduuid] ASC) ON CONFLICT REPLACE)");

            return sql.ToString();
        }

        private string GetUpdateIdea()
        {
            // Same replace-on-conflict rule keyed by Ideauuid; the key is declared DESC, unlike
            // the other backup tables.
            StringBuilder sql = new StringBuilder();
            //创意，_回收站
            sql.Append(
@"CREATE TABLE IF NOT EXISTS [IdeaBackup] (
[Ideauuid]  TEXT(32) NOT NULL,
[Groupuuid]  TEXT(32) NOT NULL,
[Planuuid]  TEXT(32) NOT NULL,
[CpcPlanId]  INTEGER,
[GroupID]  INTEGER,
[IdeaID]  INTEGER,
[IsNew]  SMALLINT(1),
[Tag]  SMALLINT(2),
[LocalState]  SMALLINT(2),
[RepeatTag]  INT,
[TitleTag]  SMALLINT(1),
[Description1Tag]  SMALLINT(1),
[Description2Tag]  SMALLINT(1),
[VisitUrlTag]  SMALLINT(1),
[ShowUrlTag]  SMALLINT(1),
[PauseTag]  SMALLINT(1),
[Pause]  BOOL(2),
[Status]  SMALLINT(3),
[Title]  TEXT(100),
[Description1]  TEXT(100),
[Description2]  TEXT(100),
[VisitUrl]  TEXT,
[ShowUrl]  TEXT,
[CreateTime]  TIME,
[UpdateTime]  TIME,
[TagBackup]  SMALLINT(2),
[TitleBackup]  TEXT(100),
[Description1Backup]  TEXT(100),
[Description2Backup]  TEXT(100),
[VisitUrlBackup]  TEXT,
[ShowUrlBackup]  TEXT,
[PauseBackup]  BOOL(2),
[RCost]  DOUBLE,
[RCpc]  DOUBLE,
[RClick]  INTEGER,
[RImpression]  INTEGER,
[RCtr]  INTEGER,
PRIMARY KEY ([Ideauuid] DESC) ON CONFLICT REPLACE)");

            return sql.ToString();
        }

        private string GetUpdateGroup()
        {
            // Keyed by Groupuuid with replace on conflict, like the other backup tables.
            StringBuilder sql = new StringBuilder();
            //推广组，_回收站
            sql.Append(
@"CREATE TABLE IF NOT EXISTS [GroupBackup] (
[Groupuuid]  TEXT(32) NOT NULL,
[Planuuid]  TEXT(32) NOT NULL,
[CpcPlanId]  LONG,
[GroupID]  LONG,
[IsNew]  SMALLINT(1),
[LocalState]  SMALLINT(2),
[Tag]  SMALLINT(2),
[RepeatTag]  INT,
[GroupNameTag]  SMALLINT(1),
[MaxPriceTag]  SMALLINT(1),
[PauseTag]  SMALLINT(1),
[NegativeWordsTag]  SMALLINT(1),
[ExactNegativeWordsTag]  SMALLINT(1),
[GroupName]  TEXT(50),
[MaxPrice]  DOUBLE,
[NegativeWords]  TEXT,
[ExactNegativeWords]  TEXT,
[Status]  SMALLINT(2),
[Pause]  BOOL(2),
[CreateTime]  TIMESTAMP,
[UpdateTime]  TIMESTAMP,
[RCost]  DOUBLE,
[RCpc]  DOUBLE,
[RClick]  INTEGER,
[RImpression]  INTEGER,
[RCtr]  INTEGER,
[GroupNameBackup]  TEXT,
[TagBackup]  SMALLINT(2),
[NegativeWordsBackup]  TEXT,
[ExactNegativeWordsBackup]  TEXT,
[MaxPriceBackup]  DOUBLE,
[PauseBackup]  BOOL(2),
PRIMARY KEY ([Groupuuid] ASC) ON CONFLICT REPLACE)");

            return sql.ToString();
        }

        private string GetUpdatePlan()
        {
            // Keyed by Planuuid with replace on conflict; most plan fields, such as Budget and
            // Regions, have a matching Tag column and Backup column.
            StringBuilder sql = new StringBuilder();
            //推广计划（物料），_回收站
            sql.Append(
@"CREATE TABLE IF NOT EXISTS [PlanBackup] (
[Planuuid]  TEXT(32) NOT NULL,
[Accountuuid]  TEXT(32) NOT NULL,
[AccountID]  INTEGER,
[CpcPlanId]  INTEGER,
[IsNew]  SMALLINT(1),
[LocalState]  SMALLINT(2),
[Tag]  SMALLINT(2),
[RepeatTag]  INT,
[BudgetTag]  SMALLINT(1),
[ExcludeIpsTag]  SMALLINT(1),
[RegionsTag]  SMALLINT(1),
[NegativeWordsTag]  SMALLINT(1),
[ExactNegativeWordsTag]  SMALLINT(1),
[ShowProbTag]  SMALLINT(1),
[PauseTag]  SMALLINT(1),
[JoinUnionTag]  SMALLINT(1),
[CpcPlanNameTag]  SMALLINT(1),
[OfflineTimeTag]  SMALLINT(1),
[ScheduleTag]  SMALLINT(1),
[CpcPlanName]  TEXT(50),
[Budget]  DOUBLE,
[ShowProb]  SMALLINT(4),
[Pause]  BOOL(1),
[JoinUnion]  BOOL(1),
[UntionPrice]  DOUBLE,
[Status]  SMALLINT(2),
[Regions]  TEXT,
[ExcludeIps]  TEXT,
[NegativeWords]  TEXT,
[ExactNegativeWords]  TEXT,
[OfflineTime]  TEXT,
[Schedule]  TEXT,
[IsAccountRegions]  SMALLINT(1),
[CreateTime]  TIMESTAMP,
[UpdateTime]  TIMESTAMP,
[RCost]  DOUBLE,
[RCpc]  DOUBLE,
[RClick]  INTEGER,
[RImpression]  INTEGER,
[RCtr]  DOUBLE,
[TagBackup]  INTEGER,
[BudgetBackup]  DOUBLE,
[ShowProbBackup]  INTEGER,
[PauseBackup]  BOOL(1),
[JoinUnionBackup]  BOOL(1),
[RegionsBackup]  TEXT,
[ExcludeIpsBackup]  TEXT,
[NegativeWordsBackup]  TEXT,
[ExactNegativeWordsBackup]  TEXT,
[CpcPlanNameBackup]  TEXT,
[OfflineTimeBackup]  TEXT,
[ScheduleBackup]  TEXT,
PRIMARY KEY ([Planuuid] ASC) ON CONFLICT REPLACE)");

            return sql.ToString();
        }

        public void PreQuery()
        {
            // Same per-account loop as Validate: load users if needed, aim the reused DBKey at
            // each AccountID and run the keyword count pre-query against that database.
            DBKey dbkey = new DBKey();
            dbkey.Type = DBType.Melrorix;
            dbkey.Key = string.Empty;

            //查询关键词
            if (BUser.CurrentUsers == null)
            {
                BUser.LoadingUsers();
            }
            foreach (MUser user in BUser.CurrentUsers)
            {
                dbkey.Key = user.AccountID.ToString();

                // Runs once per account, in the order of CurrentUsers.
                BKeyWord.PreCountQuery(dbkey);
            }
        }
    }
}
