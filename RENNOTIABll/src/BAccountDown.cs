/*
 * Imports one downloaded account into the local database and reports each stage through a delegate
 * event. BeginDownLoadFile starts a ServiceAccountDownload, stores its arguments in fields, and
 * passes the finished file set to aBeginFileDownLoadCompleted. ParseFile calls that same method
 * directly for files already on disk. That method deletes old data, then runs the CSV parsers one
 * after another, passing the plan and group ID-to-uuid maps built by GetPlans and GetGroups into
 * the idea, extra idea and keyword parsers. Each stage sends Start and End, or Failed, through
 * AsyncDownCallback, and the static StartCancel flag is checked between stages so a run can end
 * early.
 */
using RENNOTIA.Common;
using RENNOTIA.DalSqlite.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Common;
using RENNOTIA.API.Melrorix.Servers;
using System.Text.RegularExpressions;
using MyTools = RENNOTIA.Common.MyTools;
namespace RENNOTIA.Bll
{
    /// <summary>
    /// Drives one import of an account: clears local data, then parses the downloaded CSV files in
    /// a fixed order (account, plans, groups, ideas, extra ideas, keywords) and saves them in
    /// batches. Plans must come before groups, and groups before ideas, extra ideas and keywords,
    /// because the later steps look up parent uuids in the maps built by the earlier steps.
    /// </summary>
    public class BAccountDown
    {

        /// <summary>
        /// 账户数据下载取消标识
        /// </summary>
        private static int startCancel;
        /// <summary>
        /// 账户数据下载取消标识
        /// </summary>
        /// <remarks>1表示中断账户数据下载</remarks>
        public static int StartCancel
        {
            get
            {
                // The getter reads only this class's static field. The setter also writes the flag
                // kept by ServiceAccountDownload, but that flag is never read back here, so the
                // two stay equal only while every change goes through this property.
                return BAccountDown.startCancel;
            }
            set
            {
                // The download service is updated first, so a cancel reaches the running download
                // even if the parse has not started.
                ServiceAccountDownload.StartCancel = value;
                // The field is static, so one cancel applies to every BAccountDown instance in the
                // process, and it stays set until another value is written. Every check in this
                // class compares the flag with 1, so any other value, such as 0, lets an import
                // start and run to the end.
                BAccountDown.startCancel = value;
            }
        }
        /// <summary>
        /// 表示结构的，账户，计划，组，关键词，创意，附加创意
        /// </summary>
        struct IdeasAndShadowsStruct
        {
            public List<MIdea> ideas;
            public List<MShadowIdea> shadows;
        }

        struct ExtraIdeaAndShadowsStruct
        {
            public List<MExtraidea> extraideas;
            public List<MExtraShadowIdea> shadows;
        }

        /// <summary>
        /// One stopwatch is reused for every timed step, so each step must Reset and Start it
        /// before timing.
        /// </summary>
        System.Diagnostics.Stopwatch watcher = new Stopwatch();

        /// <summary>
        /// Database key for the current import. The deletion step runs on this key exactly as the
        /// caller passed it, because its Key is replaced only later, in the account step, with the
        /// account ID read from the file.
        /// </summary>
        DBKey aDBKey;
        /// <summary>
        /// Set from the argument by BeginDownLoadFile and forced to true by ParseFile. Parsing
        /// files that did not come through this instance's download therefore always takes the
        /// full-deletion path.
        /// </summary>
        bool IsDownAll;
        /// <summary>
        /// Plan IDs chosen for a partial import. Only the partial deletion branch reads them.
        /// GetPlans still imports every plan in the plan file, whatever this array holds, so the
        /// file and the array are expected to describe the same plans.
        /// </summary>
        long[] planIds;
        /// <summary>
        /// Taken from the auth header and written as AccountName on every parsed account row.
        /// ParseFile does not set it, so there it keeps the value from an earlier BeginDownLoadFile
        /// call on this instance, or stays the empty string.
        /// </summary>
        string Username = string.Empty;
        /// <summary>
        /// Written onto the first account as its uuid and passed to GetPlans as every plan's
        /// account uuid. It is also the first key used to find the user record that is then tied to
        /// the downloaded account ID.
        /// </summary>
        string Useruuid = string.Empty;
        /// <summary>
        /// Set as the first account's company. The account parser reads no company column, so this
        /// is the only source of that value.
        /// </summary>
        string CompanyName = string.Empty;

        #region 事件
        /// <summary>
        /// Subscribers are combined by hand; the helpers below raise this delegate directly.
        /// </summary>
        private event AsyncDownCallbackMethod af;
        /// <summary>
        /// 下载异步回调事件
        /// </summary>
        public event AsyncDownCallbackMethod AsyncDownCallback
        {
            // Handlers are chained into af with Delegate.Combine, so adding the same handler twice
            // makes it run twice for each notice.
            add { af = (AsyncDownCallbackMethod)Delegate.Combine(af, value); }
            // Delegate.Remove drops the last matching entry. Removing the final handler leaves af
            // null, and from then on the raise helper throws on every notice, including the final
            // Complete.
            remove { af = (AsyncDownCallbackMethod)Delegate.Remove(af, value); }
        }

        /// <summary>
        /// Sends a notice that has no payload by passing null as Data to the full overload.
        /// </summary>
        void AsyncDownCallbackMethod(MyResHeader ResHeader, EnumState State, EnumProgressType Type)
        {
            AsyncDownCallbackMethod(ResHeader, State, Type, null);
        }

        
        /// <summary>
        /// Raises the progress event. It throws when no subscriber exists, so callers of the public
        /// methods must subscribe to AsyncDownCallback first.
        /// </summary>
        void AsyncDownCallbackMethod(MyResHeader ResHeader, EnumState State, EnumProgressType Type, object Data)
        {
            if (af == null)
            {
                throw new Exception("使用异步方法必须 实例 BeginFileDownLoadCompleted 事件");
            }
            // A new argument object is built for each notice, so a handler that keeps one does not
            // see it changed by later notices.
            AsyncDownEventArgs e = new AsyncDownEventArgs();
            e.ProgressType = Type;
            e.State = State;
            e.Data = Data;
            // Handlers run synchronously on the thread that is parsing. If a handler throws, the
            // exception reaches the stage that raised the notice, and that stage's catch, where
            // there is one, logs it and reports it as the stage's own failure.
            af(ResHeader, e);
        }
        #endregion

        #region 公开
        /// <summary>
        /// 根据账户ID，获取下载信息，包括（计划，推广组，关键词，创意，附加创意，屏蔽创意，影子附加创意）
        /// </summary>
        /// <param name="aMyAuthHeader"></param>
        /// <param name="aDBKey"></param>
        /// <param name="aPlanIDs">指定的计划ID</param>
        /// <param name="isDownAll">是否下载所有账户下计划</param>
        /// <param name="Useruuid"></param>
        /// <param name="CompanyName"></param>
        /// <param name="dType">下载类型 ， 下载所有数据 ，或者仅仅是变化数据</param>
        public void BeginDownLoadFile(MyAuthHeader aMyAuthHeader, DBKey aDBKey, long[] aPlanIDs, bool isDownAll, string Useruuid, string CompanyName, DataDownLoadType dType)
        {
            // A pending cancel makes the call a no-op, and no event is raised. Anyone who wants to
            // start again must reset StartCancel to 0 first.
            if (startCancel == 1)
            {
                return;
            }
            // These fields carry the arguments over to aBeginFileDownLoadCompleted, which runs
            // later from the download callback and receives only the header and the result. They
            // must not change until that callback arrives.
            this.Username = aMyAuthHeader.UserName;
            this.aDBKey = aDBKey;
            this.IsDownAll = isDownAll;
            this.planIds = aPlanIDs;
            this.Useruuid = Useruuid;
            this.CompanyName = CompanyName;

            ServiceAccountDownload aServiceAccountDownload = new ServiceAccountDownload();
            // Only the "download finished" notice is taken over here. Every other notice is passed
            // straight on to this object's subscribers.
            aServiceAccountDownload.AsyncDownCallback += new AsyncDownCallbackMethod(Download_AsyncDownCallback);
            // dType goes only to the download service. The parsing step reads whatever files come
            // back in the same way, whichever type was asked for.
            aServiceAccountDownload.BeginFileDownLoad(aMyAuthHeader, aPlanIDs, dType);
        }

        /// <summary>
        /// Receives every notice from the download service. Only the finished-download notice
        /// starts parsing, and all other notices, including failures reported by the service, reach
        /// this object's subscribers unchanged.
        /// </summary>
        private void Download_AsyncDownCallback(MyResHeader aMyResHeader, AsyncDownEventArgs aResult)
        {
            // When the download finishes, Data holds the DownFileNames that the parsing step
            // reads.
            if (aResult.ProgressType == EnumProgressType.应用下载文件 && aResult.State == EnumState.End)//下载地址完成
            {
                // Parsing runs inside this callback, so the service's thread carries the whole
                // import, and the call returns to the service only after every parse stage and the
                // Complete notice are done.
                aBeginFileDownLoadCompleted(aMyResHeader, aResult.Data);
            }
            else
            {
                // af is called directly, without the helper's null check. With no subscriber, this
                // line throws a NullReferenceException instead of the helper's message.
                af(aMyResHeader, aResult);
            }
        }

        /// <summary>
        /// 解析文件
        /// </summary>
        /// <param name="aMyResHeader"></param>
        /// <param name="db"></param>
        /// <param name="aResult"></param>
        public void ParseFile(MyResHeader aMyResHeader, DBKey db, object aResult)
        {
            // Sets the key and forces a full import, so the whole database is deleted before
            // parsing. planIds, Username, Useruuid and CompanyName keep whatever this instance
            // already held. On a fresh instance those are null and empty strings, so the account
            // gets an empty name, uuid and company.
            aDBKey = db;
            IsDownAll = true;
            // Runs on the calling thread and returns only after every stage and the Complete
            // notice. No download service is involved, so subscribers receive only the notices
            // raised by the parse itself.
            aBeginFileDownLoadCompleted(aMyResHeader, aResult);
        }

        /// <summary>
        /// 解析文件完成  的退事件
        /// </summary>
        public event EventHandler CompleteCallBackEvent;

        /// <summary>
        /// 下载完成事件
        /// </summary>
        /// <param name="aMyResHeader"></param>
        /// <param name="aResult"></param>
        void aBeginFileDownLoadCompleted(MyResHeader aMyResHeader, object aResult)
        {
            // This check comes before anything is deleted, so a cancel set during the download
            // leaves the existing local data as it was.
            if (startCancel == 1)
            {
                // Cancel notices carry a null header, no data and the START_CANCEL type. Neither
                // CompleteCallBackEvent nor a Complete notice follows them.
                this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                return;
            }

            // This is a direct cast, so a result of another type throws here instead of reaching
            // the null check below.
            DownFileNames aStructDownFileNames = (DownFileNames)aResult;
            // A null result passes the cast above and is handled here as a failed download. The
            // method returns before the local database is touched.
            if (aStructDownFileNames == null)
            {
                AsyncDownCallbackMethod(aMyResHeader, EnumState.Failed, EnumProgressType.Download);
                return;
            }

            // A failure while deleting is logged and reported as Failed, but the method does not
            // return. Parsing goes on and inserts on top of whatever data is left.
            try
            {
                // A full import deletes the whole database and every uuid pool. A partial import
                // deletes only the rows of the chosen plans.
                if (this.IsDownAll)
                {
                    this.watcher.Reset();
                    this.watcher.Start();
                    // OpenDataBase Start and End bracket the deletion in both branches, so
                    // listeners see the same pair whether the import is full or partial.
                    AsyncDownCallbackMethod(aMyResHeader, EnumState.Start, EnumProgressType.OpenDataBase);
                    // Runs with the caller's key, before the account step replaces that key's Key
                    // with the account ID from the file.
                    RENNOTIA.DalSqlite.Common.ManagerConnection.DeleteDataBase(aDBKey);
                    // The uuid pools are cleared as well, so new uuids do not clash with pools
                    // built for the deleted data.
                    foreach (MelrorixEnum.UUIDGeneratorType type in Enum.GetValues(typeof(MelrorixEnum.UUIDGeneratorType)))
                    {
                        // One pool is cleared for each value of UUIDGeneratorType, so a value
                        // added to that enum is cleared here too without any change to this loop.
                        UUIDGenerator.ClearUUIDPool(aDBKey, type);
                    }
                    watcher.Stop();
                    MyLog.TimeLog.Print.Info(string.Format("6.删除历史数据：{0}毫秒", watcher.ElapsedMilliseconds));
                    AsyncDownCallbackMethod(aMyResHeader, EnumState.End, EnumProgressType.OpenDataBase);
                }
                else
                {
                    this.watcher.Reset();
                    this.watcher.Start();
                    AsyncDownCallbackMethod(aMyResHeader, EnumState.Start, EnumProgressType.OpenDataBase);
                    // The delete helpers take string IDs, so each long is converted. For example,
                    // 123 becomes "123".
                    List<string> planids = new List<string>();
                    // planIds is iterated without a null check, so a partial import needs a
                    // non-null array. A null array throws into the catch below, and the stage is
                    // reported as Failed while parsing continues.
                    foreach (long id in planIds)
                    {
                        planids.Add(id.ToString());
                    }
                    // With no plan IDs given, nothing is deleted.
                    if (planids.Count > 0)
                    {
                        string[] aPlanIds = planids.ToArray();
                        // Child tables are cleared before groups and plans.
                        BKeyWord.DeleteByCpcPlanId(aDBKey, aPlanIds, null);
                        BIdea.DeleteByCpcPlanId(aDBKey, aPlanIds, null);
                        BShadowIdea.DeleteByCpcPlanId(aDBKey, aPlanIds, null);
                        BExtraidea.DeleteByCpcPlanId(aDBKey, aPlanIds, null);
                        BGroup.DeleteByCpcPlanId(aDBKey, aPlanIds, null);
                        BPlan.DeleteByCpcPlanId(aDBKey, aPlanIds, null);
                        BExtraShadowIdea.DeleteByCpcPlanId(aDBKey, aPlanIds, null);
                    }

                    watcher.Stop();
                    MyLog.TimeLog.Print.Info(string.Format("6.删除历史数据：{0}毫秒", watcher.ElapsedMilliseconds));
                    AsyncDownCallbackMethod(aMyResHeader, EnumState.End, EnumProgressType.OpenDataBase);
                }
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("删除历史数据异常:", ex);
                // Failure notices in this method pass a null header, while Start and End usually
                // pass the real one, so listeners cannot rely on a header being present.
                AsyncDownCallbackMethod(null, EnumState.Failed, EnumProgressType.OpenDataBase);
            }

            // Each stage is followed by a cancel check. A cancel keeps what earlier stages have
            // already saved and ends the method without CompleteCallBackEvent or the Complete
            // notice.
            if (startCancel == 1)
            {
                this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                return;
            }
            //字体编码
            Encoding aEncoding = System.Text.Encoding.GetEncoding("GB2312");
            //AccountID
            long aAccountID = 0;
            // Both keep their defaults, 0 and empty, when the account step fails. GetPlans then
            // writes those values onto every plan it imports.
            string aAccountUUID = string.Empty;

            // Filled by GetPlans and GetGroups through out parameters. If a file cannot be opened,
            // its map stays null, every row of the later parsers then throws on the lookup and is
            // logged and skipped, and no child rows are saved.
            Dictionary<long, string> DicPlans = null;
            Dictionary<long, string> DicGroups = null;
            #region 处理账户信息
            // Every CSV file from here on, from the account file to the keyword file, is read with
            // the GB2312 encoding picked above.
            try
            {
                watcher.Reset();
                watcher.Start();
                AsyncDownCallbackMethod(aMyResHeader, EnumState.Start, EnumProgressType.UpdateAccountStart);
                // GetAccounts throws when the file cannot be opened, and that lands in the catch
                // below. A file that opens but has no usable data row gives an empty list instead.
                List<MAccount> aAccounts = GetAccounts(Username, aStructDownFileNames.AccountFilePath, aEncoding);

                // When no account row is found, an error is reported. The step is then still
                // reported as Complete, and the code further down indexes aAccounts[0], which
                // throws into the catch below.
                if (aAccounts == null || aAccounts.Count <= 0)
                {
                    // Reached only when the file opened but yielded no account, either because it
                    // held no data rows or because each of them threw while parsing.
                    MyLog.Bll.Print.Warn("读取CSV文件 获取账户信息失败 " + aStructDownFileNames.AccountFilePath);
                    AsyncDownCallbackMethod(aMyResHeader, EnumState.Failed, EnumProgressType.UpdateAccountStart);
                }
                else
                {
                    // Only the first account row is used. The uuid and company come from the
                    // caller, not from the file.
                    aAccounts[0].Accountuuid = Useruuid;
                    aAccounts[0].Company = CompanyName;
                    aAccountID = aAccounts[0].AccountID;
                    // Later inserts and uuid generation are keyed by the account ID that was read
                    // from the file.
                    aDBKey.Key = aAccountID.ToString();
                    aAccountUUID = Useruuid;
                }
                AsyncDownCallbackMethod(aMyResHeader, EnumState.End, EnumProgressType.UpdateAccountStart);
                watcher.Stop();
                // aAccounts is never null here, because GetAccounts either returns a list or
                // throws, so reading its count for the log cannot throw.
                MyLog.TimeLog.Print.Info(string.Format("7.获取账户信息：{0}个,{1}毫秒", aAccounts.Count, watcher.ElapsedMilliseconds));
                #region 保存账户信息，以及修改用户的AccounID
                if (startCancel == 1)
                {
                    this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                    return;
                }
                watcher.Reset();
                watcher.Start();
                AsyncDownCallbackMethod(aMyResHeader, EnumState.Start, EnumProgressType.UpdateAccountEnd);
                // Only the first parsed row is saved. Any further account rows in the file are
                // parsed and then dropped.
                BAccount.Insert(aDBKey, aAccounts[0], null);
                watcher.Stop();
                MyLog.TimeLog.Print.Info(string.Format("8.插入账户信息：{0}毫秒", watcher.ElapsedMilliseconds));
                if (startCancel == 1)
                {
                    this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                    return;
                }
                watcher.Reset();
                watcher.Start();
                // The user is looked up by uuid first and by account ID second. The matching user
                // record is then linked to the downloaded account ID.
                MUser mUser = BUser.GetModelByUseruuid(aAccounts[0].Accountuuid);
                if (mUser == null)
                {
                    mUser = BUser.GetUserByAccountId(aAccounts[0].AccountID);
                }
                // If neither lookup finds a user, mUser is null, and this line throws into the
                // catch below after the account row has already been inserted.
                mUser.AccountID = aAccounts[0].AccountID;
                BUser.Update(mUser, null);
                AsyncDownCallbackMethod(aMyResHeader, EnumState.End, EnumProgressType.UpdateAccountEnd);
                watcher.Stop();
                MyLog.TimeLog.Print.Info(string.Format("9.插入用户信息：{0}毫秒", watcher.ElapsedMilliseconds));
                #endregion
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("获取账户信息异常:", ex);
                // Any failure in this block, including the insert and the user update, is reported
                // under UpdateAccountStart rather than UpdateAccountEnd, and the plan stage still
                // runs afterwards.
                AsyncDownCallbackMethod(null, EnumState.Failed, EnumProgressType.UpdateAccountStart);
            }
            #endregion
            if (startCancel == 1)
            {
                this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                return;
            }
            #region 处理推广计划信息

            try
            {
                watcher.Reset();
                watcher.Start();
                AsyncDownCallbackMethod(aMyResHeader, EnumState.Start, EnumProgressType.UpdatePlanStart);
                // DicPlans maps plan ID to a new local plan uuid. Groups, ideas and keywords use
                // it to find their parent plan.
                int pCount = GetPlans(aAccountID, aAccountUUID, aStructDownFileNames.PlanFilePath, aEncoding, 10000, out DicPlans);
                // The plan End notice carries the number of plans kept as Data and, unlike the
                // plan Start notice, a null header.
                AsyncDownCallbackMethod(null, EnumState.End, EnumProgressType.UpdatePlanStart, pCount);
                watcher.Stop();
                MyLog.TimeLog.Print.Info(string.Format("10.获取并插入推广计划：{0}个,{1}毫秒", pCount, watcher.ElapsedMilliseconds));
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("获取并插入推广计划异常:", ex);
                AsyncDownCallbackMethod(null, EnumState.Failed, EnumProgressType.UpdatePlanStart);
            }
            #endregion
            if (startCancel == 1)
            {
                this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                return;
            }
            #region 处理推广组信息

            try
            {
                watcher.Reset();
                watcher.Start();
                AsyncDownCallbackMethod(aMyResHeader, EnumState.Start, EnumProgressType.UpdateGroupStart);
                // Rows whose plan ID is not in DicPlans are skipped. This keeps orphan groups out
                // of the database.
                int gCount = GetGroups(aStructDownFileNames.GroupFilePath, aEncoding, DicPlans, 10000, out DicGroups);
                // The group End notice passes both the real header and the number of groups kept.
                // Its layout differs from the plan End notice only in the header.
                AsyncDownCallbackMethod(aMyResHeader, EnumState.End, EnumProgressType.UpdateGroupStart, gCount);
                watcher.Stop();
                MyLog.TimeLog.Print.Info(string.Format("11.获取并插入推广组：  {0}个, {1} 毫秒", gCount, watcher.ElapsedMilliseconds));
            }
            catch (Exception ex)
            {
                MyLog.APIMelrorix.Print.Error("获取并插入推广组异常:", ex);
                AsyncDownCallbackMethod(null, EnumState.Failed, EnumProgressType.UpdateGroupStart);
            }
            #endregion
            if (startCancel == 1)
            {
                this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                return;
            }
            #region 插入创意以及影子创意
            // The idea, extra idea and keyword files are optional. When a file is missing, its
            // section is skipped.
            if (File.Exists(aStructDownFileNames.IdeaFilePath))
            {
                try
                {
                    watcher.Reset();
                    watcher.Start();
                    AsyncDownCallbackMethod(aMyResHeader, EnumState.Start, EnumProgressType.UpdateIdeaStart);
                    // iCount[0] is the number of normal ideas kept and iCount[1] the number of
                    // shadow rows kept. The End notice sends their sum, and the log line keeps
                    // them apart.
                    int[] iCount = GetIdeas(aStructDownFileNames.IdeaFilePath, aEncoding, DicPlans, DicGroups, 10000);
                    AsyncDownCallbackMethod(aMyResHeader, EnumState.End, EnumProgressType.UpdateIdeaStart, iCount[0] + iCount[1]);
                    watcher.Stop();
                    MyLog.TimeLog.Print.Info(string.Format("12.获取并插入创意信息：原{0}个, 影{1}个， {2} 毫秒", iCount[0], iCount[1], watcher.ElapsedMilliseconds));
                }
                catch (Exception ex)
                {
                    MyLog.APIMelrorix.Print.Error("获取并插入创意信息异常:", ex);
                    AsyncDownCallbackMethod(null, EnumState.Failed, EnumProgressType.UpdateIdeaStart);
                }
                if (startCancel == 1)
                {
                    this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                    return;
                }
            }
            #endregion
            // This repeats the check inside the idea section so that a cancel is also caught when
            // the idea file is missing and that section is skipped.
            if (startCancel == 1)
            {
                this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                return;
            }
            #region 插入附加创意以及影子创意
            // The section runs when at least one of the two device files exists. Inside it, each
            // file is parsed only if it exists on its own.
            if (File.Exists(aStructDownFileNames.PCExtraIdeaFilePath) || File.Exists(aStructDownFileNames.MobileExtraIdeaFilePath))
            {
                try
                {
                    watcher.Reset();
                    watcher.Start();
                    AsyncDownCallbackMethod(aMyResHeader, EnumState.Start, EnumProgressType.UpdateExtraIdeaStart);
                    // Both pairs start at zero, so a missing file adds nothing to the totals, and
                    // a missing PC file makes the mobile call start counting from 0.
                    int[] pItemCountAndShadowCount = new int[2];
                    int[] mItemCountAndShadowCount = new int[2];
                    if (File.Exists(aStructDownFileNames.PCExtraIdeaFilePath))
                    {
                        // PC rows are read before mobile rows. The mobile call starts counting
                        // from the PC count, so batch boundaries and progress carry on from the PC
                        // total.
                        pItemCountAndShadowCount = GetExtraideas(aStructDownFileNames.FileFolderPath, aStructDownFileNames.PCExtraIdeaFilePath, aEncoding,
                               DicPlans, DicGroups, (int)MelrorixEnum.DeviceType.Pc, 10000, 0);
                    }
                    // A cancel here stops after the PC rows are saved and before any mobile row is
                    // read, and the section's End notice is not sent.
                    if (startCancel == 1)
                    {
                        this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                        return;
                    }
                    if (File.Exists(aStructDownFileNames.MobileExtraIdeaFilePath))
                    {
                        mItemCountAndShadowCount = GetExtraideas(aStructDownFileNames.FileFolderPath, aStructDownFileNames.MobileExtraIdeaFilePath, aEncoding,
                      DicPlans, DicGroups, (int)MelrorixEnum.DeviceType.Mobile, 10000, pItemCountAndShadowCount[0]);
                    }

                    AsyncDownCallbackMethod(aMyResHeader, EnumState.End, EnumProgressType.UpdateExtraIdeaStart, pItemCountAndShadowCount[0] + pItemCountAndShadowCount[1] + mItemCountAndShadowCount[0] + mItemCountAndShadowCount[1]);
                    watcher.Stop();
                    MyLog.TimeLog.Print.Info(string.Format("13.获取并插入附加创意：原{0}个,影{1}个,{2}毫秒", pItemCountAndShadowCount[0] + mItemCountAndShadowCount[0], pItemCountAndShadowCount[1] + mItemCountAndShadowCount[1], watcher.ElapsedMilliseconds));
                }
                catch (Exception ex)
                {
                    MyLog.APIMelrorix.Print.Error("获取并插入附加创意异常:", ex);
                    AsyncDownCallbackMethod(null, EnumState.Failed, EnumProgressType.UpdateExtraIdeaStart);
                }
                if (startCancel == 1)
                {
                    this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                    return;
                }
            }
            #endregion
            if (startCancel == 1)
            {
                this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                return;
            }
            #region 插入关键词以及影子关键词
            if (File.Exists(aStructDownFileNames.KeywordFilePath))
            {
                try
                {
                    watcher.Reset();
                    watcher.Start();
                    AsyncDownCallbackMethod(aMyResHeader, EnumState.Start, EnumProgressType.UpdateKeywordStart);
                    // Keywords come last, after every plan and group uuid exists. The key is
                    // passed in as an argument here, while the other parsers read the field.
                    int kCount = GetKeywords(aDBKey, aStructDownFileNames.KeywordFilePath, aEncoding, DicPlans, DicGroups, 10000);
                    AsyncDownCallbackMethod(aMyResHeader, EnumState.End, EnumProgressType.UpdateKeywordStart, kCount);
                    watcher.Stop();
                    MyLog.TimeLog.Print.Info(string.Format("14.获取并插入关键词：{0}个,{1}毫秒", kCount, watcher.ElapsedMilliseconds));
                }
                catch (Exception ex)
                {
                    MyLog.APIMelrorix.Print.Error("获取并插入关键词异常:", ex);
                    AsyncDownCallbackMethod(null, EnumState.Failed, EnumProgressType.UpdateKeywordStart);
                }
                if (startCancel == 1)
                {
                    this.AsyncDownCallbackMethod(null, EnumState.Cancel, EnumProgressType.START_CANCEL);
                    return;
                }
            }
            #endregion
            #region 删除临时文件folder
            try
            {
                // Removing the temporary download folder is best effort. Any failure is ignored so
                // that completion is still reported.
                Directory.Delete(aStructDownFileNames.FileFolderPath, true);
            }
            catch (Exception)
            {
            }
            #endregion
            // CompleteCallBackEvent fires before the final Complete progress event.
            if (CompleteCallBackEvent != null)
            {
                // Raised synchronously with this object as sender and empty arguments, and only on
                // a run that was not cancelled.
                CompleteCallBackEvent(this, new EventArgs());
            }
            // Complete is sent even when earlier stages reported Failed, so a listener has to
            // track failures itself to tell a partial import from a full one.
            AsyncDownCallbackMethod(aMyResHeader, EnumState.End, EnumProgressType.Complete);
        }
        #endregion

        #region private 注释InvokeCallback，用来观察日志

        #region 插入代理
        /// <summary>
        /// These wrappers turn a batch result into a CurrentProgress event for one item type. They
        /// are called directly with a hand-made IAsyncResult, not as real async callbacks.
        /// </summary>
        private void InsertAsyncCallbackPlan(IAsyncResult result)
        {
            MyAsyncCallbackModel args = (MyAsyncCallbackModel)result.AsyncState;
            // Progress models go out under each item type's End value, while running counts go out
            // under its Start value, so a listener tells the two kinds of notice apart by progress
            // type.
            AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdatePlanEnd, args);
        }
        private void InsertAsyncCallbackGroup(IAsyncResult result)
        {
            MyAsyncCallbackModel args = (MyAsyncCallbackModel)result.AsyncState;
            AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateGroupEnd, args);
        }
        private void InsertAsyncCallbackKeyword(IAsyncResult result)
        {
            MyAsyncCallbackModel args = (MyAsyncCallbackModel)result.AsyncState;
            AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateKeywordEnd, args);
        }
        private void InsertAsyncCallbackIdea(IAsyncResult result)
        {
            MyAsyncCallbackModel args = (MyAsyncCallbackModel)result.AsyncState;

            AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateIdeaEnd, args);
        }
        private void InsertAsyncCallbackExtraIdea(IAsyncResult result)
        {
            MyAsyncCallbackModel args = (MyAsyncCallbackModel)result.AsyncState;
            AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateExtraIdeaEnd, args);
        }
        #endregion

        #region 账户处理
        /// <summary>
        /// 获取账户信息
        /// </summary>
        /// <param name="aAccountName"></param>
        /// <param name="aPath"></param>
        /// <param name="aEncoding"></param>
        /// <returns></returns>
        private List<MAccount> GetAccounts(string aAccountName, string aPath, Encoding aEncoding)
        {
            // The first non-empty line is the header that fixes column positions. Every later line
            // becomes one account, so the list holds one entry for each data row that parsed
            // without an exception.
            ReadCSV aReadCSV = new ReadCSV();
            List<MAccount> list = new List<MAccount>();
            using (StreamReader sr = new StreamReader(aPath, aEncoding))
            {
                string line = string.Empty;
                bool IsFirst = true; //是否是第一行
                string[] values = null;
                // Header positions, indexed 0 to 8: ID, balance, total cost, total pay, budget,
                // region codes, region names, excluded IPs and domains. The region names column
                // (index 6) is recorded but never read.
                int[] columnCount = new int[9];//辨别列数
                while ((line = sr.ReadLine()) != null)
                {
                    values = aReadCSV.GetReadLine(line);
                    if (values == null || values.Length == 0)
                    {
                        continue;
                    }

                    #region 第一行
                    int columnLength = 0;
                    if (IsFirst)
                    {
                        columnLength = values.Length;
                        for (int i = 0; i < columnLength; i++)
                        {
                            // Headers are matched by exact text. A header missing from the file
                            // leaves its slot at 0, so that field is read from the first column
                            // instead of being skipped. The same holds for every parser in this
                            // class.
                            switch (values[i])
                            {
                                case "账户ID":
                                    columnCount[0] = i;
                                    break;
                                case "账户余额":
                                    columnCount[1] = i;
                                    break;
                                case "账户累积消费":
                                    columnCount[2] = i;
                                    break;
                                case "账户投资":
                                    columnCount[3] = i;
                                    break;
                                case "账户预算":
                                    columnCount[4] = i;
                                    break;
                                case "投放地区代码":
                                    columnCount[5] = i;
                                    break;
                                case "投放地区名称":
                                    columnCount[6] = i;
                                    break;
                                case "IP排除列表":
                                    columnCount[7] = i;
                                    break;
                                case "账户开放域名列表":
                                    columnCount[8] = i;
                                    break;
                            }
                        }
                        IsFirst = false;
                    }
                    #endregion
                    #region 其他行
                    else
                    {
                        try
                        {
                            // Name and timestamps come from the caller and the clock, not from the
                            // file. Only the columns handled below are taken from the row.
                            MAccount mAccount = new MAccount();
                            mAccount.AccountName = aAccountName;
                            mAccount.CreateTime = DateTime.Now;
                            mAccount.UpdateTime = DateTime.Now;
                            mAccount.Tag = MelrorixEnum.OnlineType.Default;
                            mAccount.TagBackup = mAccount.Tag;
                            mAccount.LocalState = MelrorixEnum.ErrorCode.Succeed;

                            columnLength = values.Length;
                            // A field is read only when the row is long enough to hold the
                            // header's index for it. Short rows leave that field at its default
                            // value.
                            if (columnLength > columnCount[0])
                            {
                                mAccount.AccountID = MyConvert.ToLong(values[columnCount[0]]);
                            }
                            if (columnLength > columnCount[1])
                            {
                                mAccount.Balance = MyConvert.ToDouble(values[columnCount[1]]);
                            }
                            if (columnLength > columnCount[2])
                            {
                                mAccount.TotalCost = MyConvert.ToDouble(values[columnCount[2]]);
                            }
                            if (columnLength > columnCount[3])
                            {
                                mAccount.TotalPay = MyConvert.ToDouble(values[columnCount[3]]);
                            }
                            if (columnLength > columnCount[4])
                            {
                                mAccount.Budget = MyConvert.ToDouble(values[columnCount[4]]);
                                mAccount.BudgetBackup = mAccount.Budget;
                                mAccount.BudgetTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > columnCount[5])
                            {
                                string aRegionStr = values[columnCount[5]].ToString();
                                int[] MyIntegers = new int[0];
                                if (!string.IsNullOrEmpty(aRegionStr))
                                {
                                    // Multi-value cells are split on "||". For example, "1||2||3"
                                    // gives three items. Empty items become 0.
                                    string[] Regions = Regex.Split(aRegionStr, "\\|\\|");
                                    // Each split item becomes one array slot. For example,
                                    // "1||||3" splits into "1", "" and "3" and gives 1, 0 and 3.
                                    // The 0 then takes part in sorting and expansion like any
                                    // other code.
                                    MyIntegers = new int[Regions.Length];
                                    for (int j = 0; j < MyIntegers.Length; j++)
                                    {
                                        if (!string.IsNullOrEmpty(Regions[j]))
                                        {
                                            MyIntegers[j] = MyConvert.ToInt(Regions[j]);
                                        }
                                    }
                                    List<int> aRegions = new List<int>(MyIntegers);//局部变量 ，暂时存储地区列表
                                    List<int> areas = new List<int>();
                                    // Regions are sorted so the plan parser can compare the
                                    // account's list with a plan's list one item at a time.
                                    aRegions.Sort();
                                    // Accounts in the "region_city" group store city codes. Each
                                    // province that has cities is expanded into those cities. A
                                    // province with no cities, or a code that is not in the map,
                                    // is kept as it is.
                                    if (Model.MelrorixEnum.MySmallAccount.isSmallAccount(Convert.ToInt64(mAccount.AccountID), "region_city"))
                                    {
                                        // The province-to-city map is fetched again for every
                                        // account row that needs expansion.
                                        Dictionary<int, List<int>> mDic = RENNOTIA.Model.RegionService.getProviceCodeCityCodeDic();
                                        foreach (int tm in aRegions)
                                        {
                                            if (mDic.ContainsKey(tm))
                                            {
                                                if (mDic[tm].Count != 0)
                                                {
                                                    // For example, with a map entry 10 → [1001, 1002]
                                                    // and sorted regions [10, 20], where 20 has no
                                                    // entry, Regions becomes [1001, 1002, 20].
                                                    areas.AddRange(mDic[tm]);
                                                }
                                                else
                                                {
                                                    areas.Add(tm);
                                                }
                                            }
                                            else
                                            {
                                                areas.Add(tm);
                                            }
                                        }
                                        mAccount.Regions = areas.ToArray();
                                    }
                                    else
                                    {
                                        mAccount.Regions = aRegions.ToArray();
                                    }
                                }
                                // An empty region cell leaves Regions at its default value, and
                                // the backup still copies it.
                                mAccount.RegionsBackup = mAccount.Regions;
                                mAccount.RegionsTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > columnCount[7])
                            {
                                // An empty cell still gives a one-item array holding an empty
                                // string, because Regex.Split returns the whole input when nothing
                                // matches. The same holds for the other split fields here that
                                // have no empty check.
                                mAccount.ExcludeIps = Regex.Split(values[columnCount[7]].ToString(), "\\|\\|");
                                mAccount.ExcludeIpsBackup = mAccount.ExcludeIps;
                                mAccount.ExcludeIpsTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > columnCount[8])
                            {
                                // The domain list gets no backup or tag, unlike the account's
                                // other list fields.
                                mAccount.domains = Regex.Split(values[columnCount[8]].ToString(), "\\|\\|");
                            }
                            list.Add(mAccount);
                        }
                        catch (Exception ex)
                        {
                            // A row that throws is logged and dropped, and later rows are still
                            // read.
                            MyLog.Bll.Print.Error("Parse Account Errors: ", ex);
                        }
                    }
                    #endregion
                }
            }
            return list;
        }
        #endregion

        #region 推广组
        /// <summary>
        /// 保存推广计划
        /// </summary>
        /// <param name="aAccountID"></param>
        /// <param name="aAccountUUID"></param>
        /// <param name="aPath"></param>
        /// <param name="aEncoding"></param>
        /// <param name="batchCount"></param>
        /// <param name="DicPlans"></param>
        private int GetPlans(long aAccountID, string aAccountUUID, string aPath, Encoding aEncoding, int batchCount, out Dictionary<long, string> DicPlans)
        {
            // The counter includes only plans added to the list, so duplicates and rows that throw
            // are left out. The same counter sets the batch boundaries and is the returned value.
            int totalPlanCount = 0;
            using (StreamReader sr = new StreamReader(aPath, aEncoding))
            {
                ReadCSV aReadCSV = new ReadCSV();
                List<MPlan> list = new List<MPlan>();
                DicPlans = new Dictionary<long, string>();
                HashSet<string> cpcPlanIdHashSet = new HashSet<string>();
                // One result object is reused for every progress notice of this parse, and only
                // State and CurrentNumber change between notices. A listener that keeps the object
                // therefore sees the later values.
                InsertAsyncCallbackEventResult aEvenrResult = new InsertAsyncCallbackEventResult();
                bool IsFirst = true; //是否是第一行
                // Slots 0 to 15 follow the order of the header cases below.
                int[] columnCount = new int[16];
                string line = string.Empty;
                string[] values = null;

                // All plans in one file share one create and update timestamp.
                DateTime now = DateTime.Now;
                int columnLength = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    values = aReadCSV.GetReadLine(line);
                    if (values == null || values.Length == 0)
                    {
                        continue;
                    }
                    #region 第一行
                    if (IsFirst)
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            switch (values[i])
                            {
                                case "推广计划ID":
                                    columnCount[0] = i;
                                    break;
                                case "推广计划名称":
                                    columnCount[1] = i;
                                    break;
                                case "推广计划每日预算":
                                    columnCount[2] = i;
                                    break;
                                case "投放地区代码":
                                    columnCount[3] = i;
                                    break;
                                case "投放地区名称":
                                    columnCount[4] = i;
                                    break;
                                case "IP排除列表":
                                    columnCount[5] = i;
                                    break;
                                case "否定关键词列表":
                                    columnCount[6] = i;
                                    break;
                                case "精确否定关键词列表":
                                    columnCount[7] = i;
                                    break;
                                case "推广暂停时段":
                                    columnCount[8] = i;
                                    break;
                                case "到达预算下线时段":
                                    columnCount[9] = i;
                                    break;
                                case "创意展现方式":
                                    columnCount[10] = i;
                                    break;
                                case "暂停/启用推广计划":
                                    columnCount[11] = i;
                                    break;
                                case "是否内容关联":
                                    columnCount[12] = i;
                                    break;
                                case "内容关联出价":
                                    columnCount[13] = i;
                                    break;
                                case "推广计划状态":
                                    columnCount[14] = i;
                                    break;
                                case "移动出价比例":
                                    columnCount[15] = i;
                                    break;
                            }
                        }
                        IsFirst = false;
                    }
                    #endregion
                    #region 其他行
                    else
                    {
                        try
                        {
                            MPlan plan = new MPlan();
                            plan.AccountID = aAccountID;
                            plan.Accountuuid = aAccountUUID;


                            plan.CreateTime = now;
                            plan.UpdateTime = now;
                            plan.Tag = MelrorixEnum.OnlineType.Default;
                            plan.TagBackup = plan.Tag;
                            plan.LocalState = MelrorixEnum.ErrorCode.Succeed;
                            plan.IsNew = 0;
                            // If the account step failed, the database key is taken from the
                            // plan's account ID. That ID is the aAccountID value passed in, which
                            // may still be 0.
                            if (string.IsNullOrEmpty(aDBKey.Key) || aDBKey.Key == "0")
                            {
                                aDBKey.Key = plan.AccountID.ToString();
                            }
                            // The stored account is fetched once per row. Its regions decide
                            // whether a plan uses the account's regions.
                            MAccount md = BAccount.GetAccountByAccountId(aDBKey, plan.AccountID);
                            columnLength = values.Length;
                            // values is never empty here, because empty lines are skipped before
                            // the header test, so this branch runs for every data row.
                            if (columnLength > 0)
                            {
                                long keyID = MyConvert.ToLong(values[columnCount[0]]);
                                string mdValue = BPlan.NewUUID(aDBKey);
                                plan.CpcPlanId = keyID;
                                plan.Planuuid = mdValue;
                                // A duplicate plan ID is dropped, and the first occurrence wins. A
                                // uuid has already been generated for the duplicate and is thrown
                                // away.
                                if (DicPlans.ContainsKey(keyID))
                                {
                                    continue;
                                }
                                else
                                {
                                    DicPlans.Add(keyID, mdValue);
                                    cpcPlanIdHashSet.Add(keyID.ToString());
                                }
                            }
                            // From here on, the checks test the column count against the field's
                            // own position number, not against the header index that was looked
                            // up.
                            if (columnLength > 1)
                            {
                                plan.CpcPlanName = values[columnCount[1]];
                                plan.CpcPlanNameBackup = plan.CpcPlanName;
                                plan.CpcPlanNameTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 2)
                            {
                                plan.Budget = MyConvert.ToDouble(values[columnCount[2]]);
                                plan.BudgetBackup = plan.Budget;
                                plan.BudgetTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 3)
                            {
                                List<int> aRegions = new List<int>();
                                string aRegionStr = values[columnCount[3]];
                                int[] MyIntegers = new int[0];
                                if (!string.IsNullOrEmpty(aRegionStr))
                                {
                                    string[] Regions = Regex.Split(aRegionStr, "\\|\\|");
                                    MyIntegers = new int[Regions.Length];
                                    for (int j1 = 0; j1 < MyIntegers.Length; j1++)
                                    {
                                        if (!string.IsNullOrEmpty(Regions[j1]))
                                        {
                                            MyIntegers[j1] = MyConvert.ToInt(Regions[j1]);
                                        }
                                    }
                                    // For region_city accounts, a plan whose codes match the
                                    // account list is marked as inheriting them and stores no
                                    // regions. Otherwise provinces are expanded into cities. A
                                    // province code that is not in the map is dropped, while city
                                    // codes are kept.
                                    if (Model.MelrorixEnum.MySmallAccount.isSmallAccount(Convert.ToInt64(plan.AccountID), "region_city"))
                                    {
                                        if (md != null)
                                        {
                                            if (MyTools.ArrayCompare(MyIntegers, md.Regions))
                                            {
                                                plan.IsAccountRegions = Convert.ToInt16(true); //如果两个数组的内容相同 ， 表示该计划继承了账户下的地区设置
                                                plan.Regions = new int[0];//地区设置暂定为空
                                            }
                                            else
                                            {
                                                //如果不是，则表示该计划的地区设置为自定义设置 
                                                Dictionary<int, List<int>> mDic = RENNOTIA.Model.RegionService.getProviceCodeCityCodeDic();

                                                // For example, take a map entry 10 → [1001, 1002]
                                                // and codes [20, 10, 1005], where 20 is a province
                                                // with no entry and 1005 is not a province. The plan
                                                // gets [1001, 1002, 1005] after sorting.
                                                for (int j = 0; j < MyIntegers.Length; j++)
                                                {
                                                    if (RENNOTIA.Model.RegionService.IsProvince(MyIntegers[j]))
                                                    {
                                                        if (mDic.ContainsKey(MyIntegers[j]))
                                                        {
                                                            if (mDic[MyIntegers[j]].Count != 0)
                                                            {
                                                                aRegions.AddRange(mDic[MyIntegers[j]]);
                                                            }
                                                            else
                                                            {
                                                                aRegions.Add(MyIntegers[j]);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        aRegions.Add(MyIntegers[j]);
                                                    }
                                                }

                                                // Sorting makes the stored list independent of the
                                                // order in the CSV and of the city order in the map.
                                                aRegions.Sort();
                                                plan.Regions = aRegions.ToArray();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For other accounts the codes are sorted before the
                                        // comparison, so the order in the CSV does not matter.
                                        // When no stored account is found, Regions is left unset.
                                        if (md != null)
                                        {
                                            List<int> temp = new List<int>(MyIntegers);
                                            temp.Sort();
                                            MyIntegers = temp.ToArray();

                                            if (MyTools.ArrayCompare(MyIntegers, md.Regions))
                                            {
                                                plan.IsAccountRegions = Convert.ToInt16(true);
                                                plan.Regions = new int[0];//地区设置暂定为空
                                            }
                                            else
                                            {
                                                plan.Regions = MyIntegers;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // An empty region cell also marks the plan as taking the
                                    // account's regions, without any comparison, and stores an
                                    // empty list.
                                    plan.IsAccountRegions = Convert.ToInt16(true);
                                    plan.Regions = new int[0];
                                }

                                // The backup is the same array object as Regions, not a copy, so
                                // changing an element in place changes both.
                                plan.RegionsBackup = plan.Regions;
                                plan.RegionsTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 5)
                            {
                                // An empty cell gives a one-item array holding an empty string.
                                // The negative word lists below follow the same rule.
                                plan.ExcludeIps = Regex.Split(values[columnCount[5]].ToString(), "\\|\\|");
                                plan.ExcludeIpsBackup = plan.ExcludeIps;
                                plan.ExcludeIpsTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 6)
                            {
                                plan.NegativeWords = Regex.Split(values[columnCount[6]].ToString(), "\\|\\|");
                                plan.NegativeWordsBackup = plan.NegativeWords;
                                plan.NegativeWordsTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 7)
                            {
                                plan.ExactNegativeWords = Regex.Split(values[columnCount[7]].ToString(), "\\|\\|");
                                plan.ExactNegativeWordsBackup = plan.ExactNegativeWords;
                                plan.ExactNegativeWordsTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 8)
                            {
                                string schedule = values[columnCount[8]];
                                List<MPlan.MSchedule> mSchedules = new List<MPlan.MSchedule>();
                                if (!string.IsNullOrEmpty(schedule))
                                {
                                    string[] arrSchedules = Regex.Split(schedule, "\\|\\|");
                                    foreach (string sd in arrSchedules)
                                    {
                                        if (!string.IsNullOrEmpty(sd))
                                        {
                                            // Each schedule entry looks like
                                            // "weekday**startHour**endHour". For example,
                                            // "1**8**18" gives day 1 from hour 8 to 18. Entries
                                            // with fewer than 3 parts are skipped.
                                            string[] ScheduleArry = Regex.Split(sd, "\\*\\*");
                                            if (ScheduleArry.Length >= 3)
                                            {
                                                MPlan.MSchedule m = new MPlan.MSchedule();
                                                m.WeekDay = MyConvert.ToInt(ScheduleArry[0]);
                                                m.StartHour = MyConvert.ToLong(ScheduleArry[1]);
                                                m.EndHour = MyConvert.ToLong(ScheduleArry[2]);
                                                mSchedules.Add(m);
                                            }
                                        }
                                    }
                                    plan.Schedule = mSchedules;
                                }
                                else
                                {
                                    plan.Schedule = new List<MPlan.MSchedule>();
                                }
                                plan.ScheduleBackup = plan.Schedule;
                                plan.ScheduleTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 9)
                            {
                                string offTime = values[columnCount[9]];
                                List<MPlan.MOfflineTime> offlineTimes = new List<MPlan.MOfflineTime>();
                                // When the cell is empty, OfflineTime is not assigned, unlike
                                // Schedule, and the backup copies whatever the new plan object
                                // holds by default.
                                if (!string.IsNullOrEmpty(offTime))
                                {
                                    string[] arrOffTimes = Regex.Split(offTime, "\\|\\|");

                                    foreach (string drt in arrOffTimes)
                                    {
                                        if (!string.IsNullOrEmpty(drt))
                                        {
                                            // Each offline entry looks like "flag**time". The
                                            // whole entry, not just the time part, is passed to
                                            // ToDateTimeFlag. If no time can be parsed, off.Time
                                            // keeps its default value.
                                            string[] offTimeArry = Regex.Split(drt, "\\*\\*");
                                            if (offTimeArry.Length >= 2)
                                            {
                                                MPlan.MOfflineTime off = new MPlan.MOfflineTime();
                                                off.Flag = MyConvert.ToInt(offTimeArry[0]);
                                                DateTime? time = MyConvert.ToDateTimeFlag(drt);
                                                if (time.HasValue)
                                                {
                                                    off.Time = time.Value;
                                                }
                                                offlineTimes.Add(off);
                                            }
                                        }
                                    }
                                    plan.OfflineTime = offlineTimes;
                                }
                                plan.OfflineTimeBackup = plan.OfflineTime;
                                plan.OfflineTimeTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 10)
                            {
                                plan.ShowProb = MyConvert.ToInt(values[columnCount[10]]);
                                plan.ShowProbBackup = plan.ShowProb;
                                plan.ShowProbTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 11)
                            {
                                plan.Pause = MyConvert.ToBool(values[columnCount[11]]);
                                plan.PauseBackup = plan.Pause;
                                plan.PauseTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 12)
                            {
                                plan.JoinUnion = MyConvert.ToBool(values[columnCount[12]]);
                                plan.JoinUnionBackup = plan.JoinUnion;
                                plan.JoinUnionTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 13)
                            {
                                // The union price is stored without a backup or tag, so only its
                                // current value is kept.
                                plan.UntionPrice = MyConvert.ToDouble(values[columnCount[13]]);
                            }
                            if (columnLength > 14)
                            {
                                // The cast keeps any integer, including one with no named
                                // StatusAll value.
                                plan.Status = (MelrorixEnum.StatusAll)MyConvert.ToInt(values[columnCount[14]]);
                            }
                            if (columnLength > 15)
                            {
                                plan.MobilePriceRate = MyConvert.ToDouble(values[columnCount[15]]);
                                plan.MobilePriceRateBackUp = plan.MobilePriceRate;
                                plan.MobilePriceRateTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            // The repeat tag is derived from the plan name alone, so it does not
                            // depend on the account or on any other plan column.
                            plan.RepeatTag = MyTools.GetRepeatTag(plan.CpcPlanName);
                            list.Add(plan);
                            // Every time batchCount rows build up, they are saved and the list is
                            // cleared. For example, with 10000, saves happen at 10000, 20000 and
                            // so on, and the rest is saved after the loop.
                            if (++totalPlanCount % batchCount == 0)
                            {
                                #region 批量保存
                                BPlan.Insert(aDBKey, list, null);
                                aEvenrResult.State = MyAsyncCallbackModel.StateType.Active;
                                aEvenrResult.CurrentNumber = totalPlanCount;
                                // Each Active notice follows the save of its batch, so
                                // CurrentNumber counts rows that have already been written.
                                this.InsertAsyncCallbackPlan(new MyAsyncResult(aEvenrResult));
                                list.Clear();
                                // Each full batch also sends its count under UpdatePlanStart, so
                                // listeners get two notices per batch.
                                AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdatePlanStart, totalPlanCount);
                                #endregion
                            }
                        }
                        catch (Exception ex)
                        {
                            MyLog.Bll.Print.Error("Parse Plan Errors: ", ex);
                        }
                    }
                    #endregion
                }
                //剩余没插入的数据
                AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdatePlanStart, totalPlanCount);
                // This saves the final partial batch. It may be empty.
                BPlan.Insert(aDBKey, list, null);
                // For example, 25000 plans give Active notices at 10000 and 20000, then a Succeed
                // notice at 25000, which is also the returned total.
                aEvenrResult.State = MyAsyncCallbackModel.StateType.Succeed;
                aEvenrResult.CurrentNumber = totalPlanCount;
                this.InsertAsyncCallbackPlan(new MyAsyncResult(aEvenrResult));
                list.Clear();
            }
            // A file with only a header returns 0, after one insert with an empty list and a
            // Succeed notice.
            return totalPlanCount;
        }
        /// <summary>
        /// 保存推广组
        /// </summary>
        /// <param name="aPath"></param>
        /// <param name="aEncoding"></param>
        /// <param name="DicPlans"></param>
        /// <param name="batchCount"></param>
        /// <param name="DicGroups"></param>
        private int GetGroups(string aPath, Encoding aEncoding, Dictionary<long, string> DicPlans, int batchCount, out Dictionary<long, string> DicGroups)
        {
            // Returns the number of groups kept. Rows with an unknown plan or a repeated group ID
            // are skipped and not counted.
            int totalGroupCount = 0;
            using (StreamReader sr = new StreamReader(aPath, aEncoding))
            {
                ReadCSV aReadCSV = new ReadCSV();
                // Only groups that pass both checks below enter this map, so ideas, extra ideas
                // and keywords that belong to a skipped group are skipped too.
                DicGroups = new Dictionary<long, string>();
                List<MGroup> list = new List<MGroup>();
                InsertAsyncCallbackEventResult aEvenrResult = new InsertAsyncCallbackEventResult();
                bool IsFirst = true; //是否是第一行
                int[] columnCount = new int[8];
                string line = string.Empty;
                // All groups from one file share this one timestamp, as plans do.
                DateTime now = DateTime.Now;
                string[] values = null;

                int columnLength = 0;

                while ((line = sr.ReadLine()) != null)
                {
                    values = aReadCSV.GetReadLine(line);

                    if (values == null || values.Length == 0)
                    {
                        continue;
                    }
                    #region 第一行
                    if (IsFirst)
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            switch (values[i])
                            {
                                case "推广计划ID":
                                    columnCount[0] = i;
                                    break;
                                case "推广组ID":
                                    columnCount[1] = i;
                                    break;
                                case "推广组名称":
                                    columnCount[2] = i;
                                    break;
                                case "推广组出价":
                                    columnCount[3] = i;
                                    break;
                                case "推广组否定关键词":
                                    columnCount[4] = i;
                                    break;
                                case "推广组精确否定关键词":
                                    columnCount[5] = i;
                                    break;
                                case "暂停/取消暂停推广组":
                                    columnCount[6] = i;
                                    break;
                                case "推广组状态":
                                    columnCount[7] = i;
                                    break;
                            }
                        }
                        IsFirst = false;
                    }
                    #endregion
                    #region 其他行
                    else
                    {
                        try
                        {
                            MGroup aGroupResult = new MGroup();

                            aGroupResult.CreateTime = now;
                            aGroupResult.UpdateTime = now;
                            aGroupResult.Tag = MelrorixEnum.OnlineType.Default;
                            aGroupResult.TagBackup = aGroupResult.Tag;
                            aGroupResult.LocalState = MelrorixEnum.ErrorCode.Succeed;
                            aGroupResult.IsNew = 0;

                            columnLength = values.Length;
                            // Always true here, since empty lines were skipped before the header
                            // test.
                            if (columnLength > 0)
                            {
                                // A plan ID that GetPlans skipped, dropped as a duplicate or never
                                // saw makes the whole group row disappear.
                                long planKey = MyConvert.ToLong(values[columnCount[0]]);
                                string tm = string.Empty;
                                if (!DicPlans.TryGetValue(planKey, out tm))
                                {
                                    continue;
                                }
                                aGroupResult.Planuuid = tm;
                                aGroupResult.CpcPlanId = planKey;
                            }
                            if (columnLength > 1)
                            {
                                long cpcGrpKey = MyConvert.ToLong(values[columnCount[1]]);
                                // A uuid is generated before the duplicate check, so a duplicate
                                // row uses up one uuid.
                                string tempCpcGrpKey = BGroup.NewUUID(aDBKey);
                                if (DicGroups.ContainsKey(cpcGrpKey))
                                {
                                    continue;
                                }
                                aGroupResult.GroupID = cpcGrpKey;
                                aGroupResult.Groupuuid = tempCpcGrpKey;
                                DicGroups.Add(cpcGrpKey, tempCpcGrpKey);
                            }
                            if (columnLength > 2)
                            {
                                string groupValue = values[columnCount[2]];
                                aGroupResult.GroupName = groupValue;
                                aGroupResult.GroupNameBackup = aGroupResult.GroupName;
                                aGroupResult.GroupNameTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 3)
                            {
                                aGroupResult.MaxPrice = MyConvert.ToDouble(values[columnCount[3]]);
                                aGroupResult.MaxPriceBackup = aGroupResult.MaxPrice;
                                aGroupResult.MaxPriceTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 4)
                            {
                                aGroupResult.NegativeWords = Regex.Split(values[columnCount[4]], "\\|\\|");
                                aGroupResult.NegativeWordsBackup = aGroupResult.NegativeWords;
                                aGroupResult.NegativeWordsTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 5)
                            {
                                aGroupResult.ExactNegativeWords = Regex.Split(values[columnCount[5]], "\\|\\|");
                                aGroupResult.ExactNegativeWordsBackup = aGroupResult.ExactNegativeWords;
                                aGroupResult.ExactNegativeWordsTag = MelrorixEnum.ColumnState.UnChanged;
                            }

                            if (columnLength > 6)
                            {
                                aGroupResult.Pause = MyConvert.ToBool(values[columnCount[6]]);
                                aGroupResult.PauseBackup = aGroupResult.Pause;
                                aGroupResult.PauseTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 7)
                            {
                                aGroupResult.Status = (MelrorixEnum.StatusAll)MyConvert.ToInt(values[columnCount[7]]);
                            }

                            // The repeat tag is built from the parent plan uuid and the group
                            // name.
                            aGroupResult.RepeatTag = RENNOTIA.Bll.ModelService.GroupValue.GetGroupRepeatTag(aGroupResult.Planuuid, aGroupResult.GroupName);
                            list.Add(aGroupResult);
                            // Only kept groups advance the count. With batchCount 10000, the first
                            // save happens at the 10000th kept group, however many rows were
                            // skipped before it.
                            if (++totalGroupCount % batchCount == 0)
                            {
                                #region 批量保存
                                BGroup.Insert(aDBKey, list, null);
                                aEvenrResult.State = MyAsyncCallbackModel.StateType.Active;
                                aEvenrResult.CurrentNumber = totalGroupCount;
                                this.InsertAsyncCallbackGroup(new MyAsyncResult(aEvenrResult));
                                list.Clear();
                                AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateGroupStart, totalGroupCount);
                                #endregion
                            }
                        }
                        catch (Exception e0)
                        {
                            MyLog.Bll.Print.Error("Parse Group Errors: ", e0);
                        }
                    }
                    #endregion
                }
                //剩余没插入的数据
                AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateGroupStart, totalGroupCount);
                // This final insert runs even when the list is empty.
                BGroup.Insert(aDBKey, list, null);
                aEvenrResult.State = MyAsyncCallbackModel.StateType.Succeed;
                aEvenrResult.CurrentNumber = totalGroupCount;
                this.InsertAsyncCallbackGroup(new MyAsyncResult(aEvenrResult));
                list.Clear();
            }
            return totalGroupCount;
        }
        #endregion
        /// <summary>
        /// 保存创意
        /// </summary>
        /// <param name="aPath"></param>
        /// <param name="aEncoding"></param>
        /// <param name="DicPlans"></param>
        /// <param name="DicGroups"></param>
        /// <param name="batchCount"></param>
        private int[] GetIdeas(string aPath, Encoding aEncoding, Dictionary<long, string> DicPlans, Dictionary<long, string> DicGroups, int batchCount)
        {
            // One file holds both normal and shadow ideas, told apart by the flag column. Their
            // counts are returned as [0] and [1].
            int totalIdeaCount = 0;
            int totalShadowIdeaCount = 0;
            int[] totalIdeaAndShadowCount = new int[2];
            using (StreamReader sr = new StreamReader(aPath, aEncoding))
            {
                ReadCSV aReadCSV = new ReadCSV();

                // Normal and shadow rows have separate ID sets, so one idea ID may be kept once as
                // a normal idea and once as a shadow. The link loop after the file is read matches
                // exactly that pair.
                HashSet<long> ideaIdHashSet = new HashSet<long>();
                HashSet<long> shardowIdeaIdHashSet = new HashSet<long>();

                Dictionary<long, string> idDic = new Dictionary<long, string>();

                List<MIdea> ideaList = new List<MIdea>();
                List<MShadowIdea> shadowList = new List<MShadowIdea>();

                InsertAsyncCallbackEventResult aEvenrResult = new InsertAsyncCallbackEventResult();

                bool IsFirst = true; //是否是第一行
                int[] columnCount = new int[15];
                string line = string.Empty;
                string[] values = null;

                int columnLength = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    values = aReadCSV.GetReadLine(line);
                    if (values == null || values.Length == 0)
                    {
                        continue;
                    }
                    #region 第一行
                    if (IsFirst)
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            switch (values[i])
                            {
                                case "推广计划ID":
                                    columnCount[0] = i;
                                    break;
                                case "推广组ID":
                                    columnCount[1] = i;
                                    break;
                                case "创意ID":
                                    columnCount[2] = i;
                                    break;
                                case "加密创意ID":
                                    columnCount[3] = i;
                                    break;
                                case "创意标题":
                                    columnCount[4] = i;
                                    break;
                                case "创意描述第一行":
                                    columnCount[5] = i;
                                    break;
                                case "创意描述第二行":
                                    columnCount[6] = i;
                                    break;
                                case "访问URL":
                                    columnCount[7] = i;
                                    break;
                                case "显示URL":
                                    columnCount[8] = i;
                                    break;
                                case "创意移动访问URL":
                                    columnCount[9] = i;
                                    break;
                                case "创意移动显示URL":
                                    columnCount[10] = i;
                                    break;
                                case "暂停/取消暂停创意":
                                    columnCount[11] = i;
                                    break;
                                case "创意状态":
                                    columnCount[12] = i;
                                    break;
                                case "是否为修改未生效物料":
                                    columnCount[13] = i;
                                    break;
                                case "创意审核不通过原因":
                                    columnCount[14] = i;
                                    break;
                            }
                        }
                        IsFirst = false;
                    }
                    #endregion
                    #region 其他行
                    else
                    {
                        try
                        {

                            // Both objects are built for every row. Only the one chosen by the
                            // shadow flag is filled and kept, and the other is discarded.
                            MIdea idea = new MIdea();
                            MShadowIdea shadowIdea = new MShadowIdea();
                            bool isSahdowIdea = false;
                            columnLength = values.Length;

                            // Rows too short to hold the shadow-flag column are treated as normal
                            // ideas.
                            if (columnLength > 13)
                            {
                                // The flag is read only from rows of at least 14 columns, and the
                                // audit reason below only from rows of at least 15.
                                isSahdowIdea = MyConvert.ToBool(values[columnCount[13]]);
                            }
                            if (columnLength > 14)
                            {
                                // The audit reason is written on the idea object even for shadow
                                // rows, where that object is never used.
                                idea.AuditFailedReason = MyConvert.ToString(values[columnCount[14]]);
                            }
                            if (!isSahdowIdea)
                            {
                                // Each normal idea reads DateTime.Now on its own, unlike plans and
                                // groups, which share one time per file.
                                idea.CreateTime = DateTime.Now;
                                idea.UpdateTime = DateTime.Now;
                                idea.Tag = MelrorixEnum.OnlineType.Default;
                                idea.TagBackup = idea.Tag;
                                idea.LocalState = MelrorixEnum.ErrorCode.Succeed;
                                idea.IsNew = 0;
                                if (columnLength > 0)
                                {
                                    long cpcPlanKey = MyConvert.ToLong(values[columnCount[0]]);
                                    string tm = string.Empty;
                                    // An idea whose plan was not imported is dropped without being
                                    // counted. The group check below does the same for an unknown
                                    // group.
                                    if (!DicPlans.TryGetValue(cpcPlanKey, out tm))
                                    {
                                        continue;
                                    }
                                    idea.CpcPlanId = cpcPlanKey;
                                    idea.Planuuid = tm;
                                }
                                if (columnLength > 1)
                                {
                                    long cpcGroupKey = MyConvert.ToLong(values[columnCount[1]]);
                                    string tm = string.Empty;
                                    if (!DicGroups.TryGetValue(cpcGroupKey, out tm))
                                    {
                                        continue;
                                    }
                                    idea.GroupID = cpcGroupKey;
                                    idea.Groupuuid = tm;
                                }
                                if (columnLength > 2)
                                {
                                    idea.IdeaID = MyConvert.ToLong(values[columnCount[2]]);
                                    // A duplicate idea ID is skipped. The ID is added to the set
                                    // only after the row has been fully built.
                                    if (ideaIdHashSet.Contains(idea.IdeaID))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        // The uuid is made only after the duplicate check, so,
                                        // unlike plans and groups, a skipped duplicate uses no
                                        // uuid.
                                        idea.Ideauuid = BIdea.NewUUID(aDBKey);
                                    }
                                }
                                if (columnLength > 4)
                                {
                                    idea.Title = values[columnCount[4]];
                                    idea.TitleBackup = idea.Title;
                                    idea.TitleTag = MelrorixEnum.ColumnState.UnChanged;
                                }
                                if (columnLength > 5)
                                {
                                    idea.Description1 = values[columnCount[5]];
                                    idea.Description1Backup = idea.Description1;
                                    idea.Description1Tag = MelrorixEnum.ColumnState.UnChanged;
                                }
                                if (columnLength > 6)
                                {
                                    idea.Description2 = values[columnCount[6]];
                                    idea.Description2Backup = idea.Description2;
                                    idea.Description2Tag = MelrorixEnum.ColumnState.UnChanged;
                                }
                                if (columnLength > 7)
                                {
                                    idea.VisitUrl = values[columnCount[7]];
                                    idea.VisitUrlBackup = idea.VisitUrl;
                                    idea.VisitUrlTag = MelrorixEnum.ColumnState.UnChanged;
                                }
                                if (columnLength > 8)
                                {
                                    idea.ShowUrl = values[columnCount[8]];
                                    //处理展现 网址 start
                                    if (MyValidata.StrLength(idea.ShowUrl) > 36)
                                    {
                                        if (idea.ShowUrl.StartsWith("http://"))
                                        {
                                            idea.ShowUrl = idea.ShowUrl.Substring(7);
                                        }
                                        if (idea.ShowUrl.StartsWith("https://"))
                                        {
                                            idea.ShowUrl = idea.ShowUrl.Substring(8);
                                        }
                                    }
                                    //处理展现 网址 end
                                    idea.ShowUrlBackup = idea.ShowUrl;
                                    idea.ShowUrlTag = MelrorixEnum.ColumnState.UnChanged;
                                }
                                if (columnLength > 9)
                                {
                                    idea.MobileVisitUrl = values[columnCount[9]];
                                    idea.MobileVisitUrlBackup = idea.MobileVisitUrl;
                                    idea.MobileVisitUrlTag = MelrorixEnum.ColumnState.UnChanged;
                                }
                                if (columnLength > 10)
                                {
                                    // The mobile display URL follows the same rule, and the shadow
                                    // branch below applies it to both URLs as well.
                                    idea.MobileShowUrl = values[columnCount[10]];
                                    //处理移动展现 网址 start
                                    if (MyValidata.StrLength(idea.MobileShowUrl) > 36)
                                    {
                                        if (idea.MobileShowUrl.StartsWith("http://"))
                                        {
                                            idea.MobileShowUrl = idea.MobileShowUrl.Substring(7);
                                        }
                                        if (idea.MobileShowUrl.StartsWith("https://"))
                                        {
                                            idea.MobileShowUrl = idea.MobileShowUrl.Substring(8);
                                        }
                                    }
                                    //处理移动展现 网址 end
                                    idea.MobileShowUrlBackup = idea.MobileShowUrl;
                                    idea.MobileShowUrlTag = MelrorixEnum.ColumnState.UnChanged;
                                }
                                if (columnLength > 11)
                                {
                                    idea.Pause = MyConvert.ToBool(values[columnCount[11]]);
                                    idea.PauseBackup = idea.Pause;
                                    idea.PauseTag = MelrorixEnum.ColumnState.UnChanged;
                                }
                                if (columnLength > 12)
                                {
                                    idea.Status = (MelrorixEnum.StatusAll)MyConvert.ToInt(values[columnCount[12]]);
                                }
                                // The repeat tag combines the parent group uuid with the title,
                                // both description lines and both URLs, using the URLs as they are
                                // after stripping.
                                idea.RepeatTag = RENNOTIA.Bll.ModelService.IdeaValue.GetIdeaRepeatTag(
                                    idea.Groupuuid,
                                    idea.Title,
                                    idea.Description1,
                                    idea.Description2,
                                    idea.ShowUrl,
                                    idea.VisitUrl);
                                // The ID is recorded only here, so a row that threw earlier does
                                // not block a later row with the same ID.
                                ideaIdHashSet.Add(idea.IdeaID);
                                ideaList.Add(idea);
                                // idDic maps idea ID to uuid, so each shadow row can be linked to
                                // its original idea after the file has been read.
                                idDic.Add(idea.IdeaID, idea.Ideauuid);

                                if (++totalIdeaCount % batchCount == 0)
                                {
                                    #region 批量保存
                                    BIdea.Insert(aDBKey, ideaList, null);
                                    aEvenrResult.State = MyAsyncCallbackModel.StateType.Active;
                                    aEvenrResult.CurrentNumber = totalIdeaCount;
                                    this.InsertAsyncCallbackIdea(new MyAsyncResult(aEvenrResult));
                                    ideaList.Clear();
                                    AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateIdeaStart, totalIdeaCount);
                                    #endregion
                                }
                            }
                            else
                            {
                                shadowIdea.CreateTime = DateTime.Now;
                                // Shadow rows keep no backup or tag columns. They hold the pending
                                // values only.
                                shadowIdea.UpdateTime = DateTime.Now;
                                shadowIdea.Tag = MelrorixEnum.OnlineType.Default;
                                shadowIdea.LocalState = MelrorixEnum.ErrorCode.Succeed;
                                shadowIdea.IsNew = 0;
                                if (columnLength > 0)
                                {
                                    long cpcPlanKey = MyConvert.ToLong(values[columnCount[0]]);
                                    string tm = string.Empty;
                                    // Shadow rows also need an imported plan and group, or they
                                    // are dropped without being counted.
                                    if (!DicPlans.TryGetValue(cpcPlanKey, out tm))
                                    {
                                        continue;
                                    }
                                    shadowIdea.CpcPlanId = cpcPlanKey;
                                    shadowIdea.Planuuid = tm;
                                }
                                if (columnLength > 1)
                                {
                                    long cpcGroupKey = MyConvert.ToLong(values[columnCount[1]]);
                                    string tm = string.Empty;
                                    if (!DicGroups.TryGetValue(cpcGroupKey, out tm))
                                    {
                                        continue;
                                    }
                                    shadowIdea.GroupID = cpcGroupKey;
                                    shadowIdea.Groupuuid = tm;
                                }
                                if (columnLength > 2)
                                {
                                    shadowIdea.IdeaID = MyConvert.ToLong(values[columnCount[2]]);
                                    // No uuid is made for a shadow. It takes the uuid of its
                                    // normal idea in the link loop after the file is read.
                                    if (shardowIdeaIdHashSet.Contains(shadowIdea.IdeaID))
                                    {
                                        continue;
                                    }
                                }
                                if (columnLength > 4)
                                {
                                    shadowIdea.Title = values[columnCount[4]];
                                }
                                if (columnLength > 5)
                                {
                                    shadowIdea.Description1 = values[columnCount[5]];
                                }
                                if (columnLength > 6)
                                {
                                    shadowIdea.Description2 = values[columnCount[6]];
                                }
                                if (columnLength > 7)
                                {
                                    shadowIdea.VisitUrl = values[columnCount[7]];
                                }
                                if (columnLength > 8)
                                {
                                    shadowIdea.ShowUrl = values[columnCount[8]];
                                    //处理展现 网址 start
                                    if (MyValidata.StrLength(shadowIdea.ShowUrl) > 36)
                                    {
                                        if (shadowIdea.ShowUrl.StartsWith("http://"))
                                        {
                                            shadowIdea.ShowUrl = shadowIdea.ShowUrl.Substring(7);
                                        }
                                        if (shadowIdea.ShowUrl.StartsWith("https://"))
                                        {
                                            shadowIdea.ShowUrl = shadowIdea.ShowUrl.Substring(8);
                                        }
                                    }
                                    //处理展现 网址 end
                                }
                                if (columnLength > 9)
                                {
                                    shadowIdea.MobileVisitUrl = values[columnCount[9]];
                                }
                                if (columnLength > 10)
                                {
                                    shadowIdea.MobileShowUrl = values[columnCount[10]];
                                    //处理移动展现 网址 start
                                    if (MyValidata.StrLength(shadowIdea.MobileShowUrl) > 36)
                                    {
                                        if (shadowIdea.MobileShowUrl.StartsWith("http://"))
                                        {
                                            shadowIdea.MobileShowUrl = shadowIdea.MobileShowUrl.Substring(7);
                                        }
                                        if (shadowIdea.MobileShowUrl.StartsWith("https://"))
                                        {
                                            shadowIdea.MobileShowUrl = shadowIdea.MobileShowUrl.Substring(8);
                                        }
                                    }
                                    //处理移动展现 网址 end
                                }
                                if (columnLength > 11)
                                {
                                    shadowIdea.Pause = MyConvert.ToBool(values[columnCount[11]]);
                                }
                                if (columnLength > 12)
                                {
                                    shadowIdea.Status = (MelrorixEnum.StatusAll)MyConvert.ToInt(values[columnCount[12]]);
                                }

                                shardowIdeaIdHashSet.Add(shadowIdea.IdeaID);
                                shadowList.Add(shadowIdea);

                                // Shadows do not count toward the batch size. They are all
                                // inserted in one call after the loop.
                                ++totalShadowIdeaCount;
                            }
                        }
                        catch (Exception e0)
                        {
                            MyLog.Bll.Print.Error("Parse Idea Errors: ", e0);
                        }
                    }
                    #endregion
                }
                //剩余没插入的数据
                AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateIdeaStart, totalIdeaCount);
                // The remaining normal ideas are saved before shadows are linked and saved, so
                // every uuid a shadow receives belongs to an idea that is already written.
                BIdea.Insert(aDBKey, ideaList, null);
                // This notice is Active. Succeed is sent only after the shadows are saved.
                aEvenrResult.State = MyAsyncCallbackModel.StateType.Active;
                aEvenrResult.CurrentNumber = totalIdeaCount;
                this.InsertAsyncCallbackIdea(new MyAsyncResult(aEvenrResult));
                ideaList.Clear();
                // The link is made only after the whole file is read, because a shadow row may
                // come before its original idea. A shadow with no matching idea keeps its default
                // Ideauuid.
                foreach (MShadowIdea shadow in shadowList)
                {
                    if (idDic.ContainsKey(shadow.IdeaID))
                    {
                        shadow.Ideauuid = idDic[shadow.IdeaID];
                    }
                }
                // All shadow ideas of the file go in one insert, however many there are.
                BShadowIdea.Insert(aDBKey, shadowList, null);
                aEvenrResult.State = MyAsyncCallbackModel.StateType.Succeed;
                // The final count covers normal ideas only. The shadow count reaches the caller
                // through the returned array.
                aEvenrResult.CurrentNumber = totalIdeaCount;
                this.InsertAsyncCallbackIdea(new MyAsyncResult(aEvenrResult));
                shadowList.Clear();
            }
            totalIdeaAndShadowCount[0] = totalIdeaCount;
            totalIdeaAndShadowCount[1] = totalShadowIdeaCount;
            return totalIdeaAndShadowCount;
        }
        /// <summary>
        ///  保存关键词
        /// </summary>
        /// <param name="adbKey"></param>
        /// <param name="aPath"></param>
        /// <param name="aEncoding"></param>
        /// <param name="DicPlans"></param>
        /// <param name="DicGroups"></param>
        /// <param name="batchCount"></param>
        private int GetKeywords(DBKey adbKey, string aPath, Encoding aEncoding, Dictionary<long, string> DicPlans,
            Dictionary<long, string> DicGroups, int batchCount)
        {
            // Returns the number of keywords kept. Rows with an unknown plan or group, or with a
            // repeated keyword ID, are dropped and not counted.
            int totalKeywordCount = 0;

            using (StreamReader sr = new StreamReader(aPath, aEncoding))
            {
                ReadCSV aReadCSV = new ReadCSV();
                List<MKeyWord> list = new List<MKeyWord>();
                // Holds the keyword IDs already kept from this file, so a later row with the same
                // ID is dropped.
                HashSet<long> cpcIdHashSet = new HashSet<long>();
                InsertAsyncCallbackEventResult aEvenrResult = new InsertAsyncCallbackEventResult();
                bool IsFirst = true; //是否是第一行
                int[] columnCount = new int[17];
                string line = string.Empty;
                string[] values = null;
                int columnLength = 0;

                while ((line = sr.ReadLine()) != null)
                {
                    values = aReadCSV.GetReadLine(line);
                    // Unlike the other parsers, this one does not skip empty rows. An empty first
                    // row is taken as the header.
                    if (values == null)
                    {
                        continue;
                    }
                    #region 第一行
                    if (IsFirst)
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            switch (values[i])
                            {
                                case "推广计划ID":
                                    columnCount[0] = i;
                                    break;
                                case "推广组ID":
                                    columnCount[1] = i;
                                    break;
                                case "关键词ID":
                                    columnCount[2] = i;
                                    break;
                                case "关键词":
                                    columnCount[3] = i;
                                    break;
                                case "关键词出价":
                                    columnCount[4] = i;
                                    break;
                                case "访问URL":
                                    columnCount[5] = i;
                                    break;
                                case "关键词移动访问URL":
                                    columnCount[6] = i;
                                    break;
                                case "匹配方式":
                                    columnCount[7] = i;
                                    break;
                                case "暂停/取消暂停关键词":
                                    columnCount[8] = i;
                                    break;
                                case "关键词状态":
                                    columnCount[9] = i;
                                    break;
                                case "关键词质量度":
                                    columnCount[10] = i;
                                    break;
                                case "是否为修改未生效物料":
                                    columnCount[11] = i;
                                    break;
                                case "能否展现":
                                    columnCount[12] = i;
                                    break;
                                case "是否使用组出价":
                                    columnCount[13] = i;
                                    break;
                                case "关键词移动质量度":
                                    columnCount[14] = i;
                                    break;
                                case "关键词不能展示原因":
                                    columnCount[15] = i;
                                    break;
                                case "审核不通过原因":
                                    columnCount[16] = i;
                                    break;
                            }
                        }


                        IsFirst = false;
                    }
                    #endregion
                    #region 其他行
                    else
                    {
                        try
                        {
                            MKeyWord keyword = new MKeyWord();
                            // Each keyword reads DateTime.Now on its own, as ideas do.
                            keyword.CreateTime = DateTime.Now;
                            keyword.UpdateTime = DateTime.Now;
                            keyword.Tag = MelrorixEnum.OnlineType.Default;
                            keyword.TagBackup = keyword.Tag;
                            keyword.LocalState = MelrorixEnum.ErrorCode.Succeed;
                            keyword.IsNew = 0;
                            columnLength = values.Length;
                            if (columnLength > 0)
                            {
                                long planKey = MyConvert.ToLong(values[columnCount[0]]);
                                string tm = string.Empty;
                                if (!DicPlans.TryGetValue(planKey, out tm))
                                {
                                    continue;
                                }
                                keyword.CpcPlanId = planKey;
                                keyword.Planuuid = tm;
                            }
                            if (columnLength > 1)
                            {
                                long cpcGrpKey = MyConvert.ToLong(values[columnCount[1]]);
                                string tm = string.Empty;
                                if (!DicGroups.TryGetValue(cpcGrpKey, out tm))
                                {
                                    continue;
                                }
                                keyword.GroupID = cpcGrpKey;
                                keyword.Groupuuid = tm;
                            }
                            if (columnLength > 2)
                            {
                                keyword.CpcId = MyConvert.ToLong(values[columnCount[2]]);
                                if (cpcIdHashSet.Contains(keyword.CpcId))
                                {
                                    continue;
                                }
                                // The uuid is taken only after the duplicate check, so dropped
                                // repeats use no uuid.
                                keyword.KeyWorduuid = BKeyWord.NewUUID(aDBKey);
                            }
                            if (columnLength > 3)
                            {
                                // Cpc holds the keyword text and has no backup or tag.
                                keyword.Cpc = values[columnCount[3]];
                            }
                            if (columnLength > 4)
                            {
                                keyword.Price = MyConvert.ToDouble(values[columnCount[4]]);
                                keyword.PriceBackup = keyword.Price;
                                keyword.PriceTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 5)
                            {
                                keyword.VisitUrl = values[columnCount[5]];
                                keyword.VisitUrlBackup = keyword.VisitUrl;
                                keyword.VisitUrlTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 6)
                            {
                                keyword.MobileVisitUrl = values[columnCount[6]];
                                keyword.MobileVisitUrlBackup = keyword.MobileVisitUrl;
                                keyword.MobileVisitUrlTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 7)
                            {
                                // The cast keeps any integer, including numbers with no named
                                // MatchType value.
                                keyword.MatchType = (MelrorixEnum.MatchType)MyConvert.ToInt(values[columnCount[7]]);
                                keyword.MatchTypeBackup = keyword.MatchType;
                                keyword.MatchTypeTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 8)
                            {
                                keyword.Pause = MyConvert.ToBool(values[columnCount[8]]);
                                keyword.PauseBackup = keyword.Pause;
                                keyword.PauseTag = MelrorixEnum.ColumnState.UnChanged;
                            }
                            if (columnLength > 9)
                            {
                                keyword.Status = (MelrorixEnum.StatusAll)MyConvert.ToInt(values[columnCount[9]]);
                            }

                            if (columnLength > 10)
                            {
                                // Quality values are turned into the stored quality level by
                                // KeywordValue.GetKeyWordQuality.
                                keyword.CpcQuality = RENNOTIA.Bll.ModelService.KeywordValue.GetKeyWordQuality(MyTools.MyToDouble(values[columnCount[10]]));
                            }
                            // Column 11 is not read for keywords, so the checks step from 10 to
                            // 12.
                            if (columnLength > 12)
                            {
                                // IsShow keeps the raw number from the cell.
                                keyword.IsShow = MyConvert.ToLong(values[columnCount[12]]);
                            }
                            if (columnLength > 13)
                            {
                                // A group-price value of 0 gives false, and any other integer
                                // gives true.
                                keyword.IsGroupPrice = Convert.ToBoolean(MyTools.MyToInt32(values[columnCount[13]]));
                                keyword.IsGroupPriceBackup = keyword.IsGroupPrice;
                                keyword.IsGroupPriceTag = MelrorixEnum.ColumnState.UnChanged;

                            }
                            if (columnLength > 14)
                            {
                                // The mobile quality goes through the same conversion as the
                                // quality above.
                                keyword.CpcMobileQuality = RENNOTIA.Bll.ModelService.KeywordValue.GetKeyWordQuality(MyTools.MyToDouble(values[columnCount[14]]));
                            }
                            if (columnLength > 15)
                            {
                                keyword.NotShowReason = values[columnCount[15]];
                            }
                            if (columnLength > 16)
                            {
                                keyword.AuditFailedReason = values[columnCount[16]];
                            }
                            // The repeat tag combines the parent group uuid with the keyword text.
                            keyword.RepeatTag = RENNOTIA.Bll.ModelService.KeywordValue.GetKeywordRepeatTag(
                                keyword.Groupuuid,
                                keyword.Cpc);
                            list.Add(keyword);
                            // As with ideas, the ID is added only after the row is fully built.
                            cpcIdHashSet.Add(keyword.CpcId);
                            // Batching works as in the other parsers. With batchCount 10000, a
                            // save happens at each multiple of 10000 kept keywords, and the
                            // remainder is saved after the loop.
                            if (++totalKeywordCount % batchCount == 0)
                            {
                                #region 批量保存
                                BKeyWord.Insert(adbKey, list, null);
                                aEvenrResult.State = MyAsyncCallbackModel.StateType.Active;
                                aEvenrResult.CurrentNumber = totalKeywordCount;
                                this.InsertAsyncCallbackKeyword(new MyAsyncResult(aEvenrResult));
                                list.Clear();
                                AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateKeywordStart, totalKeywordCount);
                                #endregion
                            }
                        }
                        catch (Exception e0)
                        {
                            MyLog.Bll.Print.Error("Parse Keyword Errors: ", e0);
                        }
                    }
                    #endregion
                }
                //剩余没插入的数据
                AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateKeywordStart, totalKeywordCount);
                BKeyWord.Insert(adbKey, list, null);
                aEvenrResult.State = MyAsyncCallbackModel.StateType.Succeed;
                aEvenrResult.CurrentNumber = totalKeywordCount;
                this.InsertAsyncCallbackKeyword(new MyAsyncResult(aEvenrResult));
                list.Clear();
            }

            return totalKeywordCount;
        }
        /// <summary>
        /// 保存附加创意
        /// </summary>
        /// <param name="fold"></param>
        /// <param name="aPath"></param>
        /// <param name="aEncoding"></param>
        /// <param name="DicPlans"></param>
        /// <param name="DicGroups"></param>
        /// <param name="deviceType"></param>
        /// <param name="batchCount"></param>
        /// <param name="lastExtraideaCount"></param>
        private int[] GetExtraideas(string fold, string aPath, Encoding aEncoding, Dictionary<long, string> DicPlans,
            Dictionary<long, string> DicGroups, int deviceType, int batchCount, int lastExtraideaCount)
        {
            // The count starts from the earlier file's count, so the batch-size test and the
            // reported progress carry on across the PC and mobile files.
            int extraideaTotalCount = lastExtraideaCount;
            // The shadow count starts at 0 for each file, unlike the normal count, so ret[1]
            // covers only this file's shadows.
            int shadowTotalCount = 0;
            int[] ret = new int[2];
            using (StreamReader sr = new StreamReader(aPath, aEncoding))
            {
                ReadCSV aReadCSV = new ReadCSV();
                Dictionary<long, string> idDic = new Dictionary<long, string>();
                List<MExtraidea> extraIdeaList = new List<MExtraidea>();
                List<MExtraShadowIdea> shadowIdeaList = new List<MExtraShadowIdea>();
                // Both ID sets belong to this call alone, so duplicates are found only within one
                // file. An ID present in both the PC and the mobile file is kept once from each.
                HashSet<long> eitemIdHashSet = new HashSet<long>();
                HashSet<long> shadowEitemIdHashSet = new HashSet<long>();

                InsertAsyncCallbackEventResult aEvenrResult = new InsertAsyncCallbackEventResult();

                bool IsFirst = true; //是否是第一行
                // Slots 0 to 28. The mobile and PC header names map to the same slot numbers, so
                // the row code below reads both kinds of file the same way.
                int[] columnCount = new int[29];
                string line = string.Empty;
                string[] values = null;
                int columnLength = 0;

                while ((line = sr.ReadLine()) != null)
                {
                    values = aReadCSV.GetReadLine(line);
                    if (values == null || values.Length == 0)
                    {
                        continue;
                    }
                    #region 第一行
                    if (IsFirst)
                    {
                        // Only the header names differ between the two branches. The slot each
                        // name fills is the same.
                        if (deviceType == (int)MelrorixEnum.DeviceType.Mobile)
                        {
                            for (int i = 0; i < values.Length; i++)
                            {
                                switch (values[i])
                                {
                                    case "推广计划ID":
                                        columnCount[0] = i;
                                        break;
                                    case "推广组ID":
                                        columnCount[1] = i;
                                        break;
                                    case "移动附加创意ID":
                                        columnCount[2] = i;
                                        break;
                                    case "移动附加创意加密ID":
                                        columnCount[3] = i;
                                        break;
                                    case "移动附加创意子链状态":
                                        columnCount[4] = i;
                                        break;
                                    case "移动附加创意图片状态":
                                        columnCount[5] = i;
                                        break;
                                    case "移动附加创意有效性":
                                        columnCount[6] = i;
                                        break;
                                    case "取消暂停/暂停":
                                        columnCount[7] = i;
                                        break;
                                    case "子链1ID":
                                        columnCount[8] = i;
                                        break;
                                    case "子链1移动名称":
                                        columnCount[9] = i;
                                        break;
                                    case "子链1移动访问URL":
                                        columnCount[10] = i;
                                        break;
                                    case "子链2ID":
                                        columnCount[11] = i;
                                        break;
                                    case "子链2移动名称":
                                        columnCount[12] = i;
                                        break;
                                    case "子链2移动访问URL":
                                        columnCount[13] = i;
                                        break;
                                    case "子链3ID":
                                        columnCount[14] = i;
                                        break;
                                    case "子链3移动名称":
                                        columnCount[15] = i;
                                        break;
                                    case "子链3移动访问URL":
                                        columnCount[16] = i;
                                        break;
                                    case "子链4ID":
                                        columnCount[17] = i;
                                        break;
                                    case "子链4移动名称":
                                        columnCount[18] = i;
                                        break;
                                    case "子链4移动访问URL":
                                        columnCount[19] = i;
                                        break;
                                    case "子链5ID":
                                        columnCount[20] = i;
                                        break;
                                    case "子链5移动名称":
                                        columnCount[21] = i;
                                        break;
                                    case "子链5移动访问URL":
                                        columnCount[22] = i;
                                        break;
                                    case "图片ID":
                                        columnCount[23] = i;
                                        break;
                                    case "移动图片":
                                        columnCount[24] = i;
                                        break;
                                    case "图片移动访问URL":
                                        columnCount[25] = i;
                                        break;
                                    case "是否为修改未生效物料":
                                        columnCount[26] = i;
                                        break;
                                    case "子链审核不通过原因":
                                        columnCount[27] = i;
                                        break;
                                    case "图片审核不通过原因":
                                        columnCount[28] = i;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < values.Length; i++)
                            {
                                switch (values[i])
                                {
                                    case "推广计划ID":
                                        columnCount[0] = i;
                                        break;
                                    case "推广组ID":
                                        columnCount[1] = i;
                                        break;
                                    case "附加创意ID":
                                        columnCount[2] = i;
                                        break;
                                    case "附加创意加密ID":
                                        columnCount[3] = i;
                                        break;
                                    case "附加创意子链状态":
                                        columnCount[4] = i;
                                        break;
                                    case "附加创意图片状态":
                                        columnCount[5] = i;
                                        break;
                                    case "附加创意有效性":
                                        columnCount[6] = i;
                                        break;
                                    case "取消暂停/暂停":
                                        columnCount[7] = i;
                                        break;
                                    case "子链1ID":
                                        columnCount[8] = i;
                                        break;
                                    case "子链1名称":
                                        columnCount[9] = i;
                                        break;
                                    case "子链1访问URL":
                                        columnCount[10] = i;
                                        break;
                                    case "子链2ID":
                                        columnCount[11] = i;
                                        break;
                                    case "子链2名称":
                                        columnCount[12] = i;
                                        break;
                                    case "子链2访问URL":
                                        columnCount[13] = i;
                                        break;
                                    case "子链3ID":
                                        columnCount[14] = i;
                                        break;
                                    case "子链3名称":
                                        columnCount[15] = i;
                                        break;
                                    case "子链3访问URL":
                                        columnCount[16] = i;
                                        break;
                                    case "子链4ID":
                                        columnCount[17] = i;
                                        break;
                                    case "子链4名称":
                                        columnCount[18] = i;
                                        break;
                                    case "子链4访问URL":
                                        columnCount[19] = i;
                                        break;
                                    case "子链5ID":
                                        columnCount[20] = i;
                                        break;
                                    case "子链5名称":
                                        columnCount[21] = i;
                                        break;
                                    case "子链5访问URL":
                                        columnCount[22] = i;
                                        break;
                                    case "图片ID":
                                        columnCount[23] = i;
                                        break;
                                    case "图片":
                                        columnCount[24] = i;
                                        break;
                                    case "图片访问URL":
                                        columnCount[25] = i;
                                        break;
                                    case "是否为修改未生效物料":
                                        columnCount[26] = i;
                                        break;
                                    case "子链审核不通过原因":
                                        columnCount[27] = i;
                                        break;
                                    case "图片审核不通过原因":
                                        columnCount[28] = i;
                                        break;
                                }
                            }
                        }
                        IsFirst = false;
                    }
                    #endregion
                    #region 其他行
                    else
                    {
                        try
                        {
                            columnLength = values.Length;
                            //防止没有 “ 修改后是否生效 ” 该列
                            int testColumnLenth = values.Length;
                            if (deviceType == (int)MelrorixEnum.DeviceType.Mobile)
                            {
                                // Adding 3 for mobile rows lines their shorter column count up
                                // with the PC thresholds below.
                                testColumnLenth = values.Length + 3;
                            }
                            bool isShadow = false;
                            // The shadow flag is read from rows of at least 27 columns for PC, or
                            // at least 24 for mobile after the +3. Shorter rows are treated as
                            // normal extra ideas.
                            if (testColumnLenth > 26)
                            {
                                // The row is then parsed wholly as a normal item or wholly as a
                                // shadow, and never as both.
                                isShadow = MyConvert.ToBool(values[columnCount[26]]);
                            }
                            // Both objects are made for every row. Only the one picked by the flag
                            // is filled and kept.
                            MExtraidea extraidea = new MExtraidea();
                            MExtraShadowIdea shdowExtraidea = new MExtraShadowIdea();
                            if (!isShadow)
                            {
                                extraidea.CreateTime = DateTime.Now;
                                extraidea.UpdateTime = DateTime.Now;
                                extraidea.Tag = MelrorixEnum.OnlineType.Default;
                                extraidea.LocalState = MelrorixEnum.ErrorCode.Succeed;
                                extraidea.IsNew = 0;
                                // Once the row is longer than 7 columns, plan, group, ID, status
                                // and pause are all read together. A row unknown in either map, or
                                // a duplicate ID, is skipped.
                                if (testColumnLenth > 7)
                                {
                                    // The plan lookup comes first, so a row with an unknown plan
                                    // is dropped before its group or ID is read.
                                    long planKey = MyConvert.ToLong(values[columnCount[0]]);
                                    string tm = string.Empty;
                                    if (!DicPlans.TryGetValue(planKey, out tm))
                                    {
                                        continue;
                                    }
                                    extraidea.CpcPlanId = planKey;
                                    extraidea.Planuuid = tm;
                                    long cpcGrpKey = MyConvert.ToLong(values[columnCount[1]]);
                                    string tm2 = string.Empty;
                                    if (!DicGroups.TryGetValue(cpcGrpKey, out tm2))
                                    {
                                        continue;
                                    }
                                    extraidea.GroupId = cpcGrpKey;
                                    extraidea.Groupuuid = tm2;

                                    extraidea.ExtraideaId = MyConvert.ToLong(values[columnCount[2]]);
                                    // The uuid is made only after this duplicate check passes, so
                                    // repeated IDs use no uuid.
                                    if (eitemIdHashSet.Contains(extraidea.ExtraideaId))
                                    {
                                        continue;
                                    }
                                    //小创意编号
                                    extraidea.Extraideauuid = BExtraidea.NewUUID(aDBKey);

                                    //子链
                                    extraidea.SubchainStatus = (MelrorixEnum.StatusAll)MyConvert.ToInt(values[columnCount[4]]);
                                    //图片
                                    extraidea.PicStatus = (MelrorixEnum.StatusAll)MyConvert.ToInt(values[columnCount[5]]);
                                    //小创意有效性
                                    extraidea.Validity = MyConvert.ToInt(values[columnCount[6]]);
                                    //小创意暂停
                                    extraidea.Pause = MyConvert.ToBool(values[columnCount[7]]);
                                    extraidea.PauseBackup = extraidea.Pause;
                                    extraidea.PauseTag = MelrorixEnum.ColumnState.UnChanged;
                                }
                                // Each sub-link and picture copies the extra idea's uuid, so they
                                // are built after that uuid is set above.
                                List<MExtraideaSubchain> extraideaSubchains = new List<MExtraideaSubchain>();
                                List<MExtraideaPic> extraideaPics = new List<MExtraideaPic>();
                                // Each sub-link takes three columns (ID, name, URL). Its rank is
                                // its position, from 1 to 5.
                                if (testColumnLenth > 9)
                                {
                                    // For PC rows, the thresholds 9, 12, 15 and 18 mean at least
                                    // 10, 13, 16 and 19 columns. For mobile rows, after the +3, at
                                    // least 7, 10, 13 and 16 columns are enough.
                                    MExtraideaSubchain subchain1 = new MExtraideaSubchain();
                                    subchain1.Extraideauuid = extraidea.Extraideauuid;
                                    subchain1.Rank = 1;
                                    subchain1.SubchainId = MyConvert.ToLong(values[columnCount[8]]);
                                    subchain1.Name = values[columnCount[9]];
                                    subchain1.NameBackup = subchain1.Name;
                                    subchain1.NameTag = MelrorixEnum.ColumnState.UnChanged;
                                    subchain1.Url = values[columnCount[10]];
                                    subchain1.UrlBackup = subchain1.Url;
                                    subchain1.UrlTag = MelrorixEnum.ColumnState.UnChanged;

                                    extraideaSubchains.Add(subchain1);
                                }
                                if (testColumnLenth > 12)
                                {
                                    MExtraideaSubchain subchain2 = new MExtraideaSubchain();
                                    subchain2.SubchainId = MyConvert.ToLong(values[columnCount[11]]);
                                    subchain2.Extraideauuid = extraidea.Extraideauuid;
                                    subchain2.Rank = 2;
                                    subchain2.Name = values[columnCount[12]];
                                    subchain2.NameBackup = subchain2.Name;
                                    subchain2.NameTag = MelrorixEnum.ColumnState.UnChanged;
                                    subchain2.Url = values[columnCount[13]];
                                    subchain2.UrlBackup = subchain2.Url;
                                    subchain2.UrlTag = MelrorixEnum.ColumnState.UnChanged;

                                    extraideaSubchains.Add(subchain2);
                                }
                                if (testColumnLenth > 15)
                                {
                                    MExtraideaSubchain subchain3 = new MExtraideaSubchain();
                                    subchain3.SubchainId = MyConvert.ToLong(values[columnCount[14]]);
                                    subchain3.Extraideauuid = extraidea.Extraideauuid;
                                    subchain3.Rank = 3;
                                    subchain3.Name = values[columnCount[15]];
                                    subchain3.NameBackup = subchain3.Name;
                                    subchain3.NameTag = MelrorixEnum.ColumnState.UnChanged;
                                    subchain3.Url = values[columnCount[16]];
                                    subchain3.UrlBackup = subchain3.Url;
                                    subchain3.UrlTag = MelrorixEnum.ColumnState.UnChanged;

                                    extraideaSubchains.Add(subchain3);
                                }
                                if (testColumnLenth > 18)
                                {
                                    MExtraideaSubchain subchain4 = new MExtraideaSubchain();
                                    subchain4.SubchainId = MyConvert.ToLong(values[columnCount[17]]);
                                    subchain4.Extraideauuid = extraidea.Extraideauuid;
                                    subchain4.Rank = 4;
                                    subchain4.Name = values[columnCount[18]];
                                    subchain4.NameBackup = subchain4.Name;
                                    subchain4.NameTag = MelrorixEnum.ColumnState.UnChanged;
                                    subchain4.Url = values[columnCount[19]];
                                    subchain4.UrlBackup = subchain4.Url;
                                    subchain4.UrlTag = MelrorixEnum.ColumnState.UnChanged;

                                    extraideaSubchains.Add(subchain4);
                                }
                                // The fifth sub-link is read only for PC rows.
                                if (testColumnLenth > 21 && deviceType == (int)MelrorixEnum.DeviceType.Pc)
                                {
                                    MExtraideaSubchain subchain5 = new MExtraideaSubchain();
                                    subchain5.SubchainId = MyConvert.ToLong(values[columnCount[20]]);
                                    subchain5.Extraideauuid = extraidea.Extraideauuid;
                                    subchain5.Rank = 5;
                                    subchain5.Name = values[columnCount[21]];
                                    subchain5.NameBackup = subchain5.Name;
                                    subchain5.NameTag = MelrorixEnum.ColumnState.UnChanged;
                                    subchain5.Url = values[columnCount[22]];
                                    subchain5.UrlBackup = subchain5.Url;
                                    subchain5.UrlTag = MelrorixEnum.ColumnState.UnChanged;

                                    extraideaSubchains.Add(subchain5);
                                }
                                // A picture needs at least 25 PC columns or 22 mobile columns, and
                                // each row carries at most one picture.
                                if (testColumnLenth > 24)
                                {
                                    MExtraideaPic picture = new MExtraideaPic();
                                    picture.PicId = MyConvert.ToLong(values[columnCount[23]]);
                                    picture.Extraideauuid = extraidea.Extraideauuid;
                                    // The image cell holds a CDN path. Its file name becomes the
                                    // picture name stored locally.
                                    string cdnPicPath = values[columnCount[24]];

                                    // A picture is recorded only when its CDN path is not empty.
                                    // The image is copied from the download folder into the
                                    // account's local storage, and only the file name is stored.
                                    if (cdnPicPath != string.Empty)
                                    {

                                        picture.PicCdnUrl = cdnPicPath;
                                        // The copy runs only when the downloaded image exists
                                        // locally. Otherwise the picture entry is still kept with
                                        // its name and URLs.
                                        string localPath = MyPicUtils.changeCdn2Local(fold, cdnPicPath);
                                        string PicName = MyPicUtils.getNameFromCdnurl(cdnPicPath);
                                        string targetPath = BAccount.getLocalPath(aDBKey, PicName);
                                        if (File.Exists(localPath) && !File.Exists(PicName))
                                        {
                                            MyPicUtils.copyPic(localPath, targetPath);
                                        }
                                        picture.Pic = PicName;
                                        picture.PicBackup = picture.Pic;
                                        picture.PicTag = MelrorixEnum.ColumnState.UnChanged;
                                        // The picture's visit URL is read only when the image cell
                                        // is not empty.
                                        picture.PicUrl = values[columnCount[25]];
                                        picture.PicUrlBackup = picture.PicUrl;
                                        picture.PicUrlTag = MelrorixEnum.ColumnState.UnChanged;
                                        extraideaPics.Add(picture);
                                    }
                                }
                                //SubchainAuditFailedReason
                                if (testColumnLenth > 27)
                                {
                                    // The two audit reasons need at least 28 and 29 PC columns, or
                                    // 25 and 26 mobile columns.
                                    extraidea.SubchainAuditFailedReason = values[columnCount[27]];
                                }
                                //PicAuditFailedReason
                                if (testColumnLenth > 28)
                                {
                                    extraidea.PicAuditFailedReason = values[columnCount[28]];
                                }
                                // The lists are attached even when empty, so every normal extra
                                // idea reaches CompleteChainAndPic with a non-null SubchainList
                                // and PicList.
                                extraidea.SubchainList = extraideaSubchains;
                                extraidea.PicList = extraideaPics;
                                // DeviceType records, as the int value of the enum, which of the
                                // two files the row came from.
                                extraidea.DeviceType = deviceType;
                                // CompleteChainAndPic may return a different object, so the result
                                // is reassigned.
                                extraidea = RENNOTIA.Bll.ModelService.ExtraideaValue.CompleteChainAndPic(extraidea);
                                // idDic.Add throws on a repeated ID. The hash-set check above
                                // skips repeats first, so this does not happen.
                                idDic.Add(extraidea.ExtraideaId, extraidea.Extraideauuid);
                                extraIdeaList.Add(extraidea);
                                eitemIdHashSet.Add(extraidea.ExtraideaId);
                                // For example, when the PC file kept 7000 items, the mobile call
                                // starts at 7000. Its first save then comes at the 3000th mobile
                                // item, when the count reaches 10000.
                                if (++extraideaTotalCount % batchCount == 0)
                                {
                                    #region 批量保存
                                    BExtraidea.Insert(aDBKey, extraIdeaList, null);
                                    aEvenrResult.State = MyAsyncCallbackModel.StateType.Active;
                                    aEvenrResult.CurrentNumber = extraideaTotalCount;
                                    this.InsertAsyncCallbackExtraIdea(new MyAsyncResult(aEvenrResult));
                                    extraIdeaList.Clear();
                                    AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateExtraIdeaStart, extraideaTotalCount);
                                    #endregion
                                }
                            }
                            else
                            {
                                shdowExtraidea.CreateTime = DateTime.Now;
                                shdowExtraidea.UpdateTime = DateTime.Now;
                                shdowExtraidea.Tag = MelrorixEnum.OnlineType.Default;
                                shdowExtraidea.LocalState = MelrorixEnum.ErrorCode.Succeed;
                                shdowExtraidea.IsNew = 0;
                                // Shadow rows use the same column thresholds and parent checks as
                                // normal rows, but no uuid is made for them.
                                if (testColumnLenth > 7)
                                {
                                    // adgroupKey is read from slot 0 and checked against DicPlans,
                                    // and keyID is read from slot 1 and checked against DicGroups.
                                    long adgroupKey = MyConvert.ToLong(values[columnCount[0]]);
                                    string tm = string.Empty;
                                    if (!DicPlans.TryGetValue(adgroupKey, out tm))
                                    {
                                        continue;
                                    }
                                    shdowExtraidea.CpcPlanId = adgroupKey;
                                    shdowExtraidea.Planuuid = tm;

                                    long keyID = MyConvert.ToLong(values[columnCount[1]]);
                                    string tm2 = string.Empty;
                                    if (!DicGroups.TryGetValue(keyID, out tm2))
                                    {
                                        continue;
                                    }
                                    shdowExtraidea.GroupId = keyID;
                                    shdowExtraidea.Groupuuid = tm2;

                                    //物料编号
                                    shdowExtraidea.ExtraideaId = MyConvert.ToLong(values[columnCount[2]]);
                                    // A repeated shadow ID within this file is dropped. A shadow
                                    // ID that equals a normal ID is kept, and the link loop pairs
                                    // the two.
                                    if (shadowEitemIdHashSet.Contains(shdowExtraidea.ExtraideaId))
                                    {
                                        continue;
                                    }
                                    //子链
                                    shdowExtraidea.SubchainStatus = (MelrorixEnum.StatusAll)MyConvert.ToInt(values[columnCount[4]]);
                                    //图片
                                    shdowExtraidea.PicStatus = (MelrorixEnum.StatusAll)MyConvert.ToInt(values[columnCount[5]]);
                                    //小创意有效性
                                    shdowExtraidea.Validity = MyConvert.ToInt(values[columnCount[6]]);
                                    //小创意暂停
                                    shdowExtraidea.Pause = MyConvert.ToBool(values[columnCount[7]]);
                                }
                                IList<MExtraShadowIdeaSubchain> shadowIdeaSubchains = new List<MExtraShadowIdeaSubchain>();
                                IList<MExtraShadowIdeaPic> shadowIdeaPics = new List<MExtraShadowIdeaPic>();

                                if (testColumnLenth > 9)
                                {
                                    MExtraShadowIdeaSubchain subchain1 = new MExtraShadowIdeaSubchain();
                                    // Shadow sub-links point to their parent shadow object instead
                                    // of carrying a uuid, and no backup or tag fields are set on
                                    // them.
                                    subchain1.ShadowExtraidea = shdowExtraidea;
                                    subchain1.Rank = 1;

                                    subchain1.SubchainId = MyConvert.ToLong(values[columnCount[8]]);
                                    subchain1.Name = values[columnCount[9]];
                                    subchain1.Url = values[columnCount[10]];

                                    shadowIdeaSubchains.Add(subchain1);
                                }
                                if (testColumnLenth > 12)
                                {
                                    MExtraShadowIdeaSubchain subchain2 = new MExtraShadowIdeaSubchain();
                                    subchain2.SubchainId = MyConvert.ToLong(values[columnCount[11]]);
                                    subchain2.ShadowExtraidea = shdowExtraidea;
                                    subchain2.Rank = 2;

                                    subchain2.Name = values[columnCount[12]];
                                    subchain2.Url = values[columnCount[13]];

                                    shadowIdeaSubchains.Add(subchain2);
                                }
                                if (testColumnLenth > 15)
                                {
                                    MExtraShadowIdeaSubchain subchain3 = new MExtraShadowIdeaSubchain();
                                    subchain3.SubchainId = MyConvert.ToLong(values[columnCount[14]]);
                                    subchain3.ShadowExtraidea = shdowExtraidea;
                                    subchain3.Rank = 3;

                                    subchain3.Name = values[columnCount[15]];
                                    subchain3.Url = values[columnCount[16]];

                                    shadowIdeaSubchains.Add(subchain3);
                                }
                                if (testColumnLenth > 18)
                                {
                                    MExtraShadowIdeaSubchain subchain4 = new MExtraShadowIdeaSubchain();
                                    subchain4.SubchainId = MyConvert.ToLong(values[columnCount[17]]);
                                    subchain4.ShadowExtraidea = shdowExtraidea;
                                    subchain4.Rank = 4;

                                    subchain4.Name = values[columnCount[18]];
                                    subchain4.Url = values[columnCount[19]];

                                    shadowIdeaSubchains.Add(subchain4);
                                }
                                // As for normal rows, the fifth shadow sub-link is read only from
                                // the PC file.
                                if (testColumnLenth > 21 && deviceType == (int)MelrorixEnum.DeviceType.Pc)
                                {
                                    MExtraShadowIdeaSubchain subchain5 = new MExtraShadowIdeaSubchain();
                                    subchain5.SubchainId = MyConvert.ToLong(values[columnCount[20]]);
                                    subchain5.ShadowExtraidea = shdowExtraidea;
                                    subchain5.Rank = 5;

                                    subchain5.Name = values[columnCount[21]];
                                    subchain5.Url = values[columnCount[22]];
                                    shadowIdeaSubchains.Add(subchain5);
                                }
                                if (testColumnLenth > 24)
                                {
                                    MExtraShadowIdeaPic picture = new MExtraShadowIdeaPic();
                                    picture.PicId = MyConvert.ToLong(values[columnCount[23]]);
                                    picture.ShadowExtraidea = shdowExtraidea;
                                    string cdnPicPath = values[columnCount[24]];
                                    if (cdnPicPath != string.Empty)
                                    {
                                        picture.PicCdnUrl = cdnPicPath;
                                        // The local copy of the image is looked up under the
                                        // download folder passed in as fold.
                                        string localPath = MyPicUtils.changeCdn2Local(fold, cdnPicPath);
                                        string PicName = MyPicUtils.getNameFromCdnurl(cdnPicPath);
                                        // Shadow pictures take their target path from the picture
                                        // name alone, without the database key.
                                        string targetPath = BAccount.getLocalPath(PicName);
                                        if (File.Exists(localPath) && !File.Exists(PicName))
                                        {
                                            MyPicUtils.copyPic(localPath, targetPath);
                                        }
                                        // Shadow pictures store the name and URLs without backup
                                        // or tag fields.
                                        picture.Pic = PicName;
                                        picture.PicUrl = values[columnCount[25]];
                                        shadowIdeaPics.Add(picture);
                                    }
                                }
                                shdowExtraidea.SubchainList = shadowIdeaSubchains;
                                shdowExtraidea.PicList = shadowIdeaPics;
                                shdowExtraidea.DeviceType = deviceType;

                                // Every kept shadow is held in memory until the single insert
                                // after the loop.
                                shadowIdeaList.Add(shdowExtraidea);
                                shadowEitemIdHashSet.Add(shdowExtraidea.ExtraideaId);
                                ++shadowTotalCount;
                            }
                        }
                        catch (Exception e0)
                        {
                            MyLog.Bll.Print.Error("Parse Extraidea Errors: ", e0);
                        }
                    }
                    #endregion
                }
                //剩余没插入的数据
                AsyncDownCallbackMethod(null, EnumState.Updating, EnumProgressType.UpdateExtraIdeaStart, extraideaTotalCount);
                // The remaining normal extra ideas are saved before shadows are linked and saved,
                // so each uuid a shadow receives belongs to an item that is already written.
                BExtraidea.Insert(aDBKey, extraIdeaList, null);
                // This notice is Active. Succeed follows only after the shadows are saved.
                aEvenrResult.State = MyAsyncCallbackModel.StateType.Active;
                aEvenrResult.CurrentNumber = extraideaTotalCount;
                this.InsertAsyncCallbackExtraIdea(new MyAsyncResult(aEvenrResult));
                extraIdeaList.Clear();
                // Shadows are linked to their original extra idea only by IDs found in this same
                // file, so a PC shadow is never matched to a mobile original.
                foreach (MExtraShadowIdea shadow in shadowIdeaList)
                {
                    // A shadow with no normal item of the same ID in this file keeps its default
                    // Extraideauuid.
                    if (idDic.ContainsKey(shadow.ExtraideaId))
                    {
                        shadow.Extraideauuid = idDic[shadow.ExtraideaId];
                    }
                }
                // All shadows of this file go in one insert.
                BExtraShadowIdea.Insert(aDBKey, shadowIdeaList, null);
                aEvenrResult.State = MyAsyncCallbackModel.StateType.Succeed;
                aEvenrResult.CurrentNumber = extraideaTotalCount;
                this.InsertAsyncCallbackExtraIdea(new MyAsyncResult(aEvenrResult));
                shadowIdeaList.Clear();
            }
            // ret[0] includes the lastExtraideaCount passed in, while ret[1] counts only this
            // file's shadows.
            ret[0] = extraideaTotalCount;
            ret[1] = shadowTotalCount;
            return ret;
        }
        #endregion



    }
}
