/*
 * Writes, lists, deletes and runs raw SQL against extra idea shadow records in SQLite, where each
 * parent row in ExtraShadowIdea has child rows in ExtraShadowIdeaSubchain and ExtraShadowIdeaPic
 * joined on Extraideauuid. Insert fills in missing parent uuids first, then writes subchain rows,
 * picture rows and parent rows on one connection inside one transaction. It reports progress and
 * the final outcome through an optional callback. Delete applies one caller-supplied filter to all
 * three tables, clearing the children before the parents. GetList returns every stored
 * ExtraideaId, and ExecuteNonQuery runs arbitrary SQL.
 */
using System;
using System.Data.Common;
using System.Text;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using RENNOTIA.Log;
using RENNOTIA.DalInterface;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.DalSqlite.Common;
using MyTools = RENNOTIA.DalSqlite.Common.MyTools;
using RENNOTIA.Common;
namespace RENNOTIA.DalSqlite
{
    /// <summary>
    /// SQLite implementation of IExtraShadowIdea; every method picks its database by the DBKey
    /// passed in rather than by any field.
    /// </summary>
    public class DExtraShadowIdea : IExtraShadowIdea
    {

        /// <summary>
        /// 写入ExtraShadow
        /// </summary>
        /// <returns></returns>
        public List<MExtraShadowIdea> Insert(DBKey key, List<MExtraShadowIdea> list, AsyncCallback InsertAsyncCallbackEvent)
        {
            //如果为空，直接返回
            if (list == null || list.Count < 1)
            {
                // Empty or null input returns a fresh empty list without opening a connection or
                // invoking the callback.
                return new List<MExtraShadowIdea>();
            }
            MyLog.DalSqlite.Print.Debug("Begin Insert Extraidea Shadow");
            // Totality counts parent models only, so progress ignores how many subchain or picture
            // rows each model adds.
            InsertAsyncCallbackEventResult result = new InsertAsyncCallbackEventResult();
            result.State = MyAsyncCallbackModel.StateType.Active;
            result.Totality = list.Count;
            
            // All three insert commands run on this connection while the transaction is open, so
            // subchain, picture and parent rows are committed or rolled back together.
            var con = ManagerConnection.GetSQLiteConnection(key);
            using (var tran = con.BeginTransaction())
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    StringBuilder subSb = new StringBuilder();
                    StringBuilder subPicSb = new StringBuilder();

                    // Runs before any insert so that every child row and the parent row of one
                    // model carry the same Extraideauuid; it also writes the new uuid back into
                    // the caller's model.
                    foreach (var model in list)
                    {
                        if (string.IsNullOrEmpty(model.Extraideauuid))
                        {
                            model.Extraideauuid = UUIDGenerator.NewUUID(key, UUIDGeneratorType.Extraidea);
                        }
                    }

                    // string.Format on an enum member yields its name, so each string is both the
                    // column name and, with an "@" prefix, the parameter name; e.g.
                    // EShadowExtraidea.Extraideauuid gives column Extraideauuid and parameter
                    // @Extraideauuid. The sub value is reused as the link column in all three
                    // tables.
                    var sub = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.Extraideauuid);
                    var extraExtraideaId = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.ExtraideaId);
                    var extra = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.Planuuid);
                    var extraplanId = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.CpcPlanId);
                    var extragrouuuid = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.Groupuuid);
                    var extragrouId = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.GroupId);
                    var extraIsOnline = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.IsNew);
                    var extraTag = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.Tag);
                    var extraLocalState = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.LocalState);
                    var extraPause = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.Pause);
                    var extraSubchainStatus = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.SubchainStatus);
                    var extraPicStatus = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.PicStatus);
                    var extraTime = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.CreateTime);
                    var extraUptime = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.UpdateTime);
                    var extraPhone = string.Format("{0}", RENNOTIA.Model.EShadowExtraidea.DeviceType);
                    var extravALIDITY = string.Format("{0}", EShadowExtraidea.Validity);

                    // Column names of the picture child table, built the same way from
                    // EShadowExtraideaPic.
                    var extraPicid = string.Format("{0}", RENNOTIA.Model.EShadowExtraideaPic.PicId);
                    var extraPicpicuuid = string.Format("{0}", RENNOTIA.Model.EShadowExtraideaPic.Picuuid);
                    var extraPic = string.Format("{0}", RENNOTIA.Model.EShadowExtraideaPic.Pic);
                    var extraPicPicUrl = string.Format("{0}", RENNOTIA.Model.EShadowExtraideaPic.PicUrl);
                    var extraPaPicCdnUrlause = string.Format("{0}", RENNOTIA.Model.EShadowExtraideaPic.PicCdnUrl);


                    // Column names of the subchain child table, built from
                    // EShadowExtraideaSubchain.
                    var subchainsubchainId = string.Format("{0}", RENNOTIA.Model.EShadowExtraideaSubchain.SubchainId);
                    var subchainsubchainuuid = string.Format("{0}", RENNOTIA.Model.EShadowExtraideaSubchain.Subchainuuid);
                    var subchainname = string.Format("{0}", RENNOTIA.Model.EShadowExtraideaSubchain.Name);
                    var subchainurl = string.Format("{0}", RENNOTIA.Model.EShadowExtraideaSubchain.Url);
                    var extraRanke = string.Format("{0}", RENNOTIA.Model.EShadowExtraideaSubchain.Rank);

                    //images
                    subPicSb.Append("INSERT INTO [ExtraShadowIdeaPic] (");
                    // Builds one statement of the form INSERT INTO [ExtraShadowIdeaPic]
                    // (Extraideauuid,PicId,...) VALUES (@Extraideauuid,@PicId,...); the column and
                    // placeholder orders must stay aligned.
                    subPicSb.Append(sub + ",");
                    subPicSb.Append(extraPicid + ",");
                    subPicSb.Append(extraPicpicuuid + ",");
                    subPicSb.Append(extraPic + ",");
                    subPicSb.Append(extraPicPicUrl + ",");
                    subPicSb.Append(extraPaPicCdnUrlause);
                    subPicSb.Append(")");
                    subPicSb.Append(" VALUES (");
                    subPicSb.Append("@" + sub + ",");

                    subPicSb.Append("@" + extraPicid + ",");
                    subPicSb.Append("@" + extraPicpicuuid + ",");
                    subPicSb.Append("@" + extraPic + ",");
                    subPicSb.Append("@" + extraPicPicUrl + ",");
                    subPicSb.Append("@" + extraPaPicCdnUrlause);
                    subPicSb.Append(");");


                    // Subchain insert with the link column first, then the five subchain columns,
                    // again with matching placeholders.
                    subSb.Append("INSERT INTO [ExtraShadowIdeaSubchain] (");
                    subSb.Append(sub + ",");
                    subSb.Append(subchainsubchainId + ",");
                    subSb.Append(subchainsubchainuuid + ",");
                    subSb.Append(subchainname + ",");
                    subSb.Append(subchainurl + ",");
                    subSb.Append(extraRanke);
                    subSb.Append(")");
                    subSb.Append(" VALUES (");
                    subSb.Append("@" + sub + ",");
                    subSb.Append("@" + subchainsubchainId + ",");
                    subSb.Append("@" + subchainsubchainuuid + ",");
                    subSb.Append("@" + subchainname + ",");
                    subSb.Append("@" + subchainurl + ",");
                    subSb.Append("@" + extraRanke);
                    subSb.Append(");");
                    // One command is built and prepared once, then reused for every subchain row
                    // by changing only parameter values.
                    using (var qy = new SQLiteCommand())
                    {
                        qy.Connection = con;
                        qy.CommandText = subSb.ToString();
                        // Parameters are created with a name and no value, and are looked up by
                        // that same name inside the loop below.
                        qy.Parameters.Add(new SQLiteParameter(sub));
                        qy.Parameters.Add(new SQLiteParameter(subchainsubchainId));
                        qy.Parameters.Add(new SQLiteParameter(subchainsubchainuuid));
                        qy.Parameters.Add(new SQLiteParameter(subchainname));
                        qy.Parameters.Add(new SQLiteParameter(subchainurl));
                        qy.Parameters.Add(new SQLiteParameter(extraRanke));

                        qy.Prepare();

                        //循环
                        foreach (var model in list)
                        {
                            // A model with a null SubchainList throws here, which lands in the
                            // catch block and rolls back everything written so far.
                            foreach (var ss in model.SubchainList)
                            {
                                qy.Parameters[sub].Value = string.IsNullOrEmpty(model.Extraideauuid) ? UUIDGenerator.NewUUID(key, UUIDGeneratorType.Extraidea) : model.Extraideauuid;

                                qy.Parameters[subchainsubchainId].Value = ss.SubchainId;
                                // A missing subchain uuid gets a new Guid for the stored row only;
                                // the model's Subchainuuid is left unchanged.
                                qy.Parameters[subchainsubchainuuid].Value = string.IsNullOrEmpty(ss.Subchainuuid) ? MyTools.NewGuid() : ss.Subchainuuid;
                                qy.Parameters[subchainname].Value = ss.Name;
                                qy.Parameters[subchainurl].Value = ss.Url;
                                qy.Parameters[extraRanke].Value = ss.Rank;

                                // Each execution writes one subchain row, so a model with three
                                // subchains produces three rows.
                                qy.ExecuteNonQuery();
                            }
                        }
                    }

                    // Picture rows follow the same pattern: one reused command, one execution per
                    // entry in each model's PicList.
                    using (var picqy = new SQLiteCommand()) 
                    {
                        picqy.Connection = con;
                        picqy.CommandText = subPicSb.ToString();
                        picqy.Parameters.Add(new SQLiteParameter(sub));
                        picqy.Parameters.Add(new SQLiteParameter(extraPicid));
                        picqy.Parameters.Add(new SQLiteParameter(extraPicpicuuid));
                        picqy.Parameters.Add(new SQLiteParameter(extraPic));
                        picqy.Parameters.Add(new SQLiteParameter(extraPicPicUrl));
                        picqy.Parameters.Add(new SQLiteParameter(extraPaPicCdnUrlause));

                        //循环
                        foreach (var model in list)
                        {
                            foreach (var ss in model.PicList)
                            {
                                picqy.Parameters[sub].Value = string.IsNullOrEmpty(model.Extraideauuid) ? UUIDGenerator.NewUUID(key, UUIDGeneratorType.Extraidea) : model.Extraideauuid;
                                picqy.Parameters[extraPicid].Value = ss.PicId;
                                // As with subchains, an empty Picuuid is replaced by a new Guid in
                                // the stored row only.
                                picqy.Parameters[extraPicpicuuid].Value = string.IsNullOrEmpty(ss.Picuuid) ? MyTools.NewGuid() : ss.Picuuid;
                                picqy.Parameters[extraPic].Value = ss.Pic;
                                picqy.Parameters[extraPicPicUrl].Value = ss.PicUrl;
                                picqy.Parameters[extraPaPicCdnUrlause].Value = ss.PicCdnUrl;
                                picqy.ExecuteNonQuery();
                            }
                        }
                    }
             
                    // Parent insert with 16 columns; the placeholder list below must keep the same
                    // order and count.
                    sb.Append("INSERT INTO [ExtraShadowIdea] (");
                    sb.Append(sub + ",");
                    sb.Append(extraExtraideaId + ",");
                    sb.Append(extra + ",");
                    sb.Append(extraplanId + ",");
                    sb.Append(extragrouuuid + ",");
                    sb.Append(extragrouId + ",");
                    sb.Append(extraIsOnline + ",");
                    sb.Append(extraTag + ",");
                    sb.Append(extraLocalState + ",");
                    sb.Append(extraPause + ",");
                    sb.Append(extraSubchainStatus + ",");
                    sb.Append(extraPicStatus + ",");
                    sb.Append(extraTime + ",");
                    sb.Append(extraUptime + ",");
                    sb.Append(extraPhone + ",");
                    sb.Append(extravALIDITY);
                    sb.Append(") VALUES (");
                    sb.Append("@" + sub + ",");
                    sb.Append("@" + extraExtraideaId + ",");
                    sb.Append("@" + extra + ",");
                    sb.Append("@" + extraplanId + ",");
                    sb.Append("@" + extragrouuuid + ",");
                    sb.Append("@" + extragrouId + ",");
                    sb.Append("@" + extraIsOnline + ",");
                    sb.Append("@" + extraTag + ",");
                    sb.Append("@" + extraLocalState + ",");
                    sb.Append("@" + extraPause + ",");
                    sb.Append("@" + extraSubchainStatus + ",");
                    sb.Append("@" + extraPicStatus + ",");
                    sb.Append("@" + extraTime + ",");
                    sb.Append("@" + extraUptime + ",");
                    sb.Append("@" + extraPhone + ",");
                    sb.Append("@" + extravALIDITY);
                    sb.Append(");");


                    // Parent command, prepared once and re-executed once per model.
                    using (var q = new SQLiteCommand())
                    {
                        q.Connection = con;
                        q.CommandText = sb.ToString();
                        q.Parameters.Add(new SQLiteParameter(sub));
                        q.Parameters.Add(new SQLiteParameter(extraExtraideaId));
                        q.Parameters.Add(new SQLiteParameter(extra));
                        q.Parameters.Add(new SQLiteParameter(extraplanId));
                        q.Parameters.Add(new SQLiteParameter(extragrouuuid));
                        q.Parameters.Add(new SQLiteParameter(extragrouId));
                        q.Parameters.Add(new SQLiteParameter(extraIsOnline));
                        q.Parameters.Add(new SQLiteParameter(extraTag));
                        q.Parameters.Add(new SQLiteParameter(extraLocalState));
                        q.Parameters.Add(new SQLiteParameter(extraPause));
                        q.Parameters.Add(new SQLiteParameter(extraSubchainStatus));
                        q.Parameters.Add(new SQLiteParameter(extraPicStatus));
                        q.Parameters.Add(new SQLiteParameter(extraTime));
                        q.Parameters.Add(new SQLiteParameter(extraUptime));
                        q.Parameters.Add(new SQLiteParameter(extraPhone));
                        q.Parameters.Add(new SQLiteParameter(extravALIDITY));

                        q.Prepare();

                        //循环
                        foreach (var model in list)
                        {
                            // Uses the uuid assigned in the first loop, so it matches the child
                            // rows written above.
                            q.Parameters[sub].Value = string.IsNullOrEmpty(model.Extraideauuid) ? UUIDGenerator.NewUUID(key, UUIDGeneratorType.Extraidea) : model.Extraideauuid;
                            q.Parameters[extragrouuuid].Value = model.Groupuuid;
                            q.Parameters[extra].Value = model.Planuuid;
                            q.Parameters[extraplanId].Value = model.CpcPlanId;
                            q.Parameters[extragrouId].Value = model.GroupId;
                            q.Parameters[extraExtraideaId].Value = model.ExtraideaId;
                            // IsNew is derived from Tag rather than stored on the model: 1 for
                            // Add or CutAdd, 0 for every other tag.
                            q.Parameters[extraIsOnline].Value = (model.Tag == OnlineType.Add || model.Tag == OnlineType.CutAdd) ? 1 : 0;
                            // Enum values are stored as their integer values; Tag, LocalState,
                            // SubchainStatus and PicStatus all go into integer columns this way.
                            q.Parameters[extraTag].Value = (int)model.Tag;
                            q.Parameters[extraLocalState].Value = (int)model.LocalState;
                            q.Parameters[extraPause].Value = model.Pause;
                            q.Parameters[extraSubchainStatus].Value = (int)model.SubchainStatus;
                            q.Parameters[extraPicStatus].Value = (int)model.PicStatus;
                            q.Parameters[extraTime].Value = model.CreateTime;
                            q.Parameters[extraUptime].Value = model.UpdateTime;
                            q.Parameters[extraPhone].Value = model.DeviceType;
                            q.Parameters[extravALIDITY].Value = model.Validity;

                            q.ExecuteNonQuery();
                            // Counting and progress reports happen only when a callback was
                            // supplied.
                            if (InsertAsyncCallbackEvent != null)
                            {
                                result.CurrentNumber++;
                                // Progress is reported every 5000 items. For 12000 items,
                                // callbacks fire at 5000 and 10000, then once more with Succeed
                                // after the commit.
                                if (result.CurrentNumber % (5000) == 0)
                                {
                                    InsertAsyncCallbackEvent(new RENNOTIA.Model.Common.MyAsyncResult(result));
                                }
                            }
                        }
                    }
                    // Commit comes only after all three loops finish; an exception in any of them
                    // skips this and goes to the rollback below.
                    MyLog.DalSqlite.Print.Debug("Commit Insert ExtraShadowIdea");
                    tran.Commit();
                    MyLog.DalSqlite.Print.Debug("End Insert ExtraShadowIdea");
                    result.State = MyAsyncCallbackModel.StateType.Succeed;
                    // CurrentNumber is forced to Totality so the final Succeed report shows the
                    // full count even when the callback was null during the loop.
                    result.CurrentNumber = result.Totality;
                    if (InsertAsyncCallbackEvent != null)
                    {
                        InsertAsyncCallbackEvent(new RENNOTIA.Model.Common.MyAsyncResult(result));
                    }
                }
                catch(Exception ex)
                {
                    // On failure the exception is logged at Debug level, the transaction is rolled
                    // back and a Failure result is sent, but nothing is rethrown, so callers learn
                    // of the failure only through the callback state.
                    MyLog.DalSqlite.Print.Debug("Rollback Insert ExtraShadowIdea", ex);
                    tran.Rollback();
                    result.State = MyAsyncCallbackModel.StateType.Failure;
                    if (InsertAsyncCallbackEvent != null)
                    {
                        InsertAsyncCallbackEvent(new RENNOTIA.Model.Common.MyAsyncResult(result));
                    }   
                }
            }
            // Returns the caller's own list instance; after a rollback its models may still hold
            // uuids assigned earlier even though no rows were kept.
            return list;
        }

        /// <summary>
        /// Insert后返回ID
        /// </summary>
        /// <returns></returns>
        public List<long> GetList( DBKey key)
        {
            // Reads every ExtraideaId in ascending order with no filter; the parameter list stays
            // empty and is passed only because ManagerSqlite requires an array.
            MyLog.DalSqlite.Print.Debug("Begin GetList");
            var ids = new List<long>();
            StringBuilder sb = new StringBuilder();
            var parameters = new List<SQLiteParameter>();
            sb.Append("SELECT ExtraideaId FROM ExtraShadowIdea");
            sb.Append(" ORDER BY ExtraideaId");
            // The reader comes from ManagerSqlite for this key and is disposed when the loop ends;
            // each value is converted through MyConvert.ToLong.
            using (var reader = ManagerSqlite.GetSQLiteDataReader(key, sb.ToString(), parameters.ToArray()))
            {
                while (reader.Read())
                {
                    ids.Add(MyConvert.ToLong(reader["ExtraideaId"]));
                }
            }
            MyLog.DalSqlite.Print.Debug("End GetList");
            return ids;
        }

        /// <summary>
        /// 执行自由的Sql语句
        /// </summary>
        /// <returns></returns>
        public void ExecuteNonQuery(DBKey key, string sqlString)
        {
            // Runs caller-supplied SQL unchanged; errors are logged at Error level together with
            // the SQL text and then swallowed, so callers get no signal of failure.
            MyLog.DalSqlite.Print.Debug("Begin ExecuteNonQuery ExtraShadowIdea");
            try
            {
                // This connection, unlike those in Insert and Delete, is disposed when the block
                // ends.
                using (var con = ManagerConnection.GetSQLiteConnection(key))
                {
                    using (var tran = con.BeginTransaction())
                    {
                        // The statement is sent through ManagerSqlite with the same key and no
                        // parameters, and the transaction is committed only if it did not throw.
                        ManagerSqlite.ExecuteNonQuery(key, sqlString, null);
                        tran.Commit();
                    }
                }
            }
            catch(Exception ex)
            {
                MyLog.DalSqlite.Print.Error("ExecuteNonQuery ExtraShadowIdea " + sqlString, ex);
            }
            finally
            {
                MyLog.DalSqlite.Print.Debug("End ExecuteNonQuery ExtraShadowIdea");
            }
        }

        /// <summary>
        /// 删除ExtraidaShadowIdea
        /// </summary>
        /// <param name="key"></param>
        /// <param name="wheres"></param>
        public void Delete(DBKey key, string wheres, AsyncCallback DeleteAsyncCallbackEvnet)
        {
            // Deletes matching parent rows and their subchain and picture children, then reports
            // Succeed or Failure through the optional callback.
            MyLog.DalSqlite.Print.Debug("Begin Delete Extra Shadow Idea");
            DeleteAsyncCallbackEvnetResult result = new DeleteAsyncCallbackEvnetResult();
            result.State = MyAsyncCallbackModel.StateType.Active;
            // The connection comes from ManagerConnection for this key and the transaction is
            // opened on it before any statement runs.
            var con = ManagerConnection.GetSQLiteConnection(key);
            using (var tran = con.BeginTransaction())
            {
                StringBuilder sb = new StringBuilder();
                StringBuilder subSb = new StringBuilder();
                StringBuilder subPicSb = new StringBuilder();
                try
                {
                    // wheres is appended as raw text and must carry its own WHERE keyword; e.g.
                    // "WHERE GroupId = 5" gives DELETE FROM [ExtraShadowIdea] WHERE GroupId = 5.
                    sb.Append("DELETE FROM [ExtraShadowIdea] ").Append(wheres);
                    subSb.Append("DELETE FROM [ExtraShadowIdeaSubchain] "); 
                    subPicSb.Append("DELETE FROM [ExtraShadowIdeaPic] "); 
                    // With an empty or null filter no subquery is added, so all three tables are
                    // emptied completely.
                    if (!string.IsNullOrEmpty(wheres))
                    {
                        // Child rows are picked by the uuids of parent rows that match the same
                        // filter, e.g. ... WHERE Extraideauuid IN (SELECT Extraideauuid FROM
                        // [ExtraShadowIdea] WHERE GroupId = 5).
                        subSb.Append(" WHERE Extraideauuid IN (SELECT Extraideauuid FROM [ExtraShadowIdea] ").Append(wheres).Append(")");
                        subPicSb.Append(" WHERE Extraideauuid IN (SELECT Extraideauuid FROM [ExtraShadowIdea] ").Append(wheres).Append(")");
                    }

                    // Children are deleted before parents because their subqueries read the parent
                    // table; deleting parents first would leave the subqueries matching nothing
                    // and the child rows in place.
                    ManagerSqlite.ExecuteNonQuery(key, subSb.ToString(), null);
                    ManagerSqlite.ExecuteNonQuery(key, subPicSb.ToString(), null);
                    ManagerSqlite.ExecuteNonQuery(key, sb.ToString(), null);
                    MyLog.DalSqlite.Print.Debug("Commit Delete Extra Shadow Idea");
                    // Commit follows all three deletes, so a failure in any of them reaches the
                    // rollback below instead.
                    tran.Commit();
                    MyLog.DalSqlite.Print.Debug("End Delete Extra Shadow Idea");
                    result.State = MyAsyncCallbackModel.StateType.Succeed;
                    // CurrentNumber is copied from Totality so the Succeed result reports a
                    // completed count.
                    result.CurrentNumber = result.Totality;
                    if (DeleteAsyncCallbackEvnet != null)
                    {
                        DeleteAsyncCallbackEvnet(new RENNOTIA.Model.Common.MyAsyncResult(result));
                    }
                }
                catch (Exception ex)
                {
                    // The failure log includes the parent delete SQL, so the filter text that was
                    // used is recorded.
                    MyLog.DalSqlite.Print.Debug("Rollback Delete Extra Shadow Idea " + sb.ToString(), ex);
                    tran.Rollback();
                    result.State = MyAsyncCallbackModel.StateType.Failure;
                    if (DeleteAsyncCallbackEvnet != null)
                    {
                        DeleteAsyncCallbackEvnet(new RENNOTIA.Model.Common.MyAsyncResult(result));
                    }
                }
                finally
                {
                    // Clears the local builders and the wheres parameter after either branch; the
                    // result already sent to the callback does not depend on them.
                    sb = null;
                    subSb = null;
                    subPicSb = null;
                    wheres = null;
                }
            }

        }
    }
}
