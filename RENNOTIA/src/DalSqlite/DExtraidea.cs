/*
 * Loads, flattens, writes and checks promotional creatives stored in SQLite: one row per creative
 * in Extraidea, with child rows in ExtraideaPic and ExtraideaSubchain keyed by the creative uuid.
 * GetList reads the creatives first and keeps their query order, then reads the pictures and
 * subchains for just those uuids and attaches them. GetTableALL builds on GetList and adds plan
 * and group names and shadow data from the ExtraShadowIdea tables, giving a flat DataTable.
 * Insert, Update and Delete open a transaction on the connection for the DBKey, write child rows
 * and creative rows, and after commit ask DOther to refresh the counters of the groups they
 * touched. DataValidation recounts creatives per group and device type and moves their LocalState
 * between Succeed and the matching "more than one" error code.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;
using System.Collections;

using RENNOTIA.Model;
using RENNOTIA.Common;
using RENNOTIA.Log;

using RENNOTIA.DalInterface;
using RENNOTIA.DalSqlite.Common;
using MyTools = RENNOTIA.DalSqlite.Common.MyTools;
using RENNOTIA.Model.Common;

using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;
using ErrorCode = RENNOTIA.Model.MelrorixEnum.ErrorCode;
using ColumnState = RENNOTIA.Model.MelrorixEnum.ColumnState;
using StatusAll = RENNOTIA.Model.MelrorixEnum.StatusAll;
using UUIDGeneratorType = RENNOTIA.Model.MelrorixEnum.UUIDGeneratorType;
using DeviceType = RENNOTIA.Model.MelrorixEnum.DeviceType;

namespace RENNOTIA.DalSqlite
{
    /// <summary>
    /// 数据层访问操作类
    /// </summary>
    public class DExtraidea : IExtraidea
    {
        #region 查询操作

        /// <summary>
        /// 获取全部推广创意，并返回临时的DataTable结果
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public DataTable GetTableALL(DBKey key, string wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            #region ========加速========
            // This list fixes the row order of the result table. The lookup lists below only fill
            // extra columns for creatives that are already in it.
            List<MExtraidea> list = GetList(key, wheres, sorts, group, limit); //采用List存储，因为Dictionary不支持重复，在有些情况下不需要进行排序

            //获取计划名称
            StringBuilder stb = new StringBuilder(512);
            // The three selected names are the keys the reader looks up below. Renaming one here
            // means changing the matching reader["..."] index in the loop as well.
            stb = new StringBuilder("SELECT Extraideauuid,CpcPlanName,GroupName ");
            stb.Append(" FROM [Extraidea] ");
            stb.Append("INNER JOIN [Plan] as p ");
            stb.Append("ON [Extraidea].[Planuuid] = p.[planuuid] ");
            stb.Append("INNER JOIN [Group]  as g ");
            // The group join matches on both plan uuid and group uuid. A creative whose group uuid
            // has no row under its own plan produces no name row at all.
            stb.Append("ON [Extraidea].[Planuuid] = g.[planuuid] and Extraidea.[Groupuuid] = g.[Groupuuid] ");
            // The same filter text is appended to this join and to the three shadow queries, so it
            // has to be valid against each of those tables as well as against Extraidea.
            stb.Append(wheres);
            // This is a plain list, not a dictionary keyed by uuid. A creative joined to several
            // plan or group rows can appear in it more than once, and each later lookup scans it
            // from the start.
            List<string[]> planList = new List<string[]>();
            using (System.Data.SQLite.SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(), null))
            {
                // The reader is checked for null, so a query that gives no reader leaves the list
                // empty instead of failing.
                while (reader != null && reader.Read())
                {
                    // Slots are the creative uuid, plan name and group name, in that order.
                    string[] plan = new string[3];
                    // Calling ToString on a DBNull cell gives an empty string. A name that is
                    // missing in the database therefore reaches the table as empty text, while a
                    // creative with no joined row at all keeps DBNull.
                    plan[0] = reader["Extraideauuid"].ToString();
                    plan[1] = reader["CpcPlanName"].ToString();
                    plan[2] = reader["GroupName"].ToString();
                    planList.Add(plan);
                }
            }
            //列表ExtraShadowIdea数据
            stb = new StringBuilder("SELECT Extraideauuid, SubchainStatus as ShadowSubchainStatus, PicStatus as ShadowPicStatus ");
            stb.Append(" FROM [ExtraShadowIdea] ");
            stb.Append(wheres);
            // The list is held as the non-generic IList, so each foreach below casts every item
            // back to string[]. Only string arrays are ever added to it.
            IList shadowlist = new List<string[]>();
            using (System.Data.SQLite.SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(), null))
            {
                while (reader != null && reader.Read())
                {
                    // Slots are the creative uuid, the shadow subchain status and the shadow
                    // picture status.
                    string[] shadowItem = new string[3];
                    shadowItem[0] = reader["Extraideauuid"].ToString();
                    shadowItem[1] = reader["ShadowSubchainStatus"].ToString();
                    shadowItem[2] = reader["ShadowPicStatus"].ToString();
                    shadowlist.Add(shadowItem);
                }
            }
            // The shadow picture query returns one row per stored picture. GetTableALL uses only
            // the first row for each creative.
            stb = new StringBuilder("SELECT Extraideauuid, Pic as ShadowPic ");
            stb.Append(" FROM [ExtraShadowIdeaPic] ");
            stb.Append(wheres);

            // The list is filled in reader order. That order decides which picture counts as
            // "first" when a creative has several shadow pictures.
            IList shadowPiclist = new List<string[]>();
            using (System.Data.SQLite.SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(), null))
            {
                while (reader != null && reader.Read())
                {
                    // Slots are the creative uuid and the shadow picture path.
                    string[] shadowpicItem = new string[2];
                    shadowpicItem[0] = reader["Extraideauuid"].ToString();
                    shadowpicItem[1] = reader["ShadowPic"].ToString();
                    shadowPiclist.Add(shadowpicItem);
                }
            }

            // Name and Url are renamed to match the ShadowSubchainNName and ShadowSubchainNUrl
            // column stems that are filled later.
            stb = new StringBuilder("SELECT Extraideauuid, Name as ShadowSubchainName, Url as ShadowSubchainUrl ");
            stb.Append(" FROM [ExtraShadowIdeaSubchain] ");
            stb.Append(wheres);

            // The shadow subchain rows are kept in reader order. The slot numbers given to them
            // below follow that order, not any rank.
            IList shadowSubchainlist = new List<string[]>();
            using (System.Data.SQLite.SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(), null))
            {
                while (reader != null && reader.Read())
                {
                    // Slots are the creative uuid, the shadow subchain name and its url.
                    string[] shadowSubchainItem = new string[3];
                    shadowSubchainItem[0] = reader["Extraideauuid"].ToString();
                    shadowSubchainItem[1] = reader["ShadowSubchainName"].ToString();
                    shadowSubchainItem[2] = reader["ShadowSubchainUrl"].ToString();
                    shadowSubchainlist.Add(shadowSubchainItem);
                }
            }
            #endregion
            // Every column is typed as string except the two times. Enum fields are stored as
            // their integer values.
            DataTable ret = new DataTable();
            // The columns are created in display order. Any consumer that reads by index depends
            // on this sequence, so new columns are safest added at the end.
            ret.Columns.Add("Extraideauuid", typeof(string)); //Extraideauuid
            ret.Columns.Add("ExtraideaId", typeof(string)); //ExtraideaId
            ret.Columns.Add("Planuuid", typeof(string)); //Planuuid
            ret.Columns.Add("CpcPlanId", typeof(string)); //CpcPlanId
            ret.Columns.Add("Groupuuid", typeof(string)); //Groupuuid
            ret.Columns.Add("GroupId", typeof(string)); //GroupId
            ret.Columns.Add("IsNew", typeof(string)); //IsNew
            ret.Columns.Add("Tag", typeof(string)); //Tag
            ret.Columns.Add("LocalState", typeof(string)); //LocalState
            ret.Columns.Add("Pause", typeof(string)); //Pause
            ret.Columns.Add("PauseTag", typeof(string)); //PauseTag
            ret.Columns.Add("PauseBackup", typeof(string)); //PauseBackup
            ret.Columns.Add("SubchainStatus", typeof(string)); //SubchainStatus
            ret.Columns.Add("PicStatus", typeof(string)); //PicStatus
            // Only CreateTime and UpdateTime are typed as DateTime, so values assigned to them
            // have to be dates or DBNull.
            ret.Columns.Add("CreateTime", typeof(DateTime)); //CreateTime
            ret.Columns.Add("UpdateTime", typeof(DateTime)); //UpdateTime
            ret.Columns.Add("DeviceType", typeof(string)); //DeviceType
            ret.Columns.Add("Validity", typeof(string)); //Validity

            // These two columns have no counterpart in MExtraidea. They are filled only from the
            // plan and group join above.
            ret.Columns.Add("CpcPlanName", typeof(string)); //CpcPlanName
            ret.Columns.Add("GroupName", typeof(string)); //GroupName

            // There are exactly five subchain slot pairs. A subchain's Rank picks its pair, so
            // only ranks 1 to 5 can show.
            ret.Columns.Add("Subchain1Name", typeof(string)); //Subchain1Name
            ret.Columns.Add("Subchain1Url", typeof(string)); //Subchain1Url
            ret.Columns.Add("Subchain2Name", typeof(string)); //Subchain2Name
            ret.Columns.Add("Subchain2Url", typeof(string)); //Subchain2Url
            ret.Columns.Add("Subchain3Name", typeof(string)); //Subchain3Name
            ret.Columns.Add("Subchain3Url", typeof(string)); //Subchain3Url
            ret.Columns.Add("Subchain4Name", typeof(string)); //Subchain4Name
            ret.Columns.Add("Subchain4Url", typeof(string)); //Subchain4Url
            ret.Columns.Add("Subchain5Name", typeof(string)); //Subchain5Name
            ret.Columns.Add("Subchain5Url", typeof(string)); //Subchain5Url
            // Pic and PicUrl hold the first picture of the creative. Any further pictures in
            // PicList are not shown in the table.
            ret.Columns.Add("Pic", typeof(string)); //Pic
            ret.Columns.Add("PicUrl", typeof(string)); //PicUrl

            // The shadow status columns come from ExtraShadowIdea through the lookup lists, not
            // from the ShadowPicStatus and ShadowSubchainStatus fields of the model.
            ret.Columns.Add("ShadowSubchainStatus", typeof(string)); //ShadowSubchainStatus
            ret.Columns.Add("ShadowPicStatus", typeof(string)); //ShadowPicStatus
            ret.Columns.Add("SubchainAuditFailedReason", typeof(string)); //SubchainAuditFailedReason
            ret.Columns.Add("PicAuditFailedReason", typeof(string)); //PicAuditFailedReason
            ret.Columns.Add("ShadowPic", typeof(string)); //ShadowPic
            ret.Columns.Add("ShadowSubchain1Name", typeof(string)); //ShadowSubchain1Name
            ret.Columns.Add("ShadowSubchain1Url", typeof(string)); //ShadowSubchain1Url
            ret.Columns.Add("ShadowSubchain2Name", typeof(string)); //ShadowSubchain2Name
            ret.Columns.Add("ShadowSubchain2Url", typeof(string)); //ShadowSubchain2Url
            ret.Columns.Add("ShadowSubchain3Name", typeof(string)); //ShadowSubchain3Name
            ret.Columns.Add("ShadowSubchain3Url", typeof(string)); //ShadowSubchain3Url
            ret.Columns.Add("ShadowSubchain4Name", typeof(string)); //ShadowSubchain4Name
            ret.Columns.Add("ShadowSubchain4Url", typeof(string)); //ShadowSubchain4Url
            ret.Columns.Add("ShadowSubchain5Name", typeof(string)); //ShadowSubchain5Name
            ret.Columns.Add("ShadowSubchain5Url", typeof(string)); //ShadowSubchain5Url
            // Each creative is matched against the lookup lists by uuid with a linear scan. The
            // cost grows with creatives times lookup rows.
            foreach (MExtraidea item in list)
            {
                // NewRow gives a detached row with this table's schema. Every cell starts as
                // DBNull until it is set, and the row becomes part of the table only when Rows.Add
                // runs at the end of the loop.
                DataRow row = ret.NewRow();
                row["Extraideauuid"] = item.Extraideauuid;
                row["ExtraideaId"] = item.ExtraideaId;
                row["Planuuid"] = item.Planuuid;
                row["CpcPlanId"] = item.CpcPlanId;
                row["Groupuuid"] = item.Groupuuid;
                row["GroupId"] = item.GroupId;
                // IsNew is a number written into a string column. The DataTable converts it, so
                // the cell holds its digits as text.
                row["IsNew"] = item.IsNew;
                // The enum is cast to int before it is stored. A Tag whose underlying value is 2
                // is therefore stored as the text "2", not as the enum name.
                row["Tag"] = ((int)item.Tag);
                row["LocalState"] = ((int)item.LocalState);
                // Pause and PauseBackup are booleans written into string columns. They are stored
                // as the converted text of the boolean, not as 0 or 1.
                row["Pause"] = item.Pause;
                row["PauseTag"] = item.PauseTag;
                row["PauseBackup"] = item.PauseBackup;
                row["SubchainStatus"] = ((int)item.SubchainStatus);
                row["PicStatus"] = ((int)item.PicStatus);
                // Both times are copied straight from the model. Their values depend only on what
                // GetList read and converted.
                row["CreateTime"] = item.CreateTime;
                row["UpdateTime"] = item.UpdateTime;
                // DeviceType and Validity are short values in the model. Here they become text in
                // string columns, like the other numeric fields.
                row["DeviceType"] = item.DeviceType;
                row["Validity"] = item.Validity;
                // The audit failure reasons are copied from the creative row itself. No lookup
                // list is used for them.
                row["PicAuditFailedReason"] = item.PicAuditFailedReason;
                row["SubchainAuditFailedReason"] = item.SubchainAuditFailedReason;

                // Only the first plan row with a matching uuid is used. Without a match, the plan
                // and group name cells stay DBNull.
                foreach (string[] plan in planList)
                {
                    // The string == comparison is ordinal and case-sensitive. A uuid stored in a
                    // different letter case in Plan or Group data would not match.
                    if (plan[0] == item.Extraideauuid)
                    {
                        row["CpcPlanName"] = plan[1].ToString();
                        row["GroupName"] = plan[2].ToString();
                        break;
                    }
                }
                // Only the first shadow row per creative is used for the two shadow status
                // columns.
                foreach (string[] shadowitem in shadowlist)
                {
                    // Shadow status rows are matched by uuid in the same way as plan rows. A
                    // creative with no shadow row keeps DBNull in both shadow status columns.
                    if (shadowitem[0] == item.Extraideauuid)
                    {
                        row["ShadowSubchainStatus"] = shadowitem[1].ToString();
                        row["ShadowPicStatus"] = shadowitem[2].ToString();
                        break;
                    }
                }
                // Only the first shadow picture row that matches the creative fills ShadowPic. The
                // break below stops the scan.
                foreach (string[] shadowpicitem in shadowPiclist)
                {
                    if (shadowpicitem[0] == item.Extraideauuid)
                    {
                        string shadowPic = shadowpicitem[1].ToString();
                        // A backslash is put in front of a non-empty shadow picture path. An empty
                        // or missing path becomes an empty string, so the cell is never DBNull
                        // once a row matches.
                        row["ShadowPic"] = (!string.IsNullOrEmpty(shadowPic)) ? @"\" + shadowPic : string.Empty;
                        break;
                    }
                }

                // Subchains go into the column pair for their Rank. The list order does not matter
                // here.
                foreach (MExtraideaSubchain item2 in item.SubchainList)
                {
                    // A later subchain with the same Rank overwrites the earlier one's pair. For
                    // example, two rank-2 subchains leave only the one that comes later in
                    // SubchainList.
                    switch (item2.Rank)
                    {
                        case 1:
                            row["Subchain1Name"] = item2.Name;
                            row["Subchain1Url"] = item2.Url;
                            break;
                        case 2:
                            row["Subchain2Name"] = item2.Name;
                            row["Subchain2Url"] = item2.Url;
                            break;
                        case 3:
                            row["Subchain3Name"] = item2.Name;
                            row["Subchain3Url"] = item2.Url;
                            break;
                        case 4:
                            row["Subchain4Name"] = item2.Name;
                            row["Subchain4Url"] = item2.Url;
                            break;
                        case 5:
                            row["Subchain5Name"] = item2.Name;
                            row["Subchain5Url"] = item2.Url;
                            break;
                        // A rank outside 1 to 5 is dropped and leaves no trace in the table.
                        default:
                            break;
                    }
                }
                // Unlike the live subchains, shadow subchains fill slots 1, 2, 3 in the order the
                // reader returned them. Rank plays no part.
                int i = 1;
                // The slot counter rises only on a match. For rows for creatives A, B, A in that
                // order, creative A fills slots 1 and 2 and B fills slot 1. Only five slot pairs
                // exist, so a creative may have at most five matching rows; a sixth would name a
                // column that the table lacks, and the indexer throws.
                foreach (string[] shadowitem in shadowSubchainlist)
                {
                    // Rows with a null name or url are skipped and do not use up a slot.
                    if (shadowitem[0] == item.Extraideauuid && shadowitem[1] != null && shadowitem[2] != null)
                    {
                        // The column name is built from the counter. With i equal to 3 this writes
                        // ShadowSubchain3Name and ShadowSubchain3Url.
                        row["ShadowSubchain" + i.ToString() + "Name"] = shadowitem[1].ToString();
                        row["ShadowSubchain" + i.ToString() + "Url"] = shadowitem[2].ToString();
                        ++i;
                    }
                }
                // Only the first picture is shown. A creative with no pictures leaves Pic and
                // PicUrl as DBNull.
                if (item.PicList != null && item.PicList.Count > 0)
                {
                    // PicList[0] is the first picture in the order the picture query returned it.
                    // No sort key is applied here.
                    MExtraideaPic pic = item.PicList[0];
                    // A null picture path is written as an empty string, while a null PicUrl goes
                    // in as given.
                    row["Pic"] = !string.IsNullOrEmpty(pic.Pic) ? pic.Pic : string.Empty;
                    // Unlike Pic, PicUrl gets no empty-string fallback. A null PicUrl is passed to
                    // the row unchanged.
                    row["PicUrl"] = pic.PicUrl;
                }
                // The rows are added in the order of the list from GetList, which keeps the sort
                // order requested through the sorts argument.
                ret.Rows.Add(row);
            }
            // The table is built fresh on each call and does not depend on any open reader. If
            // GetList returns nothing, the table still has all its columns and no rows.
            return ret;
        }

        /// <summary>
        /// 获取推广创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public List<MExtraidea> GetList(DBKey key, string wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            // The builder is replaced inside the try block. This first instance only makes sure
            // the finally block has something to clear.
            StringBuilder stb = new StringBuilder();
            List<MExtraidea> list = new List<MExtraidea>();
            // The dictionary is keyed by creative uuid. A second row with the same uuid makes Add
            // throw. The catch then ends the read and returns an empty list, because the result
            // list is only filled at the end.
            Dictionary<string, MExtraidea> dict = new Dictionary<string, MExtraidea>();//采用Dictionary存储，便于按key查找
            // This keeps the order of the main query, so sorting is preserved after the pictures
            // and subchains are attached.
            List<string> extraidea = new List<string>();

            // Each dictionary maps a creative uuid to that creative's child models. They are
            // filled by the two child queries and read by the attach loop.
            Dictionary<string, List<MExtraideaPic>> dictPic = new Dictionary<string, List<MExtraideaPic>>();
            Dictionary<string, List<MExtraideaSubchain>> dictSubchain = new Dictionary<string, List<MExtraideaSubchain>>();
            try
            {
                // Debug log entry that marks the start of the query.
                MyLog.DalSqlite.Print.Debug("Begin GetList");
                // The filter, group and sort text is appended as given. The caller supplies
                // complete SQL fragments, including the WHERE keyword.
                stb = new StringBuilder("SELECT * FROM [Extraidea] ").Append(wheres).Append(MyTools.GroupToString(group)).Append(MyTools.SortToString(sorts)).Append(" ").Append(MyTools.LimitToString(limit));
                SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
                // The main query runs first. The uuids it returns fix both the set of creatives
                // and their order for everything that follows.
                using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(),null))
                {
                    while (reader != null && reader.Read())
                    {
                        MExtraidea model = new MExtraidea();
                        // Each column is read by name, so the Extraidea table has to have every
                        // column listed here, or the indexer throws and the catch returns an empty
                        // list.
                        model.Extraideauuid = MyConvert.ToString(reader["Extraideauuid"]);
                        model.ExtraideaId = MyConvert.ToLong(reader["ExtraideaId"]);
                        model.Planuuid = MyConvert.ToString(reader["Planuuid"]);
                        model.CpcPlanId = MyConvert.ToLong(reader["CpcPlanId"]);
                        model.Groupuuid = MyConvert.ToString(reader["Groupuuid"]);
                        model.GroupId = MyConvert.ToLong(reader["GroupId"]);
                        model.IsNew = MyConvert.ToShort(reader["IsNew"]);
                        // The short value read from the row is cast straight to the enum. A number
                        // with no matching member is kept as an unnamed enum value and is not
                        // rejected.
                        model.Tag = ((OnlineType)MyConvert.ToShort(reader["Tag"]));
                        model.LocalState = ((ErrorCode)MyConvert.ToShort(reader["LocalState"]));
                        model.Pause = MyConvert.ToBool(reader["Pause"]);
                        model.PauseTag = ((ColumnState)MyConvert.ToShort(reader["PauseTag"]));
                        model.PauseBackup = MyConvert.ToBool(reader["PauseBackup"]);
                        model.SubchainStatus = ((StatusAll)MyConvert.ToShort(reader["SubchainStatus"]));
                        model.PicStatus = ((StatusAll)MyConvert.ToShort(reader["PicStatus"]));
                        // CreateTime and UpdateTime are converted by MyConvert.ToDateTime. What a
                        // missing or unreadable date becomes depends on that helper.
                        model.CreateTime = MyConvert.ToDateTime(reader["CreateTime"]);
                        model.UpdateTime = MyConvert.ToDateTime(reader["UpdateTime"]);
                        model.DeviceType = MyConvert.ToShort(reader["DeviceType"]);
                        model.Validity = MyConvert.ToShort(reader["Validity"]);
                        // Here the shadow statuses come from columns of the creative row.
                        // GetTableALL reads its shadow status columns from ExtraShadowIdea
                        // instead.
                        model.ShadowPicStatus = ((StatusAll)MyConvert.ToShort(reader["ShadowPicStatus"]));
                        model.ShadowSubchainStatus = ((StatusAll)MyConvert.ToShort(reader["ShadowSubchainStatus"]));
                        model.SubchainAuditFailedReason = MyConvert.ToString(reader["SubchainAuditFailedReason"]);
                        model.PicAuditFailedReason = MyConvert.ToString(reader["PicAuditFailedReason"]);
                        dict.Add(model.Extraideauuid, model);
                        // The uuid is recorded in a separate list because Dictionary does not
                        // promise to keep insertion order. The attach loop walks this list.
                        extraidea.Add(model.Extraideauuid);
                    }
                }

                //获取图片
                stb = new StringBuilder("SELECT ExtraideaPic.* FROM [ExtraideaPic] ");
                // The uuid list is quoted by JoinSqlValues, so a uuid holding a quote cannot end
                // the literal early.
                stb.Append("WHERE Extraideauuid in ('" + JoinSqlValues(extraidea) + "')");
                // A fresh dictionary is built for the picture rows. Its keys come from each
                // picture's own Extraideauuid column.
                dictPic = new Dictionary<string, List<MExtraideaPic>>();
                // Pictures of every listed creative come back in one query. They are grouped per
                // creative in the loop that follows.
                using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(), null))
                {
                    while (reader != null && reader.Read())
                    {
                        // Each picture row starts a one-item list. Later rows for the same
                        // creative join the list already stored.
                        List<MExtraideaPic> planPic = new List<MExtraideaPic>();
                        // Every picture column is read here. This overload has no column
                        // selection, so the ExtraideaPic table has to have all ten columns.
                        MExtraideaPic model = new MExtraideaPic();
                        model.Extraideauuid = MyConvert.ToString(reader["Extraideauuid"]);
                        model.Picuuid = MyConvert.ToString(reader["Picuuid"]);
                        model.PicId = MyConvert.ToLong(reader["PicId"]);
                        model.Pic = MyConvert.ToString(reader["Pic"]);
                        model.PicBackup = MyConvert.ToString(reader["PicBackup"]);
                        model.PicTag = ((ColumnState)MyConvert.ToShort(reader["PicTag"]));
                        model.PicUrl = MyConvert.ToString(reader["PicUrl"]);
                        model.PicUrlBackup = MyConvert.ToString(reader["PicUrlBackup"]);
                        model.PicUrlTag = ((ColumnState)MyConvert.ToShort(reader["PicUrlTag"]));
                        model.PicCdnUrl = MyConvert.ToString(reader["PicCdnUrl"]);
                        planPic.Add(model);
                        // ContainsKey followed by Add means only the first picture row of a
                        // creative creates the dictionary entry. Later rows are appended to the
                        // same list in reader order.
                        if (dictPic.ContainsKey(model.Extraideauuid))
                        {
                            dictPic[model.Extraideauuid].Add(model);
                        }
                        else
                        {
                            // planPic[0] is the model created just above, so the key is that
                            // picture's creative uuid.
                            dictPic.Add(planPic[0].Extraideauuid, planPic);
                        }
                    }
                }
                //获取推广创意跳出链
                stb = new StringBuilder("SELECT ExtraideaSubchain.* FROM [ExtraideaSubchain] ");
                // The subchain query reuses the same uuid list, so it covers exactly the creatives
                // the main query returned.
                stb.Append("WHERE Extraideauuid in ('" + JoinSqlValues(extraidea) + "')");
                // The subchain dictionary is rebuilt here, with the same key scheme as the picture
                // dictionary.
                dictSubchain = new Dictionary<string, List<MExtraideaSubchain>>();
                using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(), null))
                {
                    while (reader != null && reader.Read())
                    {
                        // Every subchain column is read into the model, including Rank, which
                        // GetTableALL later uses to place the subchain in its slot.
                        MExtraideaSubchain model = new MExtraideaSubchain();
                        model.Extraideauuid = MyConvert.ToString(reader["Extraideauuid"]);
                        model.Subchainuuid = MyConvert.ToString(reader["Subchainuuid"]);
                        model.SubchainId = MyConvert.ToLong(reader["SubchainId"]);
                        model.Name = MyConvert.ToString(reader["Name"]);
                        model.NameBackup = MyConvert.ToString(reader["NameBackup"]);
                        model.NameTag = ((ColumnState)MyConvert.ToShort(reader["NameTag"]));
                        model.Url = MyConvert.ToString(reader["Url"]);
                        model.UrlBackup = MyConvert.ToString(reader["UrlBackup"]);
                        model.UrlTag = ((ColumnState)MyConvert.ToShort(reader["UrlTag"]));
                        // Rank is read as an int. GetTableALL places only ranks 1 to 5.
                        model.Rank = MyConvert.ToInt(reader["Rank"]);
                        // Subchains are grouped per creative in reader order. Their order in
                        // SubchainList is not sorted by Rank.
                        if (dictSubchain.ContainsKey(model.Extraideauuid))
                        {
                            dictSubchain[model.Extraideauuid].Add(model);
                        }
                        else
                        {
                            List<MExtraideaSubchain> planSubchain = new List<MExtraideaSubchain>();
                            planSubchain.Add(model);
                            dictSubchain.Add(model.Extraideauuid, planSubchain);
                        }
                    }
                }
                // Creatives with no picture or subchain rows keep whatever PicList and
                // SubchainList the model starts with.
                foreach (string ga in extraidea)
                {
                    // Child rows whose uuid is not in the creative list are never looked up here.
                    // Only uuids from the main query are attached.
                    if (dictPic.ContainsKey(ga))
                    {
                        dict[ga].PicList = dictPic[ga];
                    }
                    if (dictSubchain.ContainsKey(ga))
                    {
                        dict[ga].SubchainList = dictSubchain[ga];
                    }
                    // The creatives are added to the result in main-query order, one per uuid.
                    // This is what keeps sorting intact.
                    list.Add(dict[ga]);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, without the stack. The caller sees nothing
                // but the list, which may be empty.
                MyLog.DalSqlite.Print.Error(ex.Message);
            }
            finally
            {
                // Clearing these locals does not affect list, which is returned after this block.
                dictPic = null;
                dictSubchain = null;
                dict = null;
                extraidea = null;
                stb = null;
            }
            // On success, the list holds one model per creative row, in query order, with its
            // pictures and subchains attached.
            return list;
        }

        /// <summary>
        /// 自定义字段
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <param name="limit"></param>
        /// <param name="columns"></param>
        /// <param name="subchainColumns"></param>
        /// <param name="picColumns"></param>
        /// <returns></returns>
        public List<MExtraidea> GetList(DBKey key, string wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit, EExtraidea[] columns, EExtraideaSubchain[] subchainColumns, EExtraideaPic[] picColumns)
        {
            // This overload works like the plain GetList, but each table's SELECT and field
            // copying can be limited to chosen columns through the three enum arrays.
            StringBuilder stb = new StringBuilder();
            List<MExtraidea> list = new List<MExtraidea>();
            Dictionary<string, MExtraidea> dict = new Dictionary<string, MExtraidea>();//采用Dictionary存储，便于按key查找
            List<string> extraidea = new List<string>();
            Dictionary<string, List<MExtraideaPic>> dictPic = new Dictionary<string, List<MExtraideaPic>>();
            Dictionary<string, List<MExtraideaSubchain>> dictSubchain = new Dictionary<string, List<MExtraideaSubchain>>();
            try
            {
                MyLog.DalSqlite.Print.Debug("Begin GetList");
                // The SELECT list is assembled from the columns argument before the fixed FROM
                // clause is added.
                stb.Append("SELECT ");
                // A null or empty column set selects every column.
                if (columns == null || columns.Length == 0)
                {
                    stb.Append("*");
                }
                else
                {
                    // Enum names are used directly as column names, so each EExtraidea member has
                    // to match a column in the table.
                    foreach (EExtraidea item in columns)
                    {
                        // Each name is followed by a comma. For columns Extraideauuid and Tag the
                        // text becomes "SELECT Extraideauuid,Tag," before the trailing comma is
                        // removed.
                        stb.Append(item.ToString() + ",");
                    }
                    // This drops the trailing comma from the last column name.
                    if (stb.ToString().EndsWith(","))
                    {
                        stb.Remove(stb.Length - 1, 1);
                    }
                }
                // SQLite compares table names without regard to case, so [ExtraIdea] names the
                // same table as [Extraidea] elsewhere in this class.
                stb.Append(" FROM [ExtraIdea] ");
                stb.Append(wheres);
                stb.Append(MyTools.GroupToString(group));
                stb.Append(MyTools.SortToString(sorts));
                // The group, sort and limit fragments follow the caller's filter text, in that
                // order.
                stb.Append(MyTools.LimitToString(limit));

                // Each flag says whether a field is read. They all start true when no column set
                // is given, so this path reads the same fields as the plain GetList.
                bool tempExtraideauuid = columns == null || columns.Length == 0;
                // When a column set is given, each flag turns true only if its enum member
                // appears. Fields whose columns were not selected are then never read, since the
                // reader would not have those columns.
                bool tempExtraideaId = columns == null || columns.Length == 0;
                bool tempPlanuuid = columns == null || columns.Length == 0;
                bool tempCpcPlanId = columns == null || columns.Length == 0;
                bool tempGroupuuid = columns == null || columns.Length == 0;
                bool tempGroupId = columns == null || columns.Length == 0;
                bool tempIsNew = columns == null || columns.Length == 0;
                bool tempTag = columns == null || columns.Length == 0;
                bool tempLocalState = columns == null || columns.Length == 0;
                bool tempPause = columns == null || columns.Length == 0;
                bool tempPauseTag = columns == null || columns.Length == 0;
                bool tempPauseBackup = columns == null || columns.Length == 0;
                bool tempSubchainStatus = columns == null || columns.Length == 0;
                bool tempPicStatus = columns == null || columns.Length == 0;
                bool tempCreateTime = columns == null || columns.Length == 0;
                bool tempUpdateTime = columns == null || columns.Length == 0;
                bool tempDeviceType = columns == null || columns.Length == 0;
                bool tempValidity = columns == null || columns.Length == 0;
                bool tempShadowPicStatus = columns == null || columns.Length == 0;
                bool tempShadowSubchainStatus = columns == null || columns.Length == 0;
                bool tempSbuchainAuditFailedReason = columns == null || columns.Length == 0;
                bool tempPicAuditFailedReason = columns == null || columns.Length == 0;
                // A null column set is treated as empty, so the loop does nothing and the defaults
                // above stand.
                foreach (EExtraidea item in columns ?? new EExtraidea[0])
                {
                    // A member listed twice just sets the same flag again. The SELECT list above
                    // still repeats the column, which SQLite allows.
                    switch (item)
                    {
                        case EExtraidea.Extraideauuid:
                            tempExtraideauuid = true;
                            break;
                        case EExtraidea.ExtraideaId:
                            tempExtraideaId = true;
                            break;
                        case EExtraidea.Groupuuid:
                            tempGroupuuid = true;
                            break;
                        case EExtraidea.GroupId:
                            tempGroupId = true;
                            break;
                        case EExtraidea.IsNew:
                            tempIsNew = true;
                            break;
                        case EExtraidea.Tag:
                            tempTag = true;
                            break;
                        case EExtraidea.LocalState:
                            tempLocalState = true;
                            break;
                        case EExtraidea.Pause:
                            tempPause = true;
                            break;
                        case EExtraidea.PauseTag:
                            tempPauseTag = true;
                            break;
                        case EExtraidea.PauseBackup:
                            tempPauseBackup = true;
                            break;
                        case EExtraidea.SubchainStatus:
                            tempSubchainStatus = true;
                            break;
                        case EExtraidea.PicStatus:
                            tempPicStatus = true;
                            break;
                        case EExtraidea.Planuuid:
                            tempPlanuuid = true;
                            break;
                        case EExtraidea.CpcPlanId:
                            tempCpcPlanId = true;
                            break;
                        case EExtraidea.Validity:
                            tempValidity = true;
                            break;
                        case EExtraidea.CreateTime:
                            tempCreateTime = true;
                            break;
                        case EExtraidea.UpdateTime:
                            tempUpdateTime = true;
                            break;
                        case EExtraidea.DeviceType:
                            tempDeviceType = true;
                            break;
                        case EExtraidea.ShadowPicStatus:
                            tempShadowPicStatus = true;
                            break;
                        case EExtraidea.ShadowSubchainStatus:
                            tempShadowSubchainStatus = true;
                            break;
                        case EExtraidea.SubchainAuditFailedReason:
                            tempSbuchainAuditFailedReason = true;
                            break;
                        case EExtraidea.PicAuditFailedReason:
                            tempPicAuditFailedReason = true;
                            break;
                        // An EExtraidea member with no case here can still appear in the SELECT
                        // list, but it sets no flag, so its value is not copied into the model.
                        default:
                            break;
                    }
                }
                // The rows are read through ManagerSqlite by key. The connection fetched here is
                // not used below.
                SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
                // The reader returns only the selected columns. Each guarded read below matches
                // one of them.
                using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(), null))
                {
                    while (reader != null && reader.Read())
                    {
                        MExtraidea model = new MExtraidea();
                        // A field that is skipped keeps whatever value a new MExtraidea starts
                        // with.
                        if (tempExtraideauuid)
                        {
                            model.Extraideauuid = MyConvert.ToString(reader["Extraideauuid"]);
                        }
                        if (tempExtraideaId)
                        {
                            model.ExtraideaId = MyConvert.ToLong(reader["ExtraideaId"]);
                        }
                        if (tempPlanuuid)
                        {
                            model.Planuuid = MyConvert.ToString(reader["Planuuid"]);
                        }
                        if (tempCpcPlanId)
                        {
                            model.CpcPlanId = MyConvert.ToLong(reader["CpcPlanId"]);
                        }
                        if (tempGroupuuid)
                        {
                            model.Groupuuid = MyConvert.ToString(reader["Groupuuid"]);
                        }
                        if (tempGroupId)
                        {
                            model.GroupId = MyConvert.ToLong(reader["GroupId"]);
                        }
                        if (tempIsNew)
                        {
                            model.IsNew = MyConvert.ToShort(reader["IsNew"]);
                        }
                        if (tempTag)
                        {
                            // Tag is read only when selected. Otherwise the model keeps the enum's
                            // default value.
                            model.Tag = ((OnlineType)MyConvert.ToShort(reader["Tag"]));
                        }
                        if (tempLocalState)
                        {
                            model.LocalState = ((ErrorCode)MyConvert.ToShort(reader["LocalState"]));
                        }
                        if (tempPause)
                        {
                            model.Pause = MyConvert.ToBool(reader["Pause"]);
                        }
                        if (tempPauseTag)
                        {
                            model.PauseTag = ((ColumnState)MyConvert.ToShort(reader["PauseTag"]));
                        }
                        if (tempPauseBackup)
                        {
                            model.PauseBackup = MyConvert.ToBool(reader["PauseBackup"]);
                        }
                        if (tempSubchainStatus)
                        {
                            model.SubchainStatus = ((StatusAll)MyConvert.ToShort(reader["SubchainStatus"]));
                        }
                        if (tempPicStatus)
                        {
                            model.PicStatus = ((StatusAll)MyConvert.ToShort(reader["PicStatus"]));
                        }
                        if (tempCreateTime)
                        {
                            model.CreateTime = MyConvert.ToDateTime(reader["CreateTime"]);
                        }
                        if (tempUpdateTime)
                        {
                            model.UpdateTime = MyConvert.ToDateTime(reader["UpdateTime"]);
                        }
                        if (tempDeviceType)
                        {
                            model.DeviceType = MyConvert.ToShort(reader["DeviceType"]);
                        }
                        if (tempValidity)
                        {
                            model.Validity = MyConvert.ToShort(reader["Validity"]);
                        }
                        if (tempShadowPicStatus)
                        {
                            model.ShadowPicStatus = ((StatusAll)MyConvert.ToShort(reader["ShadowPicStatus"]));
                        }
                        if (tempShadowSubchainStatus)
                        {
                            model.ShadowSubchainStatus = ((StatusAll)MyConvert.ToShort(reader["ShadowSubchainStatus"]));
                        }
                        if (tempSbuchainAuditFailedReason)
                        {
                            model.SubchainAuditFailedReason = MyConvert.ToString(reader["SubchainAuditFailedReason"]);
                        }
                        if (tempPicAuditFailedReason)
                        {
                            model.PicAuditFailedReason = MyConvert.ToString(reader["PicAuditFailedReason"]);
                        }
                        // The uuid is the dictionary key. When a column set leaves out
                        // Extraideauuid, the key is null, Add throws, and the result comes back
                        // empty. Callers that pass columns have to include it.
                        dict.Add(model.Extraideauuid, model);
                        // The uuid list preserves row order for the attach step and feeds the IN
                        // lists of the two child queries.
                        extraidea.Add(model.Extraideauuid);
                    }
                }

                //获取产品图片
                stb = new StringBuilder("SELECT ExtraideaPic.* FROM [ExtraideaPic] ");
                // The picture query always selects every column with ExtraideaPic.*. The flags
                // below decide which of them are copied into the model.
                stb.Append("WHERE Extraideauuid in ('" + JoinSqlValues(extraidea) + "')");
                //图片全部字段
                bool tempPicextraideauuid = picColumns == null || picColumns.Length == 0;
                // As with the creative flags, all picture fields are read when picColumns is null
                // or empty. Otherwise only the listed ones are read.
                bool tempPicpicuuid = picColumns == null || picColumns.Length == 0;
                bool tempPicPicId = picColumns == null || picColumns.Length == 0;
                bool tempPicPic = picColumns == null || picColumns.Length == 0;
                bool tempPicPicBackup = picColumns == null || picColumns.Length == 0;
                bool tempPicPicTag = picColumns == null || picColumns.Length == 0;
                bool tempPicPicUrl = picColumns == null || picColumns.Length == 0;
                bool tempPicPicUrlBackup = picColumns == null || picColumns.Length == 0;
                bool tempPicPicUrlTag = picColumns == null || picColumns.Length == 0;
                bool tempPicPicCdnUrl = picColumns == null || picColumns.Length == 0;
                // A null array is treated as empty here, so the defaults above apply.
                foreach (EExtraideaPic item in picColumns ?? new EExtraideaPic[0])
                {
                    switch (item)
                    {
                        case EExtraideaPic.Extraideauuid:
                            tempPicextraideauuid = true;
                            break;
                        case EExtraideaPic.Picuuid:
                            tempPicpicuuid = true;
                            break;
                        case EExtraideaPic.PicId:
                            tempPicPicId = true;
                            break;
                        case EExtraideaPic.Pic:
                            tempPicPic = true;
                            break;
                        case EExtraideaPic.PicBackup:
                            tempPicPicBackup = true;
                            break;
                        case EExtraideaPic.PicTag:
                            tempPicPicTag = true;
                            break;
                        case EExtraideaPic.PicUrl:
                            tempPicPicUrl = true;
                            break;
                        case EExtraideaPic.PicUrlBackup:
                            tempPicPicUrlBackup = true;
                            break;
                        case EExtraideaPic.PicUrlTag:
                            tempPicPicUrlTag = true;
                            break;
                        case EExtraideaPic.PicCdnUrl:
                            tempPicPicCdnUrl = true;
                            break;
                        default:
                            break;
                    }
                }
                // A fresh picture dictionary, keyed by each picture's own creative uuid.
                dictPic = new Dictionary<string, List<MExtraideaPic>>();
                using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(), null))
                {
                    while (reader != null && reader.Read())
                    {
                        // Each picture row starts a one-item list. Later rows for the same
                        // creative join the list already stored.
                        List<MExtraideaPic> planPic = new List<MExtraideaPic>();
                        MExtraideaPic model = new MExtraideaPic();
                        // Because the query selects every column, reading a field whose flag is
                        // off would also work. The flags only limit what is copied into the model.
                        if (tempPicextraideauuid)
                        {
                            model.Extraideauuid = MyConvert.ToString(reader["Extraideauuid"]);
                        }
                        if (tempPicpicuuid)
                        {
                            model.Picuuid = MyConvert.ToString(reader["Picuuid"]);
                        }
                        if (tempPicPicId)
                        {
                            model.PicId = MyConvert.ToLong(reader["PicId"]);
                        }
                        if (tempPicPic)
                        {
                            model.Pic = MyConvert.ToString(reader["Pic"]);
                        }
                        if (tempPicPicBackup)
                        {
                            model.PicBackup = MyConvert.ToString(reader["PicBackup"]);
                        }
                        if (tempPicPicTag)
                        {
                            model.PicTag = ((ColumnState)MyConvert.ToShort(reader["PicTag"]));
                        }
                        if (tempPicPicUrl)
                        {
                            model.PicUrl = MyConvert.ToString(reader["PicUrl"]);
                        }
                        if (tempPicPicUrlBackup)
                        {
                            model.PicUrlBackup = MyConvert.ToString(reader["PicUrlBackup"]);
                        }
                        if (tempPicPicUrlTag)
                        {
                            model.PicUrlTag = ((ColumnState)MyConvert.ToShort(reader["PicUrlTag"]));
                        }
                        if (tempPicPicCdnUrl)
                        {
                            model.PicCdnUrl = MyConvert.ToString(reader["PicCdnUrl"]);
                        }
                        // The new one-item list is stored only when the uuid is seen for the first
                        // time. Otherwise the model joins the list already stored.
                        planPic.Add(model);
                        // The key comes from the picture's own uuid. When picColumns leaves out
                        // Extraideauuid, the key is null and Add throws.
                        if (dictPic.ContainsKey(model.Extraideauuid))
                        {
                            dictPic[model.Extraideauuid].Add(model);
                        }
                        else
                        {
                            // planPic[0] is the model created in this iteration, so the key equals
                            // model.Extraideauuid.
                            dictPic.Add(planPic[0].Extraideauuid, planPic);
                        }
                    }
                }
                //获取推广创意跳出链
                stb = new StringBuilder("SELECT ExtraideaSubchain.* FROM [ExtraideaSubchain] ");
                // The subchain query also selects every column, and its flags work in the same way
                // as the picture flags.
                stb.Append("WHERE Extraideauuid in ('" + JoinSqlValues(extraidea) + "')");
                //跳出链全部字段
                bool tempSubchainextraideauuid = subchainColumns == null || subchainColumns.Length == 0;
                // Every subchain flag starts true when subchainColumns is null or empty. A given
                // array turns on only the fields it names.
                bool tempSubchainsubchainuuid = subchainColumns == null || subchainColumns.Length == 0;
                bool tempSubchainSubchainId = subchainColumns == null || subchainColumns.Length == 0;
                bool tempSubchainName = subchainColumns == null || subchainColumns.Length == 0;
                bool tempSubchainNameBackup = subchainColumns == null || subchainColumns.Length == 0;
                bool tempSubchainNameTag = subchainColumns == null || subchainColumns.Length == 0;
                bool tempSubchainUrl = subchainColumns == null || subchainColumns.Length == 0;
                bool tempSubchainUrlBackup = subchainColumns == null || subchainColumns.Length == 0;
                bool tempSubchainUrlTag = subchainColumns == null || subchainColumns.Length == 0;
                bool tempSubchainRank = subchainColumns == null || subchainColumns.Length == 0;
                // A null subchain column array is treated as empty.
                foreach (EExtraideaSubchain item in subchainColumns ?? new EExtraideaSubchain[0])
                {
                    switch (item)
                    {
                        case EExtraideaSubchain.Extraideauuid:
                            tempSubchainextraideauuid = true;
                            break;
                        case EExtraideaSubchain.Subchainuuid:
                            tempSubchainsubchainuuid = true;
                            break;
                        case EExtraideaSubchain.SubchainId:
                            tempSubchainSubchainId= true;
                            break;
                        case EExtraideaSubchain.Name:
                            tempSubchainName= true ;
                            break;
                        case EExtraideaSubchain.NameBackup:
                            tempSubchainNameBackup = true;
                            break;
                        case EExtraideaSubchain.NameTag:
                            tempSubchainNameTag = true;
                            break;
                        case EExtraideaSubchain.Url:
                            tempSubchainUrl = true;
                            break;
                        case EExtraideaSubchain.UrlBackup:
                            tempSubchainUrlBackup = true;
                            break;
                        case EExtraideaSubchain.UrlTag:
                            tempSubchainUrlTag = true;
                            break;
                        case EExtraideaSubchain.Rank:
                            tempSubchainRank = true;
                            break;
                        default:
                            break;
                    }
                }
                // A fresh subchain dictionary, filled in reader order.
                dictSubchain = new Dictionary<string, List<MExtraideaSubchain>>();
                using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(), null))
                {
                    while (reader != null && reader.Read())
                    {
                        MExtraideaSubchain model = new MExtraideaSubchain();
                        if (tempSubchainextraideauuid)
                        {
                            model.Extraideauuid = MyConvert.ToString(reader["Extraideauuid"]);
                        }
                        if (tempSubchainsubchainuuid)
                        {
                            model.Subchainuuid = MyConvert.ToString(reader["Subchainuuid"]);
                        }
                        if (tempSubchainSubchainId)
                        {
                            model.SubchainId = MyConvert.ToLong(reader["SubchainId"]);
                        }
                        if (tempSubchainName)
                        {
                            model.Name = MyConvert.ToString(reader["Name"]);
                        }
                        if (tempSubchainNameBackup)
                        {
                            model.NameBackup = MyConvert.ToString(reader["NameBackup"]);
                        }
                        if (tempSubchainNameTag)
                        {
                            model.NameTag = ((ColumnState)MyConvert.ToShort(reader["NameTag"]));
                        }
                        if (tempSubchainUrl)
                        {
                            model.Url = MyConvert.ToString(reader["Url"]);
                        }
                        if (tempSubchainUrlBackup)
                        {
                            model.UrlBackup = MyConvert.ToString(reader["UrlBackup"]);
                        }
                        if (tempSubchainUrlTag)
                        {
                            model.UrlTag = ((ColumnState)MyConvert.ToShort(reader["UrlTag"]));
                        }
                        // A subchain read without Rank keeps the Rank a new MExtraideaSubchain
                        // starts with.
                        if (tempSubchainRank)
                        {
                            model.Rank = MyConvert.ToInt(reader["Rank"]);
                        }
                        // The grouping key is the subchain's own uuid. When subchainColumns leaves
                        // out Extraideauuid, ContainsKey throws on the null key.
                        if (dictSubchain.ContainsKey(model.Extraideauuid))
                        {
                            dictSubchain[model.Extraideauuid].Add(model);
                        }
                        else
                        {
                            List<MExtraideaSubchain> planSubchain = new List<MExtraideaSubchain>();
                            planSubchain.Add(model);
                            dictSubchain.Add(model.Extraideauuid, planSubchain);
                        }
                    }
                }
                // Attach step. It is the same as in the plain GetList.
                foreach (string ga in extraidea)
                {
                    // Only creatives that had picture rows get a new PicList. The others keep the
                    // list the model was created with.
                    if (dictPic.ContainsKey(ga))
                    {
                        dict[ga].PicList = dictPic[ga];
                    }
                    if (dictSubchain.ContainsKey(ga))
                    {
                        dict[ga].SubchainList = dictSubchain[ga];
                    }
                    list.Add(dict[ga]);
                }
            }
            catch (Exception ex)
            {
                // As in the other overload, only the message is logged, and the partly built list
                // is returned.
                MyLog.DalSqlite.Print.Error(ex.Message);
            }
            finally
            {
                dictPic = null;
                dictSubchain = null;
                dict = null;
                extraidea = null;
                stb = null;
            }
            // The list contains only creatives whose attach step completed, in main-query order.
            return list;
        }

        /// <summary>
        /// 将字符串集合转为SQL中可用的引号列表内容
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        private static string JoinSqlValues(IList<string> values)
        {
            // Each value has its single quotes doubled, then the values are joined with
            // quote-comma-quote. Callers add the outer quotes. For example, a and b'c give
            // a','b''c, which becomes 'a','b''c'.
            string[] escaped = new string[values.Count];
            // values itself must not be null, because Count is read before the loop. An empty
            // collection gives an empty string.
            for (int i = 0; i < values.Count; i++)
            {
                // A null entry stays null. string.Join writes it as an empty item.
                escaped[i] = values[i] == null ? null : values[i].Replace("'", "''");
            }
            // The separator supplies the quotes between values. With one value the result carries
            // no inner quotes, for example abc for ["abc"].
            return string.Join("','", escaped);
        }

        #endregion

        #region 插入，更新，删除

        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="key"></param>
        /// <param name="list"></param>
        /// <param name="InsertAsyncCallbackEvent"></param>
        public List<MExtraidea> Insert(DBKey key, List<MExtraidea> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            // A null or empty list returns a new empty list and starts no transaction.
            if (list == null || list.Count < 1)
            {
                // The empty list returned here is a new object, not the argument. A null input
                // therefore comes back as an empty list rather than null.
                return new List<MExtraidea>();
            }
            MyLog.DalSqlite.Print.Debug("Begin Insert Extraidea");

            // This result object carries the progress state to the callback. It starts Active and
            // ends as Succeed or Failure.
            InsertAsyncCallbackEventResult asyncResult = new InsertAsyncCallbackEventResult();
            asyncResult.State = MyAsyncCallbackModel.StateType.Active;
            // Totality counts creatives, not child rows. Progress below also rises once per
            // creative.
            asyncResult.Totality = list.Count;
            // All three inserts run on this connection inside one transaction. A failure in any of
            // them rolls back the pictures, the subchains and the creatives together.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            // The transaction comes from the connection that ManagerConnection returns for this
            // key. The commands below are created on that same connection.
            using (DbTransaction trans = conn.BeginTransaction())
            {
                try
                {
                    // This list collects the distinct group uuids of the inserted creatives for
                    // the counter refresh after commit.
                    List<string> groupuuids = new List<string>();
                    StringBuilder stbExtraidea = new StringBuilder();
                    StringBuilder stbExtraideaSubchain = new StringBuilder();
                    StringBuilder stbExtraideaPic = new StringBuilder();
                    // Each column name is the enum member's name. The same strings also name the
                    // SQL parameters, so the enums and the table schemas have to stay in step.
                    string tempExtraideauuid = EExtraidea.Extraideauuid.ToString();
                    string tempExtraideaId = EExtraidea.ExtraideaId.ToString();
                    string tempPlanuuid = EExtraidea.Planuuid.ToString();
                    string tempCpcPlanId = EExtraidea.CpcPlanId.ToString();
                    string tempGroupuuid = EExtraidea.Groupuuid.ToString();
                    string tempGroupId = EExtraidea.GroupId.ToString();
                    string tempIsNew = EExtraidea.IsNew.ToString();
                    string tempTag = EExtraidea.Tag.ToString();
                    string tempLocalState = EExtraidea.LocalState.ToString();
                    string tempPause = EExtraidea.Pause.ToString();
                    string tempPauseTag = EExtraidea.PauseTag.ToString();
                    string tempPauseBackup = EExtraidea.PauseBackup.ToString();
                    string tempSubchainStatus = EExtraidea.SubchainStatus.ToString();
                    string tempPicStatus = EExtraidea.PicStatus.ToString();
                    string tempCreateTime = EExtraidea.CreateTime.ToString();
                    string tempUpdateTime = EExtraidea.UpdateTime.ToString();
                    string tempDeviceType = EExtraidea.DeviceType.ToString();
                    string tempValidity = EExtraidea.Validity.ToString();
                    string tempShadowPicStatus = EExtraidea.ShadowPicStatus.ToString();
                    string tempShadowSubchainStatus = EExtraidea.ShadowSubchainStatus.ToString();
                    string tempSubchainAuditFailedReason = EExtraidea.SubchainAuditFailedReason.ToString();
                    string tempPicAuditFailedReason = EExtraidea.PicAuditFailedReason.ToString();

                    // The picture and subchain names come from their own enums. The creative uuid
                    // column of both child tables reuses the EExtraidea name.
                    string tempPicPicuuid= EExtraideaPic.Picuuid.ToString();
                    string tempPicPicId= EExtraideaPic.PicId.ToString();
                    string tempPicPic= EExtraideaPic.Pic.ToString();
                    string tempPicPicBackup= EExtraideaPic.PicBackup.ToString();
                    string tempPicPicTag= EExtraideaPic.PicTag.ToString();
                    string tempPicPicUrl= EExtraideaPic.PicUrl.ToString();
                    string tempPicPicUrlBackup= EExtraideaPic.PicUrlBackup.ToString();
                    string tempPicPicUrlTag= EExtraideaPic.PicUrlTag.ToString();
                    string tempPicPicCdnUrl= EExtraideaPic.PicCdnUrl.ToString();

                    // The subchain parameter names are built in the same way, one per column of
                    // ExtraideaSubchain.
                    string tempSubchainSubchainuuid = EExtraideaSubchain.Subchainuuid.ToString();
                    string tempSubchainSubchainId= EExtraideaSubchain.SubchainId.ToString();
                    string tempSubchainName= EExtraideaSubchain.Name.ToString();
                    string tempSubchainNameBackup= EExtraideaSubchain.NameBackup.ToString();
                    string tempSubchainNameTag= EExtraideaSubchain.NameTag.ToString();
                    string tempSubchainUrl= EExtraideaSubchain.Url.ToString();
                    string tempSubchainUrlBackup= EExtraideaSubchain.UrlBackup.ToString();
                    string tempSubchainUrlTag= EExtraideaSubchain.UrlTag.ToString();
                    string tempSubchainRank= EExtraideaSubchain.Rank.ToString();

                    // Missing uuids are assigned up front on the models. The subchain, picture and
                    // creative rows written below then share one id, and the caller sees the new
                    // ids in the returned list.
                    foreach (MExtraidea model in list)
                    {
                        if (string.IsNullOrEmpty(model.Extraideauuid))
                        {
                            // New ids come from UUIDGenerator with the key and the Extraidea type.
                            // The caller's model objects are changed in place.
                            model.Extraideauuid = UUIDGenerator.NewUUID(key, UUIDGeneratorType.Extraidea);
                        }
                    }

                    #region stbInsertExtraideaPic
                    // Parameter names are the enum names with an @ prefix. The text here and the
                    // names added to the command have to stay the same.
                    stbExtraideaPic.Append("INSERT INTO [ExtraideaPic] (");
                    // The picture table's foreign column is named from EExtraidea.Extraideauuid,
                    // so it has to carry the same name in ExtraideaPic.
                    stbExtraideaPic.Append(tempExtraideauuid + ",");
                    stbExtraideaPic.Append(tempPicPicuuid + ",");
                    stbExtraideaPic.Append(tempPicPicId + ",");
                    stbExtraideaPic.Append(tempPicPic + ",");
                    stbExtraideaPic.Append(tempPicPicBackup + ",");
                    stbExtraideaPic.Append(tempPicPicTag + ",");
                    stbExtraideaPic.Append(tempPicPicUrl + ",");
                    stbExtraideaPic.Append(tempPicPicUrlBackup + ",");
                    stbExtraideaPic.Append(tempPicPicUrlTag + ",");
                    // The last column has no trailing comma, so the list closes cleanly before
                    // VALUES.
                    stbExtraideaPic.Append(tempPicPicCdnUrl);
                    stbExtraideaPic.Append(") VALUES (");
                    stbExtraideaPic.Append("@" + tempExtraideauuid + ",");
                    stbExtraideaPic.Append("@" + tempPicPicuuid + ",");
                    stbExtraideaPic.Append("@" + tempPicPicId + ",");
                    stbExtraideaPic.Append("@" + tempPicPic + ",");
                    stbExtraideaPic.Append("@" + tempPicPicBackup + ",");
                    stbExtraideaPic.Append("@" + tempPicPicTag + ",");
                    stbExtraideaPic.Append("@" + tempPicPicUrl + ",");
                    stbExtraideaPic.Append("@" + tempPicPicUrlBackup + ",");
                    stbExtraideaPic.Append("@" + tempPicPicUrlTag + ",");
                    stbExtraideaPic.Append("@" + tempPicPicCdnUrl);
                    // Each @name here has to match a SQLiteParameter added under the same name
                    // below, or execution fails and the batch rolls back.
                    stbExtraideaPic.Append(");");
                    #endregion

                    #region stbInsertExtraideaSubchain
                    // The subchain insert statement is built the same way, ten columns and ten
                    // parameters.
                    stbExtraideaSubchain.Append("INSERT INTO [ExtraideaSubchain] (");
                    stbExtraideaSubchain.Append(tempExtraideauuid + ",");
                    stbExtraideaSubchain.Append(tempSubchainSubchainuuid + ",");
                    stbExtraideaSubchain.Append(tempSubchainSubchainId + ",");
                    stbExtraideaSubchain.Append(tempSubchainName + ",");
                    stbExtraideaSubchain.Append(tempSubchainNameBackup + ",");
                    stbExtraideaSubchain.Append(tempSubchainNameTag + ",");
                    stbExtraideaSubchain.Append(tempSubchainUrl + ",");
                    stbExtraideaSubchain.Append(tempSubchainUrlBackup + ",");
                    stbExtraideaSubchain.Append(tempSubchainUrlTag + ",");
                    stbExtraideaSubchain.Append(tempSubchainRank);
                    stbExtraideaSubchain.Append(") VALUES (");
                    stbExtraideaSubchain.Append("@" + tempExtraideauuid + ",");
                    stbExtraideaSubchain.Append("@" + tempSubchainSubchainuuid + ",");
                    stbExtraideaSubchain.Append("@" + tempSubchainSubchainId + ",");
                    stbExtraideaSubchain.Append("@" + tempSubchainName + ",");
                    stbExtraideaSubchain.Append("@" + tempSubchainNameBackup + ",");
                    stbExtraideaSubchain.Append("@" + tempSubchainNameTag + ",");
                    stbExtraideaSubchain.Append("@" + tempSubchainUrl + ",");
                    stbExtraideaSubchain.Append("@" + tempSubchainUrlBackup + ",");
                    stbExtraideaSubchain.Append("@" + tempSubchainUrlTag + ",");
                    stbExtraideaSubchain.Append("@" + tempSubchainRank);
                    stbExtraideaSubchain.Append(");");
                    #endregion

                    #region InsertExtraideaSubchain
                    // One prepared command is reused for every subchain, with only the parameter
                    // values changing per row.
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        // The command runs on the connection that holds the open transaction, so
                        // its rows belong to that transaction.
                        cmd.Connection = conn;
                        cmd.CommandText = stbExtraideaSubchain.ToString();
                        // Parameters are created by name only. Their values are set per row below,
                        // where Parameters[name] finds them by the same string.
                        cmd.Parameters.Add(new SQLiteParameter(tempExtraideauuid));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainSubchainuuid));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainSubchainId));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainName));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainNameBackup));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainNameTag));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainUrl));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainUrlBackup));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainUrlTag));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainRank));
                        // The statement is prepared once and then executed for every subchain with
                        // new values.
                        cmd.Prepare();
                        foreach (MExtraidea model in list)
                        {
                            // Every creative must have a non-null SubchainList. A null list throws
                            // and rolls back the whole batch.
                            foreach (MExtraideaSubchain subchain in model.SubchainList)
                            {
                                // The uuid is already set by the loop above, so this fallback
                                // never produces a new id here.
                                cmd.Parameters[tempExtraideauuid].Value = string.IsNullOrEmpty(model.Extraideauuid) ? UUIDGenerator.NewUUID(key, UUIDGeneratorType.Extraidea) : model.Extraideauuid;
                                // SubchainId is taken from the model as it is. No id is generated
                                // for it.
                                cmd.Parameters[tempSubchainSubchainId].Value = subchain.SubchainId;
                                // A subchain without its own uuid gets a fresh GUID, which is not
                                // written back to the model.
                                cmd.Parameters[tempSubchainSubchainuuid].Value = string.IsNullOrEmpty(subchain.Subchainuuid) ? MyTools.NewGuid() : subchain.Subchainuuid;
                                cmd.Parameters[tempSubchainName].Value = subchain.Name;
                                cmd.Parameters[tempSubchainNameBackup].Value = subchain.NameBackup;
                                // The enum tags are bound as ints, so the table stores their
                                // numbers.
                                cmd.Parameters[tempSubchainNameTag].Value = (int)subchain.NameTag;
                                cmd.Parameters[tempSubchainUrl].Value = subchain.Url;
                                cmd.Parameters[tempSubchainUrlBackup].Value = subchain.UrlBackup;
                                cmd.Parameters[tempSubchainUrlTag].Value = (int)subchain.UrlTag;
                                // Rank is written as given. GetTableALL shows only subchains whose
                                // rank is 1 to 5.
                                cmd.Parameters[tempSubchainRank].Value = subchain.Rank;

                                // One execution per subchain. A creative with an empty
                                // SubchainList writes no subchain rows.
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    #endregion
                    #region InsertExtraideaPic
                    // This command is not prepared before its loop, unlike the subchain command,
                    // but it is still reused for every picture.
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = stbExtraideaPic.ToString();
                        cmd.Parameters.Add(new SQLiteParameter(tempExtraideauuid));
                        cmd.Parameters.Add(new SQLiteParameter(tempPicPicuuid));
                        cmd.Parameters.Add(new SQLiteParameter(tempPicPicId));
                        cmd.Parameters.Add(new SQLiteParameter(tempPicPic));
                        cmd.Parameters.Add(new SQLiteParameter(tempPicPicBackup));
                        cmd.Parameters.Add(new SQLiteParameter(tempPicPicTag));
                        cmd.Parameters.Add(new SQLiteParameter(tempPicPicUrl));
                        cmd.Parameters.Add(new SQLiteParameter(tempPicPicUrlBackup));
                        cmd.Parameters.Add(new SQLiteParameter(tempPicPicUrlTag));
                        cmd.Parameters.Add(new SQLiteParameter(tempPicPicCdnUrl));
                        // Every creative must have a non-null PicList. Every picture in it is
                        // written, not just the first.
                        foreach (MExtraidea model in list)
                        {
                            // Pictures are written after all subchains, in list order and then in
                            // PicList order.
                            foreach (MExtraideaPic pic in model.PicList)
                            {
                                cmd.Parameters[tempExtraideauuid].Value = string.IsNullOrEmpty(model.Extraideauuid) ? UUIDGenerator.NewUUID(key, UUIDGeneratorType.Extraidea) : model.Extraideauuid;
                                // A picture without its own uuid gets a fresh GUID, which is not
                                // written back to the model.
                                cmd.Parameters[tempPicPicuuid].Value = string.IsNullOrEmpty(pic.Picuuid) ? MyTools.NewGuid() : pic.Picuuid;
                                // PicId comes from the model unchanged.
                                cmd.Parameters[tempPicPicId].Value = pic.PicId;
                                cmd.Parameters[tempPicPic].Value = pic.Pic;
                                cmd.Parameters[tempPicPicBackup].Value = pic.PicBackup;
                                cmd.Parameters[tempPicPicTag].Value = (int)pic.PicTag;
                                cmd.Parameters[tempPicPicUrl].Value = pic.PicUrl;
                                cmd.Parameters[tempPicPicUrlBackup].Value = pic.PicUrlBackup;
                                cmd.Parameters[tempPicPicUrlTag].Value = (int)pic.PicUrlTag;
                                cmd.Parameters[tempPicPicCdnUrl].Value = pic.PicCdnUrl;

                                // One execution per picture. A failure here rolls back the
                                // subchain rows already written too.
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    #endregion
                    #region stbInsert
                    // The creative insert lists all twenty-two columns of the row.
                    stbExtraidea.Append("INSERT INTO [Extraidea] (");
                    stbExtraidea.Append(tempExtraideauuid + ",");
                    stbExtraidea.Append(tempExtraideaId + ",");
                    stbExtraidea.Append(tempPlanuuid + ",");
                    stbExtraidea.Append(tempCpcPlanId + ",");
                    stbExtraidea.Append(tempGroupuuid + ",");
                    stbExtraidea.Append(tempGroupId + ",");
                    stbExtraidea.Append(tempIsNew + ",");
                    stbExtraidea.Append(tempTag + ",");
                    stbExtraidea.Append(tempLocalState + ",");
                    stbExtraidea.Append(tempPause + ",");
                    stbExtraidea.Append(tempPauseTag + ",");
                    stbExtraidea.Append(tempPauseBackup + ",");
                    stbExtraidea.Append(tempSubchainStatus + ",");
                    stbExtraidea.Append(tempPicStatus + ",");
                    stbExtraidea.Append(tempCreateTime + ",");
                    stbExtraidea.Append(tempUpdateTime + ",");
                    stbExtraidea.Append(tempDeviceType + ",");
                    stbExtraidea.Append(tempValidity + ",");
                    stbExtraidea.Append(tempShadowPicStatus + ",");
                    stbExtraidea.Append(tempShadowSubchainStatus + ",");
                    stbExtraidea.Append(tempSubchainAuditFailedReason + ",");
                    // The last creative column has no trailing comma.
                    stbExtraidea.Append(tempPicAuditFailedReason);
                    stbExtraidea.Append(") VALUES (");
                    stbExtraidea.Append("@" + tempExtraideauuid + ",");
                    stbExtraidea.Append("@" + tempExtraideaId + ",");
                    stbExtraidea.Append("@" + tempPlanuuid + ",");
                    stbExtraidea.Append("@" + tempCpcPlanId + ",");
                    stbExtraidea.Append("@" + tempGroupuuid + ",");
                    stbExtraidea.Append("@" + tempGroupId + ",");
                    stbExtraidea.Append("@" + tempIsNew + ",");
                    stbExtraidea.Append("@" + tempTag + ",");
                    stbExtraidea.Append("@" + tempLocalState + ",");
                    stbExtraidea.Append("@" + tempPause + ",");
                    stbExtraidea.Append("@" + tempPauseTag + ",");
                    stbExtraidea.Append("@" + tempPauseBackup + ",");
                    stbExtraidea.Append("@" + tempSubchainStatus + ",");
                    stbExtraidea.Append("@" + tempPicStatus + ",");
                    stbExtraidea.Append("@" + tempCreateTime + ",");
                    stbExtraidea.Append("@" + tempUpdateTime + ",");
                    stbExtraidea.Append("@" + tempDeviceType + ",");
                    stbExtraidea.Append("@" + tempValidity + ",");
                    stbExtraidea.Append("@" + tempShadowPicStatus + ",");
                    stbExtraidea.Append("@" + tempShadowSubchainStatus + ",");
                    stbExtraidea.Append("@" + tempSubchainAuditFailedReason + ",");
                    stbExtraidea.Append("@" + tempPicAuditFailedReason);
                    stbExtraidea.Append(");");
                    #endregion

                    // The creative rows are written last, after their pictures and subchains, all
                    // inside the same transaction.
                    using (SQLiteCommand cmdInsert = new SQLiteCommand())
                    {
                        // The creative command runs on the same connection and so takes part in
                        // the same transaction.
                        cmdInsert.Connection = conn;
                        cmdInsert.CommandText = stbExtraidea.ToString();
                        #region
                        // The parameters are added in a different order from the column list.
                        // Binding is by name, so the order does not matter.
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempExtraideauuid));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempGroupuuid));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempPlanuuid));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempCpcPlanId));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempGroupId));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempExtraideaId));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempIsNew));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempTag));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempLocalState));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempPause));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempPauseTag));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempPauseBackup));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempSubchainStatus));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempPicStatus));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempCreateTime));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempUpdateTime));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempDeviceType));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempValidity));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempShadowPicStatus));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempShadowSubchainStatus));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempSubchainAuditFailedReason));
                        cmdInsert.Parameters.Add(new SQLiteParameter(tempPicAuditFailedReason));
                        // Prepared once and executed once per creative.
                        cmdInsert.Prepare();
                        #endregion
                        // Creatives are written in list order, which is also the order of the
                        // progress count.
                        foreach (MExtraidea model in list)
                        {
                            #region set params 
                            // The uuid was set in the first loop, so this writes the same id
                            // already used for the child rows.
                            cmdInsert.Parameters[tempExtraideauuid].Value = string.IsNullOrEmpty(model.Extraideauuid) ? UUIDGenerator.NewUUID(key, UUIDGeneratorType.Extraidea) : model.Extraideauuid;
                            cmdInsert.Parameters[tempGroupuuid].Value = model.Groupuuid;
                            cmdInsert.Parameters[tempPlanuuid].Value = model.Planuuid;
                            // The plan and group ids are copied from the model. Nothing here
                            // checks that the plan or group exists.
                            cmdInsert.Parameters[tempCpcPlanId].Value = model.CpcPlanId;

                            cmdInsert.Parameters[tempGroupId].Value = model.GroupId;
                            cmdInsert.Parameters[tempExtraideaId].Value = model.ExtraideaId;
                            // IsNew is not taken from the model. It is 1 exactly when Tag is Add
                            // or CutAdd, and 0 otherwise.
                            cmdInsert.Parameters[tempIsNew].Value = (model.Tag == OnlineType.Add || model.Tag == OnlineType.CutAdd) ? 1 : 0;
                            // Tag is stored as its int. The IsNew value above is derived from the
                            // same Tag.
                            cmdInsert.Parameters[tempTag].Value = (int)model.Tag;
                            cmdInsert.Parameters[tempLocalState].Value = (int)model.LocalState;
                            // Pause and PauseBackup are bound as booleans. How they are stored is
                            // left to the SQLite provider.
                            cmdInsert.Parameters[tempPause].Value = model.Pause;
                            cmdInsert.Parameters[tempPauseTag].Value = (int)model.PauseTag;
                            cmdInsert.Parameters[tempPauseBackup].Value = model.PauseBackup;
                            cmdInsert.Parameters[tempSubchainStatus].Value = (int)model.SubchainStatus;
                            cmdInsert.Parameters[tempPicStatus].Value = (int)model.PicStatus;
                            // Both times come from the model. This method does not stamp the
                            // current time.
                            cmdInsert.Parameters[tempCreateTime].Value = model.CreateTime;
                            cmdInsert.Parameters[tempUpdateTime].Value = model.UpdateTime;
                            cmdInsert.Parameters[tempDeviceType].Value = model.DeviceType;
                            cmdInsert.Parameters[tempValidity].Value = model.Validity;
                            cmdInsert.Parameters[tempShadowPicStatus].Value = (int)model.ShadowPicStatus;
                            cmdInsert.Parameters[tempShadowSubchainStatus].Value = (int)model.ShadowSubchainStatus;
                            cmdInsert.Parameters[tempSubchainAuditFailedReason].Value = model.SubchainAuditFailedReason;
                            cmdInsert.Parameters[tempPicAuditFailedReason].Value = model.PicAuditFailedReason;
                            #endregion

                            // A failure in any one row stops the loop and rolls back every row
                            // written so far in this call.
                            cmdInsert.ExecuteNonQuery();

                            // Progress counting runs only when a callback is given. A report fires
                            // every 5000 rows, for example at 5000 and 10000 out of 12000, and the
                            // final End report covers the rest.
                            if (InsertAsyncCallbackEvent != null)
                            {
                                ++asyncResult.CurrentNumber;
                                if (asyncResult.CurrentNumber % 5000 == 0)
                                {
                                    // Each report wraps the same result object, so the callback
                                    // sees its counter at the time of the call.
                                    InsertAsyncCallbackEvent.Invoke(new MyAsyncResult(asyncResult));
                                }
                            }
                            // Each group is recorded once so its cached counters can be refreshed
                            // after commit.
                            if (!groupuuids.Contains(model.Groupuuid))
                            {
                                // Contains scans the list, so the cost grows with the number of
                                // distinct groups in the batch.
                                groupuuids.Add(model.Groupuuid);
                            }
                        }
                    }
                    MyLog.DalSqlite.Print.Debug("Commit Insert Extraidea");
                    // Only after this commit are the rows visible to the counter queries that
                    // follow.
                    trans.Commit();
                    MyLog.DalSqlite.Print.Debug("End Insert Extraidea");
                    // The counters are refreshed only after the commit, so they are counted from
                    // the newly written rows.
                    if (groupuuids != null && groupuuids.Count > 0)
                    {
                        // LocalState and Tag counts are refreshed for the same group list, one
                        // after the other.
                        DOther.updateLocalStateCount(key, groupuuids);
                        DOther.updateTagCount(key, groupuuids);
                    }
                    // The final report always shows full progress, even when the 5000-row reports
                    // never fired.
                    asyncResult.State = MyAsyncCallbackModel.StateType.Succeed;
                    asyncResult.CurrentNumber = asyncResult.Totality;
                    if (InsertAsyncCallbackEvent != null)
                    {
                        // The callback is invoked on the calling thread, after commit and the
                        // counter refresh.
                        InsertAsyncCallbackEvent.Invoke(new MyAsyncResult(asyncResult));
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged at debug level together with the rollback message.
                    MyLog.DalSqlite.Print.Debug("Rollback Insert Extraidea", ex);
                    // The rollback undoes child and creative rows alike, but uuids already
                    // assigned to the models stay set.
                    trans.Rollback();

                    // On failure, CurrentNumber keeps its last value, so the callback can see how
                    // far the batch got.
                    asyncResult.State = MyAsyncCallbackModel.StateType.Failure;
                    if (InsertAsyncCallbackEvent != null)
                    {
                        InsertAsyncCallbackEvent.Invoke(new MyAsyncResult(asyncResult));
                    }
                }
            }
            // The same list object is returned whether the insert succeeded or failed. On failure
            // its models still carry any newly assigned uuids, even though nothing was stored.
            return list;
        }

        /// <summary>
        /// 更新推广创意集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="list"></param>
        /// <param name="UpdateAsyncCallbackEvent"></param>
        public void Update(DBKey key, List<MExtraidea> list, AsyncCallback UpdateAsyncCallbackEvent)
        {
            // A null or empty list does nothing.
            if (list == null || list.Count < 1)
            {
                // No transaction is opened and no callback is invoked for an empty list.
                return;
            }
            // Begin, commit and end of an update are logged at warning level, unlike Insert and
            // Delete.
            MyLog.DalSqlite.Print.Warn("Begin Update Extraidea");

            // Progress is tracked per creative, in the same way as in Insert.
            UpdateAsyncCallbackEvnetResult asyncResult = new UpdateAsyncCallbackEvnetResult();
            asyncResult.State = MyAsyncCallbackModel.StateType.Active;
            asyncResult.Totality = list.Count;

            // The same connection is used by the subchain command and the transaction below.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            // The subchain, picture and creative updates share this transaction and are committed
            // or rolled back together.
            using (DbTransaction trans = conn.BeginTransaction())
            {
                try
                {
                    // This list collects the distinct groups of the updated creatives for the
                    // counter refresh.
                    List<string> groupuuids = new List<string>();
                    string tempExtraideauuid = EExtraidea.Extraideauuid.ToString();
                    string tempExtraideaId = EExtraidea.ExtraideaId.ToString();
                    string tempPlanuuid = EExtraidea.Planuuid.ToString();
                    string tempCpcPlanId = EExtraidea.CpcPlanId.ToString();
                    string tempGroupuuid = EExtraidea.Groupuuid.ToString();
                    string tempGroupId = EExtraidea.GroupId.ToString();
                    string tempIsNew = EExtraidea.IsNew.ToString();
                    string tempTag = EExtraidea.Tag.ToString();
                    string tempLocalState = EExtraidea.LocalState.ToString();
                    string tempPause = EExtraidea.Pause.ToString();
                    string tempPauseTag = EExtraidea.PauseTag.ToString();
                    string tempPauseBackup = EExtraidea.PauseBackup.ToString();
                    string tempSubchainStatus = EExtraidea.SubchainStatus.ToString();
                    string tempPicStatus = EExtraidea.PicStatus.ToString();
                    string tempCreateTime = EExtraidea.CreateTime.ToString();
                    string tempUpdateTime = EExtraidea.UpdateTime.ToString();
                    string tempDeviceType = EExtraidea.DeviceType.ToString();
                    string tempValidity = EExtraidea.Validity.ToString();
                    string tempShadowPicStatus = EExtraidea.ShadowPicStatus.ToString();
                    string tempShadowSubchainStatus = EExtraidea.ShadowSubchainStatus.ToString();
                    string tempSubchainAuditFailedReason = EExtraidea.SubchainAuditFailedReason.ToString();
                    string tempPicAuditFailedReason = EExtraidea.PicAuditFailedReason.ToString();

                    string tempPicPicuuid = EExtraideaPic.Picuuid.ToString();
                    string tempPicPicId = EExtraideaPic.PicId.ToString();
                    string tempPicPic = EExtraideaPic.Pic.ToString();
                    string tempPicPicBackup = EExtraideaPic.PicBackup.ToString();
                    string tempPicPicTag = EExtraideaPic.PicTag.ToString();
                    string tempPicPicUrl = EExtraideaPic.PicUrl.ToString();
                    string tempPicPicUrlBackup = EExtraideaPic.PicUrlBackup.ToString();
                    string tempPicPicUrlTag = EExtraideaPic.PicUrlTag.ToString();
                    string tempPicPicCdnUrl = EExtraideaPic.PicCdnUrl.ToString();

                    string tempSubchainSubchainuuid = EExtraideaSubchain.Subchainuuid.ToString();
                    string tempSubchainSubchainId = EExtraideaSubchain.SubchainId.ToString();
                    string tempSubchainName = EExtraideaSubchain.Name.ToString();
                    string tempSubchainNameBackup = EExtraideaSubchain.NameBackup.ToString();
                    string tempSubchainNameTag = EExtraideaSubchain.NameTag.ToString();
                    string tempSubchainUrl = EExtraideaSubchain.Url.ToString();
                    string tempSubchainUrlBackup = EExtraideaSubchain.UrlBackup.ToString();
                    string tempSubchainUrlTag = EExtraideaSubchain.UrlTag.ToString();
                    string tempSubchainRank = EExtraideaSubchain.Rank.ToString();

                    #region UpdateSubchain
                    // Unlike the picture and creative statements below, this SET list is fixed.
                    // Every subchain update writes all eight columns, whatever its IsEnabled flags
                    // say.
                    StringBuilder stbSubchain = new StringBuilder();
                    stbSubchain.Append("UPDATE [ExtraideaSubchain] SET ");
                    // SubchainId is part of the SET list, not the key. Rows are matched by uuids
                    // only.
                    stbSubchain.Append(tempSubchainSubchainId + "=@" + tempSubchainSubchainId + ",");
                    stbSubchain.Append(tempSubchainName + "=@" + tempSubchainName + ",");
                    stbSubchain.Append(tempSubchainNameBackup + "=@" + tempSubchainNameBackup + ",");
                    stbSubchain.Append(tempSubchainNameTag + "=@" + tempSubchainNameTag + ",");
                    stbSubchain.Append(tempSubchainUrl + "=@" + tempSubchainUrl + ",");
                    stbSubchain.Append(tempSubchainUrlBackup + "=@" + tempSubchainUrlBackup + ",");
                    stbSubchain.Append(tempSubchainUrlTag + "=@" + tempSubchainUrlTag + ",");
                    stbSubchain.Append(tempSubchainRank + "=@" + tempSubchainRank + ",");
                    // The trailing comma after Rank is always present at this point, so this
                    // always removes it.
                    if (stbSubchain.ToString().EndsWith(","))
                    {
                        stbSubchain.Remove(stbSubchain.Length - 1, 1);
                    }
                    // Each subchain row is found by the pair of creative uuid and subchain uuid.
                    stbSubchain.Append(" WHERE " + tempExtraideauuid + "=@" + tempExtraideauuid);
                    // The WHERE clause needs both the creative uuid and the subchain uuid
                    // parameters to hold values for the row to be found.
                    stbSubchain.Append(" AND " + tempSubchainSubchainuuid + "=@" + tempSubchainSubchainuuid);
                    // One prepared command serves every subchain of every creative in the list.
                    using (SQLiteCommand cmd = new SQLiteCommand())
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = stbSubchain.ToString();
                        #region set params
                        // All ten parameters are added up front. A parameter whose flag is never
                        // set keeps its starting value.
                        cmd.Parameters.Add(new SQLiteParameter(tempExtraideauuid));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainSubchainuuid));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainSubchainId));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainName));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainNameBackup));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainNameTag));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainUrl));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainUrlBackup));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainUrlTag));
                        cmd.Parameters.Add(new SQLiteParameter(tempSubchainRank));
                        // Prepared once and reused; only the values change between subchains.
                        cmd.Prepare();
                        #endregion
                        // Every creative must have a non-null SubchainList.
                        foreach (MExtraidea model in list)
                        {
                            // Subchains are updated before any picture or creative statement runs.
                            foreach (MExtraideaSubchain subchain in model.SubchainList)
                            {
                                // A value is bound only when its IsEnabled flag is set. Otherwise
                                // the parameter keeps what the previous subchain bound.
                                if (subchain.IsEnabled_Extraideauuid)
                                {
                                    // If a subchain has no creative uuid, a freshly generated one
                                    // is bound, so the WHERE can only match a row that carries
                                    // that new id.
                                    cmd.Parameters[tempExtraideauuid].Value = string.IsNullOrEmpty(subchain.Extraideauuid) ? UUIDGenerator.NewUUID(key, UUIDGeneratorType.Extraidea) : subchain.Extraideauuid;
                                }
                                if (subchain.IsEnabled_Subchainuuid)
                                {
                                    // For example, if the first subchain enables Subchainuuid S1
                                    // and the second does not, the second update also targets S1.
                                    cmd.Parameters[tempSubchainSubchainuuid].Value = subchain.Subchainuuid;
                                }
                                if (subchain.IsEnabled_SubchainId)
                                {
                                    cmd.Parameters[tempSubchainSubchainId].Value = subchain.SubchainId;
                                }
                                if (subchain.IsEnabled_Name)
                                {
                                    cmd.Parameters[tempSubchainName].Value = subchain.Name;
                                }
                                if (subchain.IsEnabled_NameBackup)
                                {
                                    cmd.Parameters[tempSubchainNameBackup].Value = subchain.NameBackup;
                                }
                                if (subchain.IsEnabled_NameTag)
                                {
                                    // NameTag is bound here as the enum value itself, where Insert
                                    // binds the int cast.
                                    cmd.Parameters[tempSubchainNameTag].Value = subchain.NameTag;
                                }
                                if (subchain.IsEnabled_Url)
                                {
                                    cmd.Parameters[tempSubchainUrl].Value = subchain.Url;
                                }
                                if (subchain.IsEnabled_UrlBackup)
                                {
                                    cmd.Parameters[tempSubchainUrlBackup].Value = subchain.UrlBackup;
                                }
                                if (subchain.IsEnabled_UrlTag)
                                {
                                    // UrlTag is also bound as the enum value, not as an int.
                                    cmd.Parameters[tempSubchainUrlTag].Value = subchain.UrlTag;
                                }
                                if (subchain.IsEnabled_Rank)
                                {
                                    // Rank is written only when enabled. Otherwise the previous
                                    // subchain's Rank is written again.
                                    cmd.Parameters[tempSubchainRank].Value = subchain.Rank;
                                }

                                // Before any subchain sets a value, a parameter's value is still
                                // null and is written as SQL NULL.
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    #endregion
                    #region UpdatePic
                    // Pictures and creative fields are written with one two-statement batch per
                    // creative.
                    foreach (MExtraidea model in list)
                    {
                        // A new builder and parameter list are made for each creative, so nothing
                        // carries over between creatives here.
                        StringBuilder stbPic = new StringBuilder();
                        // The parameters are collected alongside the SQL text and passed together
                        // to ManagerSqlite.ExecuteNonQuery.
                        List<SQLiteParameter> lstPicParameter = new List<SQLiteParameter>();
                        stbPic.Append("UPDATE [ExtraideaPic] SET ");
                        // Only the first picture of each creative is updated, and PicList must
                        // hold at least one item.
                        if (model.PicList[0].IsEnabled_Picuuid)
                        {
                            // Each enabled field adds its col=@col pair and its parameter
                            // together, so the text and the parameter list stay matched.
                            stbPic.Append(tempPicPicuuid + "=@" + tempPicPicuuid + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPicPicuuid, Value = model.PicList[0].Picuuid });
                        }
                        if (model.PicList[0].IsEnabled_PicId)
                        {
                            stbPic.Append(tempPicPicId + "=@" + tempPicPicId + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPicPicId, Value = model.PicList[0].PicId });
                        }
                        if (model.PicList[0].IsEnabled_Pic)
                        {
                            stbPic.Append(tempPicPic + "=@" + tempPicPic + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPicPic, Value = model.PicList[0].Pic });
                        }
                        if (model.PicList[0].IsEnabled_PicBackup)
                        {
                            stbPic.Append(tempPicPicBackup + "=@" + tempPicPicBackup + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPicPicBackup, Value = model.PicList[0].PicBackup });
                        }
                        if (model.PicList[0].IsEnabled_PicTag)
                        {
                            stbPic.Append(tempPicPicTag + "=@" + tempPicPicTag + ",");
                            // The picture tags are cast to int here, unlike the subchain tags
                            // above.
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPicPicTag, Value = (int)model.PicList[0].PicTag });
                        }
                        if (model.PicList[0].IsEnabled_PicUrl)
                        {
                            stbPic.Append(tempPicPicUrl + "=@" + tempPicPicUrl + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPicPicUrl, Value = model.PicList[0].PicUrl });
                        }
                        if (model.PicList[0].IsEnabled_PicUrlBackup)
                        {
                            stbPic.Append(tempPicPicUrlBackup + "=@" + tempPicPicUrlBackup + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPicPicUrlBackup, Value = model.PicList[0].PicUrlBackup });
                        }
                        if (model.PicList[0].IsEnabled_PicUrlTag)
                        {
                            stbPic.Append(tempPicPicUrlTag + "=@" + tempPicPicUrlTag + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPicPicUrlTag, Value = (int)model.PicList[0].PicUrlTag });
                        }
                        if (model.PicList[0].IsEnabled_PicCdnUrl)
                        {
                            stbPic.Append(tempPicPicCdnUrl + "=@" + tempPicPicCdnUrl + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPicPicCdnUrl, Value = model.PicList[0].PicCdnUrl });
                        }
                        // This drops the trailing comma. With no picture flag set, the picture
                        // statement is dropped below.
                        if (stbPic.ToString().EndsWith(","))
                        {
                            // With at least one field enabled, this removes the comma after the
                            // last assignment.
                            stbPic.Remove(stbPic.Length - 1, 1);
                        }

                        #region
                        // The picture row is found by creative uuid, so every picture of that
                        // creative gets these values.
                        if (stbPic.ToString().EndsWith("SET "))
                        {
                            // Resetting the length empties the builder, so the creative statement
                            // starts at position 0.
                            stbPic.Length = 0;
                        }
                        else
                        {
                            // The semicolon separates this statement from the creative update
                            // appended next.
                            stbPic.Append(" WHERE " + tempExtraideauuid + "=@" + tempExtraideauuid);
                            stbPic.Append(";");
                        }

                        // The creative statement is appended to the same builder, so both run in
                        // one call.
                        stbPic.Append("UPDATE [Extraidea] SET ");
                        // One @Extraideauuid parameter serves both the picture WHERE and the
                        // creative WHERE in this batch.
                        lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempExtraideauuid, Value = model.Extraideauuid });
                        // Extraideauuid itself is never in the SET list. It only identifies the
                        // row.
                        if (model.IsEnabled_ExtraideaId)
                        {
                            stbPic.Append(tempExtraideaId + "=@" + tempExtraideaId + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempExtraideaId, Value = model.ExtraideaId });
                        }
                        if (model.IsEnabled_Planuuid)
                        {
                            stbPic.Append(tempPlanuuid + "=@" + tempPlanuuid + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPlanuuid, Value = model.Planuuid });
                        }
                        if (model.IsEnabled_CpcPlanId)
                        {
                            stbPic.Append(tempCpcPlanId + "=@" + tempCpcPlanId + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempCpcPlanId, Value = model.CpcPlanId });
                        }
                        if (model.IsEnabled_Groupuuid)
                        {
                            stbPic.Append(tempGroupuuid + "=@" + tempGroupuuid + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempGroupuuid, Value = model.Groupuuid });
                        }
                        if (model.IsEnabled_GroupId)
                        {
                            stbPic.Append(tempGroupId + "=@" + tempGroupId + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempGroupId, Value = model.GroupId });
                        }
                        if (model.IsEnabled_IsNew)
                        {
                            stbPic.Append(tempIsNew + "=@" + tempIsNew + ",");
                            // IsNew here comes from the model when enabled, while Insert derives
                            // it from Tag.
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempIsNew, Value = model.IsNew });
                        }
                        if (model.IsEnabled_Tag)
                        {
                            stbPic.Append(tempTag + "=@" + tempTag + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempTag, Value = (int)model.Tag });
                        }
                        if (model.IsEnabled_LocalState)
                        {
                            stbPic.Append(tempLocalState + "=@" + tempLocalState + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempLocalState, Value = (int)model.LocalState });
                        }
                        if (model.IsEnabled_Pause)
                        {
                            stbPic.Append(tempPause + "=@" + tempPause + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPause, Value = model.Pause });
                        }
                        if (model.IsEnabled_PauseTag)
                        {
                            stbPic.Append(tempPauseTag + "=@" + tempPauseTag + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPauseTag, Value = (int)model.PauseTag });
                        }
                        if (model.IsEnabled_PauseBackup)
                        {
                            stbPic.Append(tempPauseBackup + "=@" + tempPauseBackup + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPauseBackup, Value = model.PauseBackup });
                        }
                        if (model.IsEnabled_SubchainStatus)
                        {
                            stbPic.Append(tempSubchainStatus + "=@" + tempSubchainStatus + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempSubchainStatus, Value = (int)model.SubchainStatus });
                        }
                        if (model.IsEnabled_PicStatus)
                        {
                            stbPic.Append(tempPicStatus + "=@" + tempPicStatus + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPicStatus, Value = (int)model.PicStatus });
                        }
                        if (model.IsEnabled_CreateTime)
                        {
                            stbPic.Append(tempCreateTime + "=@" + tempCreateTime + ",");
                            // CreateTime is written only when its flag is set, so an update can
                            // leave the creation time alone.
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempCreateTime, Value = model.CreateTime });
                        }
                        if (model.IsEnabled_UpdateTime)
                        {
                            stbPic.Append(tempUpdateTime + "=@" + tempUpdateTime + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempUpdateTime, Value = model.UpdateTime });
                        }
                        if (model.IsEnabled_DeviceType)
                        {
                            stbPic.Append(tempDeviceType + "=@" + tempDeviceType + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempDeviceType, Value = model.DeviceType });
                        }
                        if (model.IsEnabled_Validity)
                        {
                            stbPic.Append(tempValidity + "=@" + tempValidity + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempValidity, Value = model.Validity });
                        }
                        if (model.IsEnabled_ShadowPicStatus)
                        {
                            stbPic.Append(tempShadowPicStatus + "=@" + tempShadowPicStatus + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempShadowPicStatus, Value = (int)model.ShadowPicStatus });
                        }
                        if (model.IsEnabled_ShadowSubchainStatus)
                        {
                            stbPic.Append(tempShadowSubchainStatus + "=@" + tempShadowSubchainStatus + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempShadowSubchainStatus, Value = (int)model.ShadowSubchainStatus });
                        }
                        if (model.IsEnabled_PicAuditFailedReason)
                        {
                            stbPic.Append(tempPicAuditFailedReason + "=@" + tempPicAuditFailedReason + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempPicAuditFailedReason, Value = model.PicAuditFailedReason });
                        }
                        if (model.IsEnabled_SubchainAuditFailedReason)
                        {
                            stbPic.Append(tempSubchainAuditFailedReason + "=@" + tempSubchainAuditFailedReason + ",");
                            lstPicParameter.Add(new SQLiteParameter() { ParameterName = tempSubchainAuditFailedReason, Value = model.SubchainAuditFailedReason });
                        }
                        // With no creative flag set, the second statement is dropped.
                        if (stbPic.ToString().EndsWith(","))
                        {
                            // Removes the comma after the last enabled creative field.
                            stbPic.Remove(stbPic.Length - 1, 1);
                        }
                        if (stbPic.ToString().EndsWith("SET "))
                        {
                            // The header "UPDATE [Extraidea] SET " is 23 characters long, so this
                            // strips exactly it. What is left is the picture statement or an empty
                            // builder.
                            stbPic.Length -= "UPDATE [Extraidea] SET ".Length;
                        }
                        else
                        {
                            stbPic.Append(" WHERE " + tempExtraideauuid + "=@" + tempExtraideauuid);
                            stbPic.Append(";");
                        }
                        #endregion
                        // This runs through ManagerSqlite by key, not on a command bound to the
                        // transaction object above.
                        if (stbPic.Length > 0)
                        {
                            // When both statements were dropped, nothing runs for this creative,
                            // although it still counts toward progress and its group is still
                            // recorded.
                            ManagerSqlite.ExecuteNonQuery(key, stbPic.ToString(), lstPicParameter.ToArray());
                        }
                        if (UpdateAsyncCallbackEvent != null)
                        {
                            ++asyncResult.CurrentNumber;
                            // A report fires after every 5000 creatives, as in Insert.
                            if (asyncResult.CurrentNumber % 5000 == 0)
                            {
                                UpdateAsyncCallbackEvent.Invoke(new MyAsyncResult(asyncResult));
                            }
                        }
                        // Each group is collected once for the counter refresh after commit.
                        if (!groupuuids.Contains(model.Groupuuid))
                        {
                            // Groups are collected whether or not any statement ran for the
                            // creative.
                            groupuuids.Add(model.Groupuuid);
                        }
                    }
                    #endregion
                    // Unlike Insert, the End report is sent before the counters are refreshed.
                    MyLog.DalSqlite.Print.Warn("Commit Update Extraidea");
                    // The commit covers the subchain command that ran on this connection.
                    trans.Commit();
                    MyLog.DalSqlite.Print.Warn("End Update Extraidea");
                    asyncResult.State = MyAsyncCallbackModel.StateType.Succeed;
                    asyncResult.CurrentNumber = asyncResult.Totality;
                    if (UpdateAsyncCallbackEvent != null)
                    {
                        // The End report goes out before the counters are refreshed.
                        UpdateAsyncCallbackEvent.Invoke(new MyAsyncResult(asyncResult));
                    }
                    if (groupuuids != null && groupuuids.Count > 0)
                    {
                        // The counters are refreshed for every group in the batch.
                        DOther.updateLocalStateCount(key, groupuuids);
                        DOther.updateTagCount(key, groupuuids);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged at debug level with the exception, then rolled back.
                    MyLog.DalSqlite.Print.Debug("Rollback Update Extraidea", ex);
                    trans.Rollback();

                    asyncResult.State = MyAsyncCallbackModel.StateType.Failure;
                    if (UpdateAsyncCallbackEvent != null)
                    {
                        UpdateAsyncCallbackEvent.Invoke(new MyAsyncResult(asyncResult));
                    }
                }
                finally
                {
                    // Only the local reference is cleared. The caller's list is untouched.
                    list = null;
                }
            }
        }

        /// <summary>
        /// 删除推广创意
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <param name="DeleteAsyncCallbackEvnet"></param>
        public void Delete(DBKey key, string wheres, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Debug log entry that marks the start of a delete.
            MyLog.DalSqlite.Print.Debug("Begin Delete Extraidea");

            // Delete reports no row count. Only the State changes.
            DeleteAsyncCallbackEvnetResult asyncResult = new DeleteAsyncCallbackEvnetResult();
            asyncResult.State = MyAsyncCallbackModel.StateType.Active;
            // The transaction is opened on the connection that ManagerConnection returns for this
            // key.
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            using (DbTransaction trans = conn.BeginTransaction())
            {
                StringBuilder sbSql = new StringBuilder();
                StringBuilder stbExtraideaSubchain = new StringBuilder();
                StringBuilder stbExtraideaPic = new StringBuilder();
                try
                {
                    // The filter is appended as raw SQL. A null filter appends nothing, so every
                    // creative is deleted.
                    sbSql.Append("DELETE FROM Extraidea ").Append(wheres);
                    stbExtraideaSubchain.Append("DELETE FROM ExtraideaSubchain ");
                    stbExtraideaPic.Append("DELETE FROM ExtraideaPic ");
                    // With an empty filter, the child deletes have no WHERE, and all pictures and
                    // subchains are removed along with all creatives.
                    if (!string.IsNullOrEmpty(wheres))
                    {
                        stbExtraideaSubchain.Append(" WHERE Extraideauuid IN (SELECT Extraideauuid FROM Extraidea ").Append(wheres).Append(")");
                        stbExtraideaPic.Append(" WHERE Extraideauuid IN (SELECT Extraideauuid FROM Extraidea ").Append(wheres).Append(")");
                    }
                    // This list holds group uuids, not plan uuids. It is read before the delete so
                    // the affected groups can still be found.
                    List<string> planuuids = new List<string>();
                    if (wheres != null)
                    {
                        // GetDistinctGroupUuids returns null on error, which the null check after
                        // commit handles.
                        planuuids = GetDistinctGroupUuids(key, wheres);
                    }
                    // Children are deleted first because their subqueries select from Extraidea.
                    // Deleting the creatives first would leave nothing for those subqueries to
                    // match.
                    ManagerSqlite.ExecuteNonQuery(key, stbExtraideaPic.ToString(), null);
                    // The subchains are deleted after the pictures and before the creatives. Both
                    // child deletes depend on the creative rows still being present.
                    ManagerSqlite.ExecuteNonQuery(key, stbExtraideaSubchain.ToString(), null);
                    // The creative rows go last, with the same filter text that fed the two
                    // subqueries.
                    ManagerSqlite.ExecuteNonQuery(key, sbSql.ToString(), null);

                    MyLog.DalSqlite.Print.Debug("Commit Delete Extraidea");
                    // All three deletes commit together.
                    trans.Commit();
                    MyLog.DalSqlite.Print.Debug("End Delete Extraidea");
                    asyncResult.State = MyAsyncCallbackModel.StateType.Succeed;
                    asyncResult.CurrentNumber = asyncResult.Totality;
                    // The counters are refreshed only after a successful commit. A null result
                    // from the group lookup skips the refresh.
                    if (planuuids != null && planuuids.Count > 0)
                    {
                        // The counters are refreshed for groups that may now have fewer creatives.
                        DOther.updateLocalStateCount(key, planuuids);
                        DOther.updateTagCount(key, planuuids);
                    }
                    if (DeleteAsyncCallbackEvnet != null)
                    {
                        // The callback gets the Succeed state only after the counters are
                        // refreshed.
                        DeleteAsyncCallbackEvnet.Invoke(new MyAsyncResult(asyncResult));
                    }
                }
                catch (Exception ex)
                {
                    // The log includes the creative delete statement, which shows the filter that
                    // failed.
                    MyLog.DalSqlite.Print.Debug("Rollback Delete Extraidea " + sbSql.ToString(), ex);
                    trans.Rollback();

                    asyncResult.State = MyAsyncCallbackModel.StateType.Failure;
                    if (DeleteAsyncCallbackEvnet != null)
                    {
                        DeleteAsyncCallbackEvnet.Invoke(new MyAsyncResult(asyncResult));
                    }
                }
                finally
                {
                    sbSql = null;
                    stbExtraideaSubchain = null;
                    stbExtraideaPic = null;
                    // Clearing the parameter affects only this method's copy.
                    wheres = null;
                }
            }
        }

        /// <summary>
        /// 根据条件查询所有不同的推广组id集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <returns></returns>
        public List<string> GetDistinctGroupUuids(DBKey key, string wheres)
        {
            // The filter is appended as raw SQL. An error returns null, not an empty list.
            List<string> model = new List<string>();
            // The filter text is used as given. No parameters are bound in this overload.
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder stb = new StringBuilder();
            // DISTINCT makes each group appear once, whatever its number of creatives.
            stb.Append("select DISTINCT groupuuid from [Extraidea] " + wheres);
            try
            {
                using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(), null))
                {
                    // Unlike the readers in GetList, this reader is not checked for null. A null
                    // reader throws here, and the catch returns null.
                    while (reader.Read())
                    {
                        // Group uuids are returned as text, with DBNull becoming an empty string.
                        model.Add(reader["Groupuuid"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("ExecuteScalar Extraidea " + stb.ToString(), ex);
                return null;
            }
            finally
            {
                // The End message is logged even when the method returns null.
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar Extraidea");
            }
            return model;
        }

        /// <summary>
        /// 根据条件查询所有不同的推广组id集合
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        /// <returns></returns>
        public List<string> GetDistinctGroupUuids(DBKey key, List<SqlWhere> wheres)
        {
            // This overload builds the filter from SqlWhere items instead of raw text.
            List<string> model = new List<string>();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            StringBuilder stb = new StringBuilder();
            // The WHERE part is added after this fixed head by MyTools.GetWhere.
            stb.Append("select DISTINCT groupuuid from [Extraidea] ");
            // The filter is built as parameters by MyTools.GetWhere. An error returns null.
            MyTools.GetWhere(wheres, ref stb, ref parameters);
            try
            {
                // The parameters collected by GetWhere are passed with the query.
                using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, stb.ToString(), parameters.ToArray()))
                {
                    // As in the other overload, the reader is used without a null check.
                    while (reader.Read())
                    {
                        model.Add(reader["Groupuuid"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("ExecuteScalar Extraidea " + stb.ToString(), ex);
                return null;
            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar Extraidea");
            }
            return model;
        }
        #endregion

        #region ExecuteScalar

        /// <summary>
        /// 执行SQL返回第一行某个字段
        /// </summary>
        /// <param name="key"></param>
        /// <param name="column"></param>
        /// <param name="wheres"></param>
        /// <param name="sorts"></param>
        /// <param name="group"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public object ExecuteScalar(DBKey key, string column, List<SqlWhere> wheres, List<SqlSort> sorts, SqlGroup group, SqlLimit limit)
        {
            // Begin and end of the scalar query are logged at debug level.
            MyLog.DalSqlite.Print.Debug("Begin ExecuteScalar Extraidea");

            StringBuilder stb = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();

            try
            {
                // The column text is put into the SELECT as given, while the filter is
                // parameterised.
                stb.Append("SELECT " + column + " FROM [Extraidea]");
                // The filter text and its parameters are produced together by GetWhere, so the two
                // have to be passed on as a pair.
                MyTools.GetWhere(wheres, ref stb, ref parameters);
                stb.Append(MyTools.GroupToString(group));
                stb.Append(MyTools.SortToString(sorts));
                stb.Append(MyTools.LimitToString(limit));
                // The value is whatever ManagerSqlite.ExecuteScalar returns. Errors are turned
                // into null below, so null can mean either a failure or a null result.
                return ManagerSqlite.ExecuteScalar(key, stb.ToString(), parameters.ToArray());
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Debug("ExecuteScalar Extraidea " + stb.ToString(), ex);
                return null;
            }
            finally
            {
                // The finally block runs after the return value is computed, so clearing these
                // does not affect the result.
                stb = null;
                parameters = null;
                wheres = null;
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar Extraidea");
            }
        }

        /// <summary>
        /// 执行SQL返回第一行某个字段
        /// </summary>
        /// <param name="key"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public object ExecuteScalarCustom(DBKey key, string queryString)
        {
            MyLog.DalSqlite.Print.Debug("Begin ExecuteScalar Extraidea");
            // The null is cast to SQLiteParameter[] so the call picks the parameter-array overload
            // of ManagerSqlite.ExecuteScalar.
            try
            {
                // The query text runs exactly as given. An error returns null.
                return ManagerSqlite.ExecuteScalar(key, queryString, (SQLiteParameter[])null);
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Debug("ExecuteScalar Extraidea " + queryString, ex);
                return null;
            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End ExecuteScalar Extraidea");
            }
        }
        #endregion

        #region ExecuteNonQuery

        /// <summary>
        /// 执行SQL
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sqlString"></param>
        public void ExecuteNonQuery(DBKey key, string sqlString)
        {
            //事务处理
            MyLog.DalSqlite.Print.Debug("Begin ExecuteNonQuery Extraidea");

            // Errors are only logged. Nothing is reported to the caller.
            try
            {
                // The connection for the key is fetched only to open a transaction. The statement
                // itself runs through ManagerSqlite by key.
                SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
                using (DbTransaction trans = conn.BeginTransaction())
                {
                    // The whole sqlString runs as one call, so it may hold several statements.
                    ManagerSqlite.ExecuteNonQuery(key, sqlString, null);
                    // If the statement throws, Commit is skipped, and disposing the uncommitted
                    // transaction at the end of the using block rolls it back.
                    trans.Commit();
                }
            }
            catch (Exception ex)
            {
                MyLog.DalSqlite.Print.Error("ExecuteNonQuery Extraidea " + sqlString, ex);
            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End ExecuteNonQuery Extraidea");
            }
        }

        #endregion

        #region 逻辑验证

        /// <summary>
        /// This recounts duplicates per group. For each device type, a group with one creative or
        /// none of that type moves from the wait state to Succeed. A group with more than one sets all
        /// of them to the wait state. For example, two PC creatives in a group both wait; after one
        /// is deleted, the rest returns to Succeed.
        /// </summary>
        public void DataValidation(DBKey key, string[] groupuuids, params DeviceType[] deviceTypes)
        {
            // All statements for every requested device type are collected here and run later as
            // one batch.
            StringBuilder stbSql = new StringBuilder(512);
            // Only PC and MOBILE add statements. Other device types are skipped.
            for (int i = 0; i < deviceTypes.Length; i++)
            {
                // A device type listed twice adds its two statements twice, which gives the same
                // end state.
                DeviceType type = deviceTypes[i];
                switch (type)
                {
                    // For example, group G1 with two PC creatives and G2 with one: the first
                    // statement resets G2's waiting PC creative to Succeed, and the second marks
                    // both G1 creatives as waiting.
                    case DeviceType.Pc:
                        // With no groups, nothing is appended, and the method returns before
                        // opening a transaction.
                        if (groupuuids != null && groupuuids.Length > 0)
                        {
                            // Only creatives already in the wait state are set to Succeed. Any other
                            // error state is kept.
                            stbSql.Append("update extraidea set localstate=" + (int)ErrorCode.Succeed + " where groupuuid in (select groupuuid from (select groupuuid,count(1) as num from extraidea where groupuuid in ('" + JoinSqlValues(groupuuids) + "')  and devicetype =" + (int)DeviceType.Pc + " group by groupuuid) as t where t.num<=1) and devicetype =" + (int)DeviceType.Pc + " and localstate =" + (int)ErrorCode.PCExtraideaExistMoreThanOne + ";");
                            // In a group with duplicates, every creative of that device type is
                            // set to the wait state, whatever its state was before.
                            stbSql.Append("update extraidea set localstate=" + (int)ErrorCode.PCExtraideaExistMoreThanOne + " where groupuuid in (select groupuuid from (select groupuuid,count(1) as num from extraidea where groupuuid in ('" + JoinSqlValues(groupuuids) + "') and devicetype =" + (int)DeviceType.Pc + " group by groupuuid) as t where t.num>1) and devicetype =" + (int)DeviceType.Pc + ";");
                        }
                        // continue moves on to the next device type in the loop.
                        continue;
                    // The Mobile case runs the same two statements with the Mobile device type and
                    // its own error code.
                    case DeviceType.Mobile:
                        if (groupuuids != null && groupuuids.Length > 0)
                        {
                            // Groups with no Mobile creatives do not appear in the count subquery,
                            // so nothing in them changes.
                            stbSql.Append("update extraidea set localstate=" + (int)ErrorCode.Succeed + " where groupuuid in (select groupuuid from (select groupuuid,count(1) as num from extraidea where groupuuid in ('" + JoinSqlValues(groupuuids) + "')  and devicetype =" + (int)DeviceType.Mobile + " group by groupuuid) as t where t.num<=1) and devicetype =" + (int)DeviceType.Mobile + " and localstate =" + (int)ErrorCode.MobileExtraideaExistMoreThanOne + ";");
                            // The reset runs before the marking, and the two touch disjoint sets
                            // of groups, so their order does not change the result.
                            stbSql.Append("update extraidea set localstate=" + (int)ErrorCode.MobileExtraideaExistMoreThanOne + " where groupuuid in (select groupuuid from (select groupuuid,count(1) as num from extraidea where groupuuid in ('" + JoinSqlValues(groupuuids) + "') and devicetype =" + (int)DeviceType.Mobile + " group by groupuuid) as t where t.num>1) and devicetype =" + (int)DeviceType.Mobile + ";");
                        }
                        // Device types other than Pc and Mobile fall out of the switch without
                        // adding SQL.
                        continue;
                }
            }

            // With no groups or no matching device types there is nothing to run, so no
            // transaction is opened.
            if (stbSql.Length == 0)
            {
                // Reaching here means stbSql is empty, so no statements exist for the given groups
                // and device types.
                return;
            }
            //事务处理
            SQLiteConnection conn = ManagerConnection.GetSQLiteConnection(key);
            // The transaction is opened on the connection for this key, and the batch below runs
            // inside it.
            using (DbTransaction trans = conn.BeginTransaction())
            {
                try
                {
                    // All statements run as one batch inside the transaction, so every device type
                    // is recounted together or not at all.
                    ManagerSqlite.ExecuteNonQuery(key, stbSql.ToString(), null);
                    // The counters are refreshed only after a successful commit.
                    trans.Commit();

                    //通知更新localstatecount
                    DOther.updateLocalStateCount(key, new List<string>(groupuuids));
                    DOther.updateTagCount(key, new List<string>(groupuuids));
                }
                catch (Exception ex)
                {
                    // The failing batch is logged in full before the rollback, and no counters are
                    // refreshed.
                    MyLog.DalSqlite.Print.Error("DataValidation Extraidea " + stbSql.ToString(), ex);
                    trans.Rollback();
                }
            }
        }
        #endregion

        #region 实体类获取接口

        /// <summary>
        /// 执行SQL
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sqlstring"></param>
        public HashSet<int> GetCustomQueryLocalState(DBKey key, string sqlstring)
        {
            // The query has to return a LocalState column. Repeated values collapse in the set.
            HashSet<int> ret = new HashSet<int>();
            // The query text runs as given, with no parameters.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sqlstring, null))
            {
                // An empty result gives an empty set.
                while (reader.Read())
                {
                    // Each value is read from the column named by EExtraidea.LocalState.
                    ret.Add(MyConvert.ToInt(reader[EExtraidea.LocalState.ToString()]));
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取需要验证逻辑的实体
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sqlstring"></param>
        public List<string> GetCustomQuery(DBKey key, string sqlstring)
        {
            // The query has to return an Extraideauuid column. Duplicates are kept in reader
            // order.
            List<string> ret = new List<string>();
            // The query text runs as given, and every row adds one uuid string.
            using (SQLiteDataReader reader = ManagerSqlite.GetSQLiteDataReader(key, sqlstring, null))
            {
                while (reader.Read())
                {
                    // ToString turns a DBNull uuid into an empty string.
                    ret.Add(reader[EExtraidea.Extraideauuid.ToString()].ToString());
                }
            }
            return ret;
        }
        #endregion
    }
}
