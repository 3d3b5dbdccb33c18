/*
 * Uploads one account's plans, groups, keywords, ideas and extra ideas from a borderless form that
 * has a progress bar and a one-column message grid. Loading the form starts backWorker, and its
 * DoWork takes the item-by-item path in Upload. FileUpload instead sends deletions first, exports
 * adds and updates as generated files, and writes the returned ids back through ReadCSVUpdateDB.
 * In the item path, each step filters the shared lists by Tag, splits them into batches queued on
 * the thread pool, and waits on one ManualResetEvent per batch before the next step starts. Worker
 * threads report failures through OnFailed handlers, which raise the fail counters, while the
 * dispatching methods raise the upload counters; the count properties and SetShowMsgGv combine the
 * two. IsUserCancel is the shared stop flag: once it is set, the remaining steps of Upload are
 * skipped and the completion handler neither writes the finish text nor raises OnUploadFinished.
 */
using System;
using Melrorix.MyControl;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Melrorix.Language;
using Melrorix.Present;
using Melrorix.Windows.MyClass.BatchLogic;
using Melrorix.Windows.Properties;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.CpcService;
using RENNOTIA.API.Melrorix.CpcIdeaService;
using RENNOTIA.API.Melrorix.CpcGrpService;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;
using RENNOTIA.BizConstants;
using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;
namespace Melrorix.Windows
{
    /// <summary>
    /// 上传类
    /// </summary>
    public class MyUpload : Form
    {

       

        /// <summary>
        /// This form runs one upload for the given account in backWorker. batchSize is the item
        /// count per thread-pool batch.
        /// </summary>
        private static readonly int batchSize = 1000;
        /// <summary>
        /// The constructor keeps references to the caller's lists, not copies. Each step picks its
        /// items from them by Tag, while plan uploaders and the MyUploadService calls receive the
        /// full lists.
        /// </summary>
        private List<MPlan> _plans;
        private List<MGroup> _groups;
        private List<MKeyWord> _keys;
        private List<MIdea> _ideas;
        private List<MExtraidea> _exideas;
        /// <summary>
        /// One stopwatch is shared by every step for the timing log lines. Each step resets and
        /// restarts it, so a log line is only meaningful while the steps run one after another on
        /// the worker thread.
        /// </summary>
        private Stopwatch watcher = new Stopwatch();
        /// <summary>
        /// 后台工作线程
        /// </summary>
        public BackgroundWorker backWorker;
        /// <summary>
        /// _account supplies the name drawn in the grid at load, the AccountID used to build
        /// aDbkey, and the Tag that decides whether UploadAccount sends it at all.
        /// </summary>
        private MAccount _account;
        private static readonly int threadPoolSIze = 5;
        /// <summary>
        /// isFirst is passed to every CreateUploader call, and the pool workers read it when they
        /// run. It starts true. UploadAccount clears it after sending the account. Each batching
        /// step clears it when its own counter is already above zero, and AddKeyword clears it from
        /// the second batch on.
        /// </summary>
        private bool isFirst = true;
        private DBKey aDbkey;//账户密码主键
        /// <summary>
        /// The presenter's view does all drawing into dgv_message, covering the initial row, the
        /// count summary and the error rows. Every call passes the grid by ref.
        /// </summary>
        private UploadPresenter _uploadPresenter;
        /// <summary>
        /// This holds result rows with a non-empty errorCode. They are shown after the database
        /// update and used to skip the children of failed plans.
        /// </summary>
        private List<Dictionary<string, string>> dicError = new List<Dictionary<string, string>>();
        /// <summary>
        /// Holds the mode of the generated file currently being sent. Only FileUpload assigns it,
        /// and the item-by-item path never reads it.
        /// </summary>
        private AddOrUpdate addOrUpdate;
        /// <summary>
        /// Set to true by the catch blocks of FileUpload, ReadCSVUpdateDB and backWorker_DoWork,
        /// and settable by callers through the public setter. Upload checks it before each step,
        /// and every batching or plan loop checks it before sending the next unit.
        /// </summary>
        public bool IsUserCancel { get; set; }

        /// <summary>
        /// Parameterless delegate used to marshal grid and progress-bar updates onto the UI thread
        /// through Invoke.
        /// </summary>
        private delegate void DisplayHandler();

        #region 上传事件

        /// <summary>
        /// These are the modes of the file currently uploading. They decide where ReadCSVUpdateDB
        /// takes keyword and idea status from.
        /// </summary>
        private enum AddOrUpdate
        {
            //导入数据到本地数据库后，对数据操作状态
            Add, //添加
            Update//更新
        }

        /// <summary>
        /// This is raised only when the run ends without IsUserCancel being set.
        /// </summary>
        public event EventHandler OnUploadFinished;   //关闭窗口上传事件
        /// <summary>
        /// Only FileUpload and load_OnDownLoadFinished report these stages. The item-by-item path
        /// moves the bar through backWorker.ReportProgress instead.
        /// </summary>
        private enum UploadProgress
        {
            //上传完成进度
            Prepare,            //准备工作
            GenerateUploadFile, //生成上传文件
            UploadFile,         //上传文件
            DownloadFinished,   //下载完成 
            AllFinished         //全部完成
        }


        #endregion

        #region 上传统计计数

        //转化失败计数  失败总计数（包括文件上传，JSON上传）
       
        private int planFailCount;
        /// <summary>
        /// The five item fail counters are raised only by the OnFailed handlers, by e.FailCount for
        /// each event, and nothing in this form resets them.
        /// </summary>
        private int groupFailCount;
        private int keywordFailCount;
        private int ideaFailCount;
        private int exideaFailCount;
        //转化成功计数 //成功总计数 = 上传总数 - 失败总计数
        private int planUploadCount;
        /// <summary>
        /// Upload counters include failed items. Plans grow by one per plan sent, and the other
        /// kinds grow by a batch's size once that batch's event is signalled. This is why each
        /// displayed success figure subtracts the matching fail counter.
        /// </summary>
        private int groupUploadCount;
        private int keywordUploadCount;
        private int ideaUploadCount;
        private int exideaUploadCount;
        //文件上传计数
        //文件上传失败计数
        private int filePlanFailCount;
        /// <summary>
        /// File fail counters change only in ReadCSVUpdateDB. They count rows that came back with
        /// an errorCode and rows dropped because their plan row failed.
        /// </summary>
        private int fileGroupFailCount;
        private int fileKeywordFailCount;
        private int fileIdeaFailCount;
        private int fileExIdeaFailCount;
        //文件上传实际计数
        private int fileUpPlanCount;
        /// <summary>
        /// File row counters are added to in ReadCSVUpdateDB and zeroed again by SetShowMsgGv after
        /// each display.
        /// </summary>
        private int fileUpGroupCount;
        private int fileUpKeyCount;
        private int fileUpIdeaCount;
        private int fileUpExIdeaCount;
        #endregion

        #region 文件上传

        /// <summary>
        /// Deletions are sent first, one by one. Adds and updates then go as generated files, which
        /// ReadCSVUpdateDB maps back to the local database through load_OnDownLoadFinished.
        /// </summary>
        public void FileUpload()
        {
            /*添加账户 */
            UploadAccount();
            /*删除数据*/
            DeleteKeyword();
            // After keywords, ideas and extra ideas are deleted, groups and then plans follow, so
            // children are removed before their parents. Each of these steps waits for its own
            // batches before returning.
            DeleteIdea();
            DeleteExtraIdea();
            DeleteGroup();
            DeletePlan();

            // Prepare is reported only after the deletions, which move the bar through
            // ReportProgress in the meantime.
            UpdateUploadProgress(UploadProgress.Prepare);
            string strUploadAddNodePath = string.Empty;
            string strUploadUpdateNodePath = string.Empty;
            // The loader is given plans, groups, keywords and ideas but not _exideas. Extra ideas
            // are sent afterwards, item by item, by AddExtraidea and UpdateExtraIdea.
            var load = new NewBatchUpLoadFile(_plans, _groups, _keys, _ideas, _account);
            // The handler is attached before any file is uploaded, so the result of each uploaded
            // file can reach ReadCSVUpdateDB.
            load.OnDownLoadFinished += load_OnDownLoadFinished;
            try
            {
                // ExportCSV fills one path for new items and one for changed items. The blocks
                // below send only the paths that are not empty.
                load.ExportCSV(out strUploadAddNodePath, out strUploadUpdateNodePath);   //导出的CSV
              
                UpdateUploadProgress(UploadProgress.GenerateUploadFile);
                if (strUploadAddNodePath != string.Empty)
                {
                    // ReadCSVUpdateDB reads this field to choose where keyword and idea status
                    // comes from, so it must be set before each UpLoadMethod call. Mode 0 uploads
                    // the add file and mode 1 the update file.
                    addOrUpdate = AddOrUpdate.Add;
                    load.UpLoadMethod(strUploadAddNodePath, 0);
                    // The generated file is removed once its upload call returns normally. If the
                    // call throws, the catch below runs instead and the file is left in place.
                    if (File.Exists(strUploadAddNodePath))
                    {
                        File.Delete(strUploadAddNodePath);
                    }
                }
                // The update file is sent only after the add file's upload call has returned, with
                // addOrUpdate switched to Update for its results.
                if (strUploadUpdateNodePath != string.Empty)
                {
                    addOrUpdate = AddOrUpdate.Update;
                    load.UpLoadMethod(strUploadUpdateNodePath, 1);
                    if (File.Exists(strUploadUpdateNodePath))
                    {
                        File.Delete(strUploadUpdateNodePath);
                    }
                }

                Thread.Sleep(500);
                // SetShowMsgGv draws the combined item and file totals and then zeroes the file
                // row counters. It therefore runs once here, after both generated files are
                // processed.
                SetShowMsgGv();
                /*文件后上传附加创意*/
                AddExtraidea();
                // Changed extra ideas follow the added ones, as in Upload.
                UpdateExtraIdea();
                // Tags are cleared only after the extra ideas have also been sent. On failure, the
                // catch clears them and also disposes CommonState.
                CommonState.ClearTag();
            }   
            catch (Exception exception)
            {
                // Setting IsUserCancel also makes backWorker_RunWorkerCompleted skip the finish
                // text and OnUploadFinished.
                IsUserCancel = true;
                CommonState.ClearTag();
                CommonState.Dispose();
                // Unlike the catch in backWorker_DoWork, this dialog shows the exception's own
                // message text.
                var msgBox = new MyMessageDialog(AppErrors.System_Title_Warning, exception.Message,
                                                 DialogType.WARNING, MessageBoxButtons.OK);
                msgBox.ShowDialog();
                if (MyApplication.logError.IsErrorEnabled)
                {
                    MyApplication.logError.Error(exception.Message, exception);
                }
            }
        }

        /// <summary>
        /// 数据完成上传后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void load_OnDownLoadFinished(object sender, BatchUploadEventArgs e)
        {
            UpdateUploadProgress(UploadProgress.DownloadFinished);
            MyLog.APIMelrorix.Print.Info("批量上传:下载完成，开始更新本地数据");
            // The downloaded result archive is unpacked into ComData._pubPath. The CSV and the
            // archive are deleted only when the CSV exists.
            var csvFile = MyZipCode.UnMakeZipFileWithName(e.Source.ToString(), ComData._pubPath, "1", false);   //解压的文件路径
            // csvFile is the name returned by the unzip call, joined to the same folder that the
            // archive was extracted into.
            var csvFilePath = Path.Combine(ComData._pubPath, csvFile);

            // When the CSV is missing, the database step is skipped and only the error rows
            // already held in dicError are drawn below.
            var srcData=new  List<Dictionary<string, string>> ();
            if (File.Exists(csvFilePath))
            { 
                srcData = ComData.CSVFileToArray(csvFilePath);//读取csv方法
                // Join blocks until the database update ends, so the CSV is deleted only after it
                // is read, and dicError is complete before the rows below are shown.
                var thread = new Thread(o =>
                {
                    try
                    {
                        ReadCSVUpdateDB(o);
                    }
                    catch (Exception)
                    {
                        // ReadCSVUpdateDB has already logged the error and set IsUserCancel.
                    }
                });
                // The row list goes in as the thread's start argument, and ReadCSVUpdateDB casts
                // it back from object.
                thread.Start(srcData);
                thread.Join();
                // The CSV is deleted once the conversion thread has ended, whether the conversion
                // finished or threw.
                File.Delete(csvFilePath);
                if (File.Exists(e.Source.ToString()))
                {
                    File.Delete(e.Source.ToString());
                }
            }
            // Only rows whose errorCode was not empty are listed. The grid is touched through
            // Invoke when this handler runs off the UI thread.
            foreach (var kvp in dicError)
            {
                if (InvokeRequired)
                {
                    // Each foreach iteration has its own kvp in C# 5 and later, and Invoke waits
                    // for the delegate to run, so every call draws its own row.
                    Invoke(new DisplayHandler(() => _uploadPresenter.ShowUploadView().ShowErrorDetailByRow(ref dgv_message, kvp)));
                }
                else
                {
                    _uploadPresenter.ShowUploadView().ShowErrorDetailByRow(ref dgv_message, kvp);
                }
            }
       
            MyLog.APIMelrorix.Print.Info("批量上传:完成更新本地数据");
            // AllFinished puts the bar at 100 only after the database update and the error rows
            // are done.
            UpdateUploadProgress(UploadProgress.AllFinished);
            Thread.Sleep(500);
        }
        /// <summary>
        /// 获取报错信息里的推广组Id
        /// </summary>
        /// <param name="dicSource"></param>
        /// <param name="FindGroups"></param>
        /// <returns></returns>
        private long GetGroupId(Dictionary<string, string> dicSource, List<Dictionary<string, string>> FindGroups)
        {
            // A result row with an empty group id is resolved against the group rows of the same
            // result. It matches on group name plus plan name first, and on group name plus plan
            // id when that match is not exactly one. Anything other than exactly one match throws,
            // which aborts the whole conversion.
            long groupId = 0;
            // These four reads use the dictionary indexer, so a result row that lacks any of these
            // columns throws KeyNotFoundException.
            string strGroupId = dicSource[ETempateResult.cpcGrpId.ToString()];
            string GrpName = dicSource[ETempateResult.cpcGrpName.ToString()];
            string PlanName = dicSource[ETempateResult.cpcPlanName.ToString()];
            string PlanId = dicSource[ETempateResult.cpcPlanId.ToString()];
            if (strGroupId == string.Empty)
            {
                List<Dictionary<string, string>> Finds;
                Finds = FindGroups.FindAll(o => o[ETempateResult.cpcGrpName.ToString()] == GrpName && o[ETempateResult.cpcPlanName.ToString()] == PlanName);
                // Example: two groups named G under two plans both named P give two name matches.
                // The lookup is then retried with the row's plan id, which can single one out.
                if (Finds == null || Finds.Count == 0 || Finds.Count > 1)
                {
                    Finds = FindGroups.FindAll(o => o[ETempateResult.cpcGrpName.ToString()] == GrpName && o[ETempateResult.cpcPlanId.ToString()] == PlanId);
                }
                if (Finds.Count == 1)
                {
                    // TryParse leaves 0 when the matched row's group id is not numeric.
                    long.TryParse(Finds[0][ETempateResult.cpcGrpId.ToString()], out groupId);
                }
                else
                {
                    throw new Exception("返回的推广组ID找不到");
                }
            }
            else
            {
                // long.Parse throws FormatException on a non-numeric id.
                groupId = long.Parse(strGroupId);
            }
            return groupId;
        }

        /// <summary>
        /// 批量上传结果集CSV-数据库更新
        /// </summary>
        public void ReadCSVUpdateDB(object srcData)
        {
            // The as cast gives null for any argument that is not a row list. The FindAll calls
            // below would then throw into the catch.
            var dataList = srcData as List<Dictionary<string, string>>;
            try
            {
                // Successful keyword and idea rows are collected here so that each kind is saved
                // in one MyUploadService call. Plan and group rows are saved one at a time inside
                // their own loops.
                var keyList = new List<CpcType>();//保存上传成功的关键词数据
                var exIdeaList = new List<CpcIdeaType>();//保存上传成功的创意数据

                // Rows are sorted by the last character of objId into P, G, K and I. A row ending
                // in any other character is neither counted nor converted.
                var exIdeaUuid = new List<string>();
                //计划
                List<Dictionary<string, string>> findPlans = dataList.FindAll(o => o[ETempateResult.objId.ToString()].EndsWith("P"));
                //组
                List<Dictionary<string, string>> findGroups = dataList.FindAll(o => o[ETempateResult.objId.ToString()].EndsWith("G"));
                //关键词
                List<Dictionary<string, string>> findKeys = dataList.FindAll(o => o[ETempateResult.objId.ToString()].EndsWith("K"));
                //创意
                List<Dictionary<string, string>> findIdeas = dataList.FindAll(o => o[ETempateResult.objId.ToString()].EndsWith("I"));
                // Every returned row is counted, failed ones included. Failures are subtracted
                // later in PlanCount, GroupCount and the other counts.
                fileUpPlanCount += findPlans.Count;
                fileUpGroupCount += findGroups.Count;
                fileUpKeyCount += findKeys.Count;
                fileUpIdeaCount += findIdeas.Count;
                watcher.Reset();
                watcher.Start();
                foreach (var kvp in findPlans)
                {
                    // A failed row is recorded in dicError and never written to the local
                    // database.
                    if (kvp[ETempateResult.errorCode.ToString()].ToString() != string.Empty)
                    {
                        filePlanFailCount++;
                        dicError.Add(kvp);
                        continue;
                    }
                    //去掉最后一位字符
                    var endIndex = kvp[ETempateResult.objId.ToString()].ToString().Length - 1;
                    // Dropping the type suffix gives the local uuid, so "p1001P" becomes "p1001".
                    var cpcPlanUuId = kvp[ETempateResult.objId.ToString()].ToString().Remove(endIndex);
                    long cpcPlanId;
                    // An empty or non-numeric id leaves cpcPlanId at 0.
                    long.TryParse(kvp[ETempateResult.cpcPlanId.ToString()], out cpcPlanId);
                    MPlan plan = _plans.Find(o => o.Planuuid == cpcPlanUuId);
                    //更新计划本地ID

                    MyUploadService.SetUploadedPlan(aDbkey, cpcPlanId, plan, _groups, _keys, _ideas, _exideas);
                }
                watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("转化推广计划：{0}个,{1}毫秒", findPlans.Count, watcher.ElapsedMilliseconds));

                // When every plan row failed, all group, keyword and idea rows are counted as
                // failed and none is converted. This applies only when at least one plan row came
                // back.
                if (findPlans.Count > 0 && filePlanFailCount == findPlans.Count)
                {
                    fileGroupFailCount = findGroups.Count;
                    fileKeywordFailCount = findKeys.Count;
                    fileIdeaFailCount = findIdeas.Count;
                }
                else
                {

                    // Rows belonging to a failed plan, matched by plan name, are dropped and
                    // counted as failures before their own loops run.
                    if (dicError != null && dicError.Count > 0)
                    {
                        // Only the plan rows in dicError are used here. Example: if the row for
                        // plan A failed, every group, keyword and idea row whose cpcPlanName is A
                        // is removed, and the number RemoveAll returns is added to the matching
                        // fail counter.
                        foreach (var error in dicError)
                        {
                            if (error[ETempateResult.objId.ToString()].ToString().EndsWith("P"))
                            {
                                fileGroupFailCount += findGroups.RemoveAll(g => g[ETempateResult.cpcPlanName.ToString()] == error[ETempateResult.cpcPlanName.ToString()]);
                                fileKeywordFailCount += findKeys.RemoveAll(k => k[ETempateResult.cpcPlanName.ToString()] == error[ETempateResult.cpcPlanName.ToString()]);
                                fileIdeaFailCount += findIdeas.RemoveAll(i => i[ETempateResult.cpcPlanName.ToString()] == error[ETempateResult.cpcPlanName.ToString()]);
                            }
                        }
                    }
                    watcher.Reset();
                    watcher.Start();
                    foreach (var kvp in findGroups)
                    {

                        if (kvp[ETempateResult.errorCode.ToString()].ToString() != string.Empty)
                        {
                            fileGroupFailCount++;
                            dicError.Add(kvp);
                            continue;
                        }
                        //去掉最后一位字符
                        var endIndex = kvp[ETempateResult.objId.ToString()].ToString().Length - 1;
                        // Same suffix stripping as for plan rows, which gives the local group
                        // uuid.
                        var groupUuid = kvp[ETempateResult.objId.ToString()].ToString().Remove(endIndex);

                        long groupid;

                        // An empty or non-numeric group id leaves groupid at 0 here. Keyword and
                        // idea rows instead resolve an empty group id through GetGroupId.
                        long.TryParse(kvp[ETempateResult.cpcGrpId.ToString()], out groupid);

                        MGroup group = _groups.Find(o => o.Groupuuid == groupUuid);
                        // The server's group id goes to the group and to its keywords, ideas and extra
                        // ideas, so the keyword rows below find their keywords under it.
                        MyUploadService.SetUploadedGroup(aDbkey, new[] { new CpcGrpType { cpcGrpId = groupid } }, new List<MGroup> { group },
                            _keys.FindAll(o => o.Groupuuid == groupUuid), _ideas.FindAll(o => o.Groupuuid == groupUuid), _exideas.FindAll(o => o.Groupuuid == groupUuid));
                    }
                    watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("转化推广组：{0}个,{1}毫秒", findGroups.Count, watcher.ElapsedMilliseconds));
                    watcher.Reset();
                    watcher.Start();
                    foreach (var kvp in findKeys)
                    {
                        if (kvp[ETempateResult.errorCode.ToString()].ToString() != string.Empty)
                        {
                            fileKeywordFailCount++;
                            dicError.Add(kvp);
                            continue;
                        }
                        //去掉最后一位字符
                        var endIndex = kvp[ETempateResult.objId.ToString()].ToString().Length - 1;
                        var keyUuid = kvp[ETempateResult.objId.ToString()].ToString().Remove(endIndex);
                        // GetGroupId resolves an empty group id against findGroups. That list
                        // still holds group rows that carried an errorCode, because the group loop
                        // only skipped those rows and did not remove them.
                        var groupid = GetGroupId(kvp, findGroups);
                        long cpcId;
                        long.TryParse(kvp[ETempateResult.cpcId.ToString()], out cpcId);  //得到更新，或新建的ID
                        // In update mode, a keyword uuid with no local match leaves key null.
                        // Reading its Status then throws, and the whole conversion ends in the
                        // catch.
                        MKeyWord key = _keys.Find(o => o.KeyWorduuid == keyUuid);
                        // 0 新增 1修改
                        //此时状态为Add或Update
                        int mStatus;
                        // In add mode the status comes from the result row. In update mode the
                        // local keyword keeps its own status.
                        switch (addOrUpdate)
                        {
                            case AddOrUpdate.Add:
                                {
                                    // An empty or non-numeric status becomes 0.
                                    int.TryParse(kvp[ETempateResult.cpcStatus.ToString()], out mStatus);
                                    break;
                                }
                            case AddOrUpdate.Update:
                                {
                                    mStatus = (int)key.Status;
                                    break;
                                }
                            // The default branch cannot be reached with the enum's two members. It
                            // exists so the compiler sees mStatus assigned on every path.
                            default:
                                mStatus = 0;
                                break;
                        }
                        // The row's cpc text is stored as returned, together with the server id,
                        // the resolved group id and the chosen status.
                        var cpc = new CpcType();
                        cpc.cpcId = cpcId;
                        cpc.cpcGrpId = groupid;
                        cpc.cpc = kvp[ETempateResult.cpc.ToString()].ToString();
                        cpc.status = mStatus;

                        keyList.Add(cpc);

                    }
                    // All successful keywords are saved in one call after the loop.
                    MyUploadService.SetUploadKeyword(aDbkey, keyList.ToArray(), _keys);
                    watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("转化关键词{0}个，{1}毫秒", keyList.Count, watcher.ElapsedMilliseconds));
                    watcher.Reset();
                    watcher.Start();
                    foreach (Dictionary<string, string> kvp in findIdeas)
                    {
                        if (kvp[ETempateResult.errorCode.ToString()].ToString() != string.Empty)
                        {
                            fileIdeaFailCount++;
                            dicError.Add(kvp);
                            continue;
                        }
                        var endIndex = kvp[ETempateResult.objId.ToString()].ToString().Length - 1;
                        var getGroupId = GetGroupId(kvp, findGroups);
                        var ideaUuid = kvp[ETempateResult.objId.ToString()].ToString().Remove(endIndex);
                        long ideaCpcId;
                        long.TryParse(kvp[ETempateResult.cpcIdeaId.ToString()], out ideaCpcId);

                        MIdea idea = _ideas.Find(o => o.Ideauuid == ideaUuid);
                        // cpcIdea carries only the server idea id and the status. Both named cases
                        // set these same two fields and differ only in where the status comes
                        // from.
                        var cpcIdea = new CpcIdeaType();
                        int mIdeaStatus;
                        switch (addOrUpdate)
                        {
                            case AddOrUpdate.Add:
                                {
                                    int.TryParse(kvp[ETempateResult.cpcIdeaStatus.ToString()], out mIdeaStatus);
                                    cpcIdea.cpcIdeaId = ideaCpcId;
                                    cpcIdea.status = mIdeaStatus;
                                    break;
                                }
                            case AddOrUpdate.Update:
                                {
                                    mIdeaStatus = (int)idea.Status;
                                    cpcIdea.cpcIdeaId = ideaCpcId;
                                    cpcIdea.status = mIdeaStatus;
                                    break;
                                }
                            // In this branch cpcIdea keeps its default field values. The branch
                            // only gives mIdeaStatus a definite assignment.
                            default:
                                mIdeaStatus = 0;
                                break;
                        }
                        // exIdeaUuid and exIdeaList grow together, so index i in one matches index
                        // i in the other when passed to SetUploadIdea.
                        exIdeaUuid.Add(ideaUuid);
                        exIdeaList.Add(cpcIdea);
                    }
                    MyUploadService.SetUploadIdea(aDbkey, exIdeaList.ToArray(), _ideas, true, exIdeaUuid);
                    watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("转化创意：{0}个,{1}毫秒", exIdeaList.Count, watcher.ElapsedMilliseconds));
                }

            }
            catch (Exception exception)
            {
                // IsUserCancel stops the remaining steps. The exception is then raised again for
                // the caller.
                IsUserCancel = true;
                if (MyApplication.logError.IsErrorEnabled)
                {
                    MyApplication.logError.Error(exception.Message, exception);
                }
                throw exception;
            }
        }
        #endregion

        #region '上传进度更新
        private void UpdateUploadProgress(UploadProgress pro)
        {
            // Progress is (stage ordinal + 1) × 100 / 5. Prepare gives 20, GenerateUploadFile 40,
            // UploadFile 60, DownloadFinished 80 and AllFinished 100. Reordering or adding members
            // to UploadProgress changes these values.
            int proCount = Enum.GetNames(typeof(UploadProgress)).Length;
            if (InvokeRequired)
            {
                Invoke(new DisplayHandler(() =>
                {
                    progressBar_Upload.Style = ProgressBarStyle.Continuous;
                    progressBar_Upload.Value = ((int)pro + 1) * 100 / proCount;
                }));
            }
            else
            {
                progressBar_Upload.Style = ProgressBarStyle.Continuous;
                progressBar_Upload.Value = ((int)pro + 1) * 100 / proCount;
            }
        }

        /// <summary>
        /// The ElapsedEventArgs signature matches the Elapsed event of System.Timers.Timer, which
        /// is raised on a thread-pool thread, so a tick normally goes through Invoke.
        /// </summary>
        private void processTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new DisplayHandler(() =>
                {
                    progressBar_Upload.Style = ProgressBarStyle.Continuous;
                    // The bar wraps instead of exceeding 100, so 95 plus 10 becomes 5.
                    progressBar_Upload.Value = progressBar_Upload.Value + 10 > 100 ? progressBar_Upload.Value + 10 - 100 : progressBar_Upload.Value + 10;
                }));
            }
            else
            {
                progressBar_Upload.Style = ProgressBarStyle.Continuous;
                progressBar_Upload.Value = progressBar_Upload.Value + 10 > 100 ? progressBar_Upload.Value + 10 - 100 : progressBar_Upload.Value + 10;
            }
        }
        #endregion
        /// <summary>
        /// The form holds references to the caller's lists and account. Nothing is sent until the
        /// form's Load event starts backWorker.
        /// </summary>
        public MyUpload(List<MPlan> plans, List<MGroup> groups, List<MKeyWord> keys,
                        List<MIdea> ideas, List<MExtraidea> exideas, MAccount account)
        {
            // InitializeComponent runs first because it creates dgv_message and
            // progressBar_Upload, which every handler wired below uses.
            InitializeComponent();
            _account = account;
            _plans = plans;
            _groups = groups;
            _keys = keys;
            _ideas = ideas;
            _exideas = exideas;
            _uploadPresenter = new UploadPresenter();
            // This account key is passed to every MyUploadService call that writes returned ids to
            // the local database.
            aDbkey = new DBKey { Type = DBType.Melrorix, Key = _account.AccountID.ToString() };
            IsUserCancel = false;
            // ReportProgress throws InvalidOperationException unless WorkerReportsProgress is set,
            // and every step reports through it.
            backWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            // DoWork runs on a pool thread. ProgressChanged and RunWorkerCompleted are raised
            // through the synchronization context captured by RunWorkerAsync, which is the UI
            // thread when it is started from Load.
            backWorker.DoWork += backWorker_DoWork;
            backWorker.ProgressChanged += backWorker_ProgressChanged;
            backWorker.RunWorkerCompleted += backWorker_RunWorkerCompleted;
            // This caps the process-wide thread pool at five worker and five I/O threads, which
            // bounds how many batches run at once. It applies to every thread-pool user in the
            // process, not just this form.
            ThreadPool.SetMaxThreads(threadPoolSIze, threadPoolSIze);

        }




        /// <summary>
        /// Runs after DoWork returns. That includes runs where DoWork's own catch handled an
        /// exception, because that catch does not rethrow.
        /// </summary>
        private void backWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {  
            // A run that ended with IsUserCancel set shows no finish text and raises no event.
            if (!IsUserCancel)
            {
                // The finish text replaces the value of the first row's cell. It does not add a
                // row.
                dgv_message.Rows[0].Cells[0].Value = AppErrors.MyUpload_ReleaseFinish_Content;
                if (OnUploadFinished != null)
                {
                    OnUploadFinished(sender, e);
                }
            }
        }

        /// <summary>
        /// Each report redraws the item-path counters only. The file counters are drawn separately
        /// by SetShowMsgGv.
        /// </summary>
        private void backWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Success counts are the number sent minus the number reported failed by the OnFailed
            // handlers.
            _uploadPresenter.ShowUploadView().ShowListItemCount(ref dgv_message,
                                      planFailCount, groupFailCount,
                                      keywordFailCount, ideaFailCount,
                                      planUploadCount - planFailCount, groupUploadCount - groupFailCount,
                                      keywordUploadCount - keywordFailCount, ideaUploadCount - ideaFailCount
                                      , exideaFailCount, exideaUploadCount - exideaFailCount);
            if (InvokeRequired)
            {
                Invoke(new DisplayHandler(() => progressBar_Upload.Value = e.ProgressPercentage));
            }
            else
            {
                progressBar_Upload.Value = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// 是否走批量文件上传
        /// </summary>
        public bool IsRunBatchOper
        {
            // This always returns false, so backWorker_DoWork always takes the Upload path.
            get
            {
                bool isBatch = false;
                return isBatch;
            }
        }

        /// <summary>
        /// 单线程上传工作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var msg = String.Empty; //上传信息
            try
            {
                MyLog.TimeLog.Print.Debug(string.Format("----------------------------{0}:上传更新性能数据----------------------------", BAccount.CurrentAccount.AccountID));
                if (!IsRunBatchOper)
                {
                    Upload();
                }
                else
                {
                    /*批量数据更新走文件上传*/
                    FileUpload();
                }
            }
            catch (Exception exception)
            {
                // Setting the flag here also keeps RunWorkerCompleted from writing the finish text
                // or raising OnUploadFinished.
                IsUserCancel = true;
                CommonState.ClearTag();
                CommonState.Dispose();
                // Any exception from the upload is shown with this fixed message. The real
                // exception goes only to the error log.
                var msgBox = new MyMessageDialog(AppErrors.System_Title_Warning, "网络链接发生异常:请稍后再试",
                                                 DialogType.WARNING, MessageBoxButtons.OK);
                msgBox.ShowDialog();
                if (MyApplication.logError.IsErrorEnabled)
                {
                    MyApplication.logError.Error("上传错误：", exception);
                }
            }
        }





        private void MyUpload_Load(object sender, EventArgs e)
        {
            // The account row is written on the UI thread before RunWorkerAsync, so it is in the
            // grid before any worker output.
            _uploadPresenter.ShowUploadView().ShowInitItem(ref dgv_message, _account.AccountName);

            // RunWorkerAsync throws while the worker is busy, so a second Load does not start
            // another run.
            if (!backWorker.IsBusy)
            {
                backWorker.RunWorkerAsync();
            }
        }

       
        #region 计数

        public int PlanCount
        {
            get
            {
                // Example: 10 file rows with 2 failing, plus 5 batch uploads with 1 failing, gives
                // 10 + 5 − 1 − 2 = 12.
                return fileUpPlanCount + planUploadCount - planFailCount - filePlanFailCount;
            }
        }

        /// <summary>
        /// Same formula as PlanCount: file rows plus item uploads, minus both kinds of failure. The
        /// same holds for the three properties below.
        /// </summary>
        public int GroupCount
        {
            get
            {
                return fileUpGroupCount + groupUploadCount - fileGroupFailCount - groupFailCount;
            }
        }

        public int KeyWordCount
        {
            get
            {
                return fileUpKeyCount + keywordUploadCount - fileKeywordFailCount - keywordFailCount;
            }
        }

        public int IdeaCount
        {
            get
            {
                return fileUpIdeaCount + ideaUploadCount - fileIdeaFailCount - ideaFailCount;
            }
        }

        public int ExIdeaCount
        {
            get
            {
                return fileUpExIdeaCount + exideaUploadCount - fileExIdeaFailCount - exideaFailCount;
            }
        }
        #endregion

        #region 界面更新工作


        /// <summary>
        /// Each fail figure adds the item and file counters, and each success figure is the
        /// matching count property, so both paths show in one summary.
        /// </summary>
        public void SetShowMsgGv()
        {
            _uploadPresenter.ShowUploadView().ShowListItemCount(ref dgv_message,
                                                                planFailCount + filePlanFailCount,
                                                                groupFailCount + fileGroupFailCount,
                                                                keywordFailCount + fileKeywordFailCount,
                                                                ideaFailCount + fileIdeaFailCount,
                                                                this.PlanCount,
                                                                this.GroupCount,
                                                                this.KeyWordCount,
                                                                this.IdeaCount
                                                                ,
                                                                exideaFailCount + fileExIdeaFailCount,
                                                                this.ExIdeaCount);
            // The file row counts are cleared after display so a later ReadCSVUpdateDB call adds
            // to zero. Fail counts are kept.
            fileUpPlanCount = 0;
            fileUpGroupCount = 0;
            fileUpKeyCount = 0;
            fileUpIdeaCount = 0;
            fileUpExIdeaCount = 0;
        }

        #endregion

        #region 上传创意

        //逐项上传
        private void Upload()
        {
            // Each step runs only while IsUserCancel is false; any handler that sets it skips all
            // remaining steps. Parents are created or changed before their children (plans,
            // groups, keywords, ideas), and deletions run last with children before parents. Extra
            // ideas are deleted before they are added or changed.
            if (!IsUserCancel)
            {
                UploadAccount();
            }
            if (!IsUserCancel)
            {
                AddPlan();
            }
            if (!IsUserCancel)
            {
                UpdatePlan();
            }
            if (!IsUserCancel)
            {
                AddGroup();
            }
            if (!IsUserCancel)
            {
                UpdateGroup();
            }
            if (!IsUserCancel)
            {
                AddKeyword();
            }
            if (!IsUserCancel)
            {
                UpdateKeyword();
            }
            if (!IsUserCancel)
            {
                AddIdea();
            }
            if (!IsUserCancel)
            {
                UpdateIdea();
            }
            if (!IsUserCancel)
            {
                DeleteExtraIdea();
            }
            if (!IsUserCancel)
            {
                AddExtraidea();
            }
            if (!IsUserCancel)
            {
                UpdateExtraIdea();
            }
            if (!IsUserCancel)
            {
                DeleteKeyword();
            }
            if (!IsUserCancel)
            {
                DeleteIdea();
            }
            if (!IsUserCancel)
            {
                DeleteGroup();
            }
            if (!IsUserCancel)
            {
                DeletePlan();
            }
        }

        //删除推广组
        private void DeleteGroup()
        {
            List<MGroup> grList = _groups.FindAll(model => model.Tag == OnlineType.Delete);
            // Group deletes go out in batches of 100; group adds and updates use batchSize.
            UploadGroupBatches(grList, 100, doGroupDelete, "删除推广组：{0}个,{1}毫秒");
        }

        //上传推广组
        private void UpdateGroup()
        {
            List<MGroup> grList = _groups.FindAll(model => model.Tag == OnlineType.Update);
            UploadGroupBatches(grList, batchSize, doGroupUpdate, "上传更新推广组：{0}个,{1}毫秒");
        }

        //上传添加推广组
        private void AddGroup()
        {
            List<MGroup> grList = _groups.FindAll(model => model.Tag == OnlineType.Add);
            UploadGroupBatches(grList, batchSize, doGroupAdd, "上传添加推广组：{0}个,{1}毫秒");
        }

        //按批次分发推广组及其下属关键词、创意、附加创意
        private void UploadGroupBatches(List<MGroup> grList, int size, WaitCallback work, string logFormat)
        {
            // An empty list returns before the watcher is touched, so no timing line is logged for
            // it.
            if (grList.Count < 1)
            {
                return;
            }
            // The batch count is a ceiling division. 2500 items with size 1000 give 2 full batches
            // plus 1 for the remainder, so 3 batches of 1000, 1000 and 500. 2000 items give
            // exactly 2.
            var reMainCount = grList.Count % size > 0 ? 1 : 0;
            // mrEvents and count grow together, one entry per queued batch, so the wait loop can
            // pair each event with that batch's size.
            var mrEvents = new List<ManualResetEvent>();
            var count = new List<int>();
            watcher.Reset();
            watcher.Start();
            for (var i = 0; i < grList.Count / size + reMainCount; i++)
            {
                // This is checked once per batch before it is queued. On cancel the method returns
                // before the wait loop below.
                if (IsUserCancel)
                {
                    return;
                }
                // The last batch takes only what is left, so GetRange never reads past the end of
                // the list.
                var uploadList = grList.GetRange(i * size,
                                                 (grList.Count - i * size) > size ? size : (grList.Count - i * size));
                // groupUploadCount only grows in the wait loop, so every batch queued in one call
                // sees the same value here. isFirst is never set back to true.
                if (groupUploadCount > 0)
                {
                    isFirst = false;
                }
                var groupUuids = new HashSet<string>();
                uploadList.ForEach(g => groupUuids.Add(g.Groupuuid));
                // Each group batch carries the keywords, ideas and extra ideas whose Groupuuid
                // belongs to one of its groups. The HashSet keeps each lookup constant-time across
                // the full child lists.
                var param = new UploadParam
                {
                    grouplist = uploadList,
                    keywordlist = _keys.FindAll(model => groupUuids.Contains(model.Groupuuid)),
                    idealist = _ideas.FindAll(model => groupUuids.Contains(model.Groupuuid)),
                    extraidealist = _exideas.FindAll(model => groupUuids.Contains(model.Groupuuid)),
                    mrEvent = new ManualResetEvent(false)
                };
                mrEvents.Add(param.mrEvent);
                count.Add(uploadList.Count);
                ThreadPool.QueueUserWorkItem(work, param);
            }
            // Batches are awaited in the order they were queued, and a batch's count is added only
            // after its worker signals. With 3 batches, progress reports 33, 66 and 100.
            for (var i = 0; i < mrEvents.Count; i++)
            {
                mrEvents[i].WaitOne();
                groupUploadCount += count[i];
                backWorker.ReportProgress((i + 1) * 100 / mrEvents.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format(logFormat, grList.Count, watcher.ElapsedMilliseconds));
        }

        private void UploadAccount()
        {
            // Only an account tagged Change is sent. Sending it clears isFirst for everything
            // after.
            if ((OnlineType)_account.Tag == OnlineType.Update)
            {
                watcher.Reset();
                watcher.Start();

                // The uploader is created before isFirst is cleared, so when the account is sent
                // it receives the flag's starting value of true.
                IUploader accUploader = new AccountUploaderCreator(_account).CreateUploader(isFirst);
                isFirst = false;
                // The handler is attached before Update is called, so failures reported during
                // Update reach AccUploader_OnFailed, which draws them without counting them.
                accUploader.OnFailed += AccUploader_OnFailed;
                accUploader.Update();

                watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("上传更新账户信息：{0}毫秒", watcher.ElapsedMilliseconds));
            }
        }
        //删除计划
        private void DeletePlan()
        {
            List<MPlan> deList = _plans.FindAll(model => model.Tag == OnlineType.Delete);
            watcher.Reset();
            watcher.Start();
            // Plans are sent one at a time on the worker thread rather than through the thread
            // pool, and each plan reports progress as soon as its call returns.
            foreach (MPlan plan in deList)
            {
                if (IsUserCancel)
                {
                    return;
                }
                // Before the first plan of the run, planUploadCount is 0, so that plan sees
                // isFirst as UploadAccount left it. Every later plan sees false.
                if (planUploadCount > 0)
                {
                    isFirst = false;
                }
                planUploadCount++;
                // Each plan uploader receives the full group, keyword, idea and extra-idea lists.
                IUploader pUploader = new PlanUploadCreator(plan, _groups, _keys, _ideas, _exideas).CreateUploader(isFirst);
                pUploader.OnFailed += planUploader_OnFailed;
                pUploader.Delete();
                // planUploadCount accumulates across AddPlan, UpdatePlan and DeletePlan, so the
                // percentage is relative to all plans the form holds. _plans.Count is not zero
                // here because the plan being sent comes from it.
                backWorker.ReportProgress((planUploadCount) * 100 / _plans.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("删除创意：{0}个,{1}毫秒", deList.Count, watcher.ElapsedMilliseconds));
        }

        //上传计划
        private void UpdatePlan()
        {
            List<MPlan> upList = _plans.FindAll(model => model.Tag == OnlineType.Update);
            watcher.Reset();
            watcher.Start();
            foreach (MPlan plan in upList)
            {
                if (IsUserCancel)
                {
                    return;
                }
                if (planUploadCount > 0)
                {
                    isFirst = false;
                }
                planUploadCount++;
                IUploader pUploader = new PlanUploadCreator(plan, _groups, _keys, _ideas, _exideas).CreateUploader(isFirst);
                pUploader.OnFailed += planUploader_OnFailed;
                pUploader.Update();
                backWorker.ReportProgress((planUploadCount) * 100 / _plans.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("上传更新推广计划：{0}个,{1}毫秒", upList.Count, watcher.ElapsedMilliseconds));
        }
        //上传添加计划
        private void AddPlan()
        {
            List<MPlan> addList = _plans.FindAll(model => model.Tag == OnlineType.Add);
            watcher.Reset();
            watcher.Start();
            foreach (MPlan plan in addList)
            {
                if (IsUserCancel)
                {
                    return;
                }
                if (planUploadCount > 0)
                {
                    isFirst = false;
                }
                planUploadCount++;
                IUploader pUploader = new PlanUploadCreator(plan, _groups, _keys, _ideas, _exideas).CreateUploader(isFirst);
                pUploader.OnFailed += planUploader_OnFailed;
                pUploader.Add();
                // Example: with 4 plans in the form, sending the third one reports 3 × 100 / 4 =
                // 75.
                backWorker.ReportProgress((planUploadCount) * 100 / _plans.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("上传添加推广计划：{0}个,{1}毫秒", addList.Count, watcher.ElapsedMilliseconds));
        }


        //删除创意
        private void DeleteIdea()
        {
            // Same batching and waiting as UploadGroupBatches, with batchSize items per batch.
            List<MIdea> idList = _ideas.FindAll(model => model.Tag == OnlineType.Delete);
            if (idList.Count < 1)
            {
                return;
            }
            // Example: 1001 ideas give 1001 / 1000 = 1 full batch plus a remainder batch, so
            // batches of 1000 and 1.
            var reMainCount = idList.Count % batchSize > 0 ? 1 : 0;
            var mrEvents = new List<ManualResetEvent>();
            var count = new List<int>();
            watcher.Reset();
            watcher.Start();
            for (var i = 0; i < idList.Count / batchSize + reMainCount; i++)
            {
                if (IsUserCancel)
                {
                    return;
                }

                var uploadList = idList.GetRange(i * batchSize,
                                                 (idList.Count - i * batchSize) > batchSize ? batchSize : (idList.Count - i * batchSize));
                if (ideaUploadCount > 0)
                {
                    isFirst = false;
                }
                // Only idealist is set, so doIdeaDelete builds its uploader from this batch alone.
                var param = new UploadParam { idealist = uploadList, mrEvent = new ManualResetEvent(false) };
                mrEvents.Add(param.mrEvent);
                count.Add(uploadList.Count);
                ThreadPool.QueueUserWorkItem(doIdeaDelete, param);
            }
            // ideaUploadCount is shared with AddIdea and UpdateIdea, so deleted ideas add to the
            // same total that the grid shows.
            for (var i = 0; i < mrEvents.Count; i++)
            {
                mrEvents[i].WaitOne();
                ideaUploadCount += count[i];
                // Progress is per step. Each new step starts again from its own first batch's
                // share, so the bar can move backwards between steps.
                backWorker.ReportProgress((i + 1) * 100 / mrEvents.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("删除创意：{0}个,{1}毫秒", idList.Count, watcher.ElapsedMilliseconds));
        }

        //删除附加创意
        private void DeleteExtraIdea()
        {
            List<MExtraidea> exList = _exideas.FindAll(model => model.Tag == OnlineType.Delete);
            if (exList.Count < 1)
            {
                return;
            }

            var reMainCount = exList.Count % batchSize > 0 ? 1 : 0;
            var mrEvents = new List<ManualResetEvent>();
            var count = new List<int>();
            watcher.Reset();
            watcher.Start();
            for (var i = 0; i < exList.Count / batchSize + reMainCount; i++)
            {
                if (IsUserCancel)
                {
                    return;
                }
                var uploadList = exList.GetRange(i * batchSize,
                                                 (exList.Count - i * batchSize) > batchSize ? batchSize : (exList.Count - i * batchSize));
                // exideaUploadCount is shared by the delete, add and update steps for extra ideas.
                // In Upload this delete step runs first, so its first batch sees the counter at 0.
                if (exideaUploadCount > 0)
                {
                    isFirst = false;
                }
                var param = new UploadParam { extraidealist = uploadList, mrEvent = new ManualResetEvent(false) };
                mrEvents.Add(param.mrEvent);
                count.Add(uploadList.Count);
                ThreadPool.QueueUserWorkItem(doExtraIdeaDelete, param);
            }
            for (var i = 0; i < mrEvents.Count; i++)
            {
                mrEvents[i].WaitOne();
                exideaUploadCount += count[i];
                backWorker.ReportProgress((i + 1) * 100 / mrEvents.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("删除附加创意：{0}个,{1}毫秒", exList.Count, watcher.ElapsedMilliseconds));
        }

        //删除关键词
        private void DeleteKeyword()
        {
            // In FileUpload this is the first delete step. In Upload it runs only after every add
            // and update step.
            List<MKeyWord> keyList = _keys.FindAll(k => k.Tag == OnlineType.Delete);
            if (keyList.Count < 1)
            {
                return;
            }
            var reMainCount = keyList.Count % batchSize > 0 ? 1 : 0;
            var mrEvents = new List<ManualResetEvent>();
            var count = new List<int>();
            watcher.Reset();
            watcher.Start();
            for (var i = 0; i < keyList.Count / batchSize + reMainCount; i++)
            {
                if (IsUserCancel)
                {
                    return;
                }
                var uploadList = keyList.GetRange(i * batchSize,
                                                  (keyList.Count - i * batchSize) > batchSize ? batchSize : (keyList.Count - i * batchSize));
                if (keywordUploadCount > 0)
                {
                    isFirst = false;
                }
                var param = new UploadParam { keywordlist = uploadList, mrEvent = new ManualResetEvent(false) };
                mrEvents.Add(param.mrEvent);
                count.Add(uploadList.Count);
                ThreadPool.QueueUserWorkItem(doKeyWordDelete, param);
            }
            for (var i = 0; i < mrEvents.Count; i++)
            {
                mrEvents[i].WaitOne();
                keywordUploadCount += count[i];
                backWorker.ReportProgress((i + 1) * 100 / mrEvents.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("删除关键词：{0}个,{1}毫秒", keyList.Count, watcher.ElapsedMilliseconds));
        }

        //上传创意
        private void UpdateIdea()
        {
            List<MIdea> idList = _ideas.FindAll(model => model.Tag == OnlineType.Update);
            if (idList.Count < 1)
            {
                return;
            }
            var reMainCount = idList.Count % batchSize > 0 ? 1 : 0;
            var mrEvents = new List<ManualResetEvent>();
            var count = new List<int>();
            watcher.Reset();
            watcher.Start();
            for (var i = 0; i < idList.Count / batchSize + reMainCount; i++)
            {
                if (IsUserCancel)
                {
                    return;
                }

                var uploadList = idList.GetRange(i * batchSize,
                                                 (idList.Count - i * batchSize) > batchSize ? batchSize : (idList.Count - i * batchSize));
                // By this point AddIdea may have raised ideaUploadCount, in which case isFirst is
                // cleared before the first update batch.
                if (ideaUploadCount > 0)
                {
                    isFirst = false;
                }
                var param = new UploadParam { idealist = uploadList, mrEvent = new ManualResetEvent(false) };
                mrEvents.Add(param.mrEvent);
                count.Add(uploadList.Count);
                ThreadPool.QueueUserWorkItem(doIdeaUpdate, param);
            }
            for (var i = 0; i < mrEvents.Count; i++)
            {
                mrEvents[i].WaitOne();
                ideaUploadCount += count[i];
                backWorker.ReportProgress((i + 1) * 100 / mrEvents.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("上传更新创意：{0}个,{1}毫秒", idList.Count, watcher.ElapsedMilliseconds));
        }

        //上传附加创意
        private void UpdateExtraIdea()
        {
            // In both Upload and FileUpload this runs right after AddExtraidea.
            List<MExtraidea> exList = _exideas.FindAll(model => model.Tag == OnlineType.Update);
            if (exList.Count < 1)
            {
                return;
            }
            int reMainCount = exList.Count % batchSize > 0 ? 1 : 0;
            var mrEvents = new List<ManualResetEvent>();
            var count = new List<int>();
            watcher.Reset();
            watcher.Start();
            for (var i = 0; i < exList.Count / batchSize + reMainCount; i++)
            {
                if (IsUserCancel)
                {
                    return;
                }
                var uploadList = exList.GetRange(i * batchSize,
                                                 (exList.Count - i * batchSize) > batchSize ? batchSize : (exList.Count - i * batchSize));
                if (exideaUploadCount > 0)
                {
                    isFirst = false;
                }
                var param = new UploadParam { extraidealist = uploadList, mrEvent = new ManualResetEvent(false) };
                mrEvents.Add(param.mrEvent);
                count.Add(uploadList.Count);
                ThreadPool.QueueUserWorkItem(doExtraIdeaUpdate, param);
            }
            for (var i = 0; i < mrEvents.Count; i++)
            {
                mrEvents[i].WaitOne();
                exideaUploadCount += count[i];
                backWorker.ReportProgress((i + 1) * 100 / mrEvents.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("上传更新附加创意：{0}个,{1}毫秒", exList.Count, watcher.ElapsedMilliseconds));
        }

        //上传关键词
        private void UpdateKeyword()
        {
            List<MKeyWord> keyList = _keys.FindAll(k => k.Tag == OnlineType.Update);

            if (keyList.Count < 1)
            {
                return;
            }
            var reMainCount = keyList.Count % batchSize > 0 ? 1 : 0;
            var mrEvents = new List<ManualResetEvent>();
            var count = new List<int>();
            watcher.Reset();
            watcher.Start();
            for (var i = 0; i < keyList.Count / batchSize + reMainCount; i++)
            {
                if (IsUserCancel)
                {
                    return;
                }
                var uploadList = keyList.GetRange(i * batchSize,
                                                  (keyList.Count - i * batchSize) > batchSize ? batchSize : (keyList.Count - i * batchSize));
                if (keywordUploadCount > 0)
                {
                    isFirst = false;
                }
                var param = new UploadParam { keywordlist = uploadList, mrEvent = new ManualResetEvent(false) };
                mrEvents.Add(param.mrEvent);
                count.Add(uploadList.Count);
                // The update worker is doKeyWordUpload, which calls Update on the keyword
                // uploader.
                ThreadPool.QueueUserWorkItem(doKeyWordUpload, param);
            }
            for (var i = 0; i < mrEvents.Count; i++)
            {
                mrEvents[i].WaitOne();
                keywordUploadCount += count[i];
                backWorker.ReportProgress((i + 1) * 100 / mrEvents.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("上传更新关键词：{0}个,{1}毫秒", keyList.Count, watcher.ElapsedMilliseconds));

        }

        //上传添加创意
        private void AddIdea()
        {
            List<MIdea> idList = _ideas.FindAll(model => model.Tag == OnlineType.Add);
            if (idList.Count < 1)
            {
                return;
            }
            var reMainCount = idList.Count % batchSize > 0 ? 1 : 0;
            var mrEvents = new List<ManualResetEvent>();
            var count = new List<int>();
            watcher.Reset();
            watcher.Start();
            for (var i = 0; i < idList.Count / batchSize + reMainCount; i++)
            {
                if (IsUserCancel)
                {
                    return;
                }
                var uploadList = idList.GetRange(i * batchSize,
                                                 (idList.Count - i * batchSize) > batchSize ? batchSize : (idList.Count - i * batchSize));
                if (ideaUploadCount > 0)
                {
                    isFirst = false;
                }
                var param = new UploadParam { idealist = uploadList, mrEvent = new ManualResetEvent(false) };
                mrEvents.Add(param.mrEvent);
                count.Add(uploadList.Count);
                ThreadPool.QueueUserWorkItem(doIdeaAdd, param);
            }
            for (var i = 0; i < mrEvents.Count; i++)
            {
                mrEvents[i].WaitOne();
                ideaUploadCount += count[i];
                backWorker.ReportProgress((i + 1) * 100 / mrEvents.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("上传添加创意：{0}个,{1}毫秒", idList.Count, watcher.ElapsedMilliseconds));
        }

        //上传添加附加创意
        private void AddExtraidea()
        {
            List<MExtraidea> exList = _exideas.FindAll(model => model.Tag == OnlineType.Add);
            if (exList.Count < 1)
            {
                return;
            }
            var reMainCount = exList.Count % batchSize > 0 ? 1 : 0;
            var mrEvents = new List<ManualResetEvent>();
            var count = new List<int>();
            watcher.Reset();
            watcher.Start();
            for (var i = 0; i < exList.Count / batchSize + reMainCount; i++)
            {
                if (IsUserCancel)
                {
                    return;
                }
                var uploadList = exList.GetRange(i * batchSize,
                                                 (exList.Count - i * batchSize) > batchSize ? batchSize : (exList.Count - i * batchSize));
                if (exideaUploadCount > 0)
                {
                    isFirst = false;
                }
                var param = new UploadParam { extraidealist = uploadList, mrEvent = new ManualResetEvent(false) };
                mrEvents.Add(param.mrEvent);
                count.Add(uploadList.Count);
                ThreadPool.QueueUserWorkItem(doExtraIdeaAdd, param);
            }
            for (var i = 0; i < mrEvents.Count; i++)
            {
                mrEvents[i].WaitOne();
                exideaUploadCount += count[i];
                backWorker.ReportProgress((i + 1) * 100 / mrEvents.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("上传添加附加创意：{0}个,{1}毫秒", exList.Count, watcher.ElapsedMilliseconds));
        }

        //上传添加关键词
        private void AddKeyword()
        {
            // Same batching as the other methods, except that isFirst is cleared by batch index.
            List<MKeyWord> keyList = _keys.FindAll(k => k.Tag == OnlineType.Add);

            if (keyList.Count < 1)
            {
                return;
            }
            var reMainCount = keyList.Count % batchSize > 0 ? 1 : 0;
            var mrEvents = new List<ManualResetEvent>();
            var count = new List<int>();
            watcher.Reset();
            watcher.Start();
            for (var i = 0; i < keyList.Count / batchSize + reMainCount; i++)
            {
                if (IsUserCancel)
                {
                    return;
                }
                // Here isFirst is cleared from the second batch on, because keywordUploadCount
                // only grows in the wait loop after all batches are queued.
                if (i > 0)
                {
                    isFirst = false;
                }
                var uploadList = keyList.GetRange(i * batchSize,
                                                  (keyList.Count - i * batchSize) > batchSize ? batchSize : (keyList.Count - i * batchSize));
                var param = new UploadParam { keywordlist = uploadList, mrEvent = new ManualResetEvent(false) };
                mrEvents.Add(param.mrEvent);
                count.Add(uploadList.Count);
                ThreadPool.QueueUserWorkItem(doKeyWordAdd, param);

            }
            for (var i = 0; i < mrEvents.Count; i++)
            {
                mrEvents[i].WaitOne();
                keywordUploadCount += count[i];
                backWorker.ReportProgress((i + 1) * 100 / mrEvents.Count);
            }
            watcher.Stop(); MyLog.TimeLog.Print.Debug(string.Format("上传添加关键词：{0}个,{1}毫秒", keyList.Count, watcher.ElapsedMilliseconds));

        }
        #endregion

        #region 多线程调用
        /// <summary>
        /// This holds one batch for a worker. Only the list that worker reads needs to be set.
        /// mrEvent is signalled when the batch is done.
        /// </summary>
        private class UploadParam
        {
            public List<MGroup> grouplist;
            public List<MPlan> planlist;
            public List<MKeyWord> keywordlist;
            public List<MIdea> idealist;
            public List<MExtraidea> extraidealist;
            /// <summary>
            /// Each batch gets its own unsignalled event, created when the batch is built. The
            /// dispatcher's wait loop blocks on it.
            /// </summary>
            public ManualResetEvent mrEvent;
        }

        //添加推广组
        private void doGroupAdd(object obj)
        {
            // Every dispatcher in this form passes an UploadParam with this worker's list set, so
            // on those calls the body runs and mrEvent is signalled.
            var param = obj as UploadParam;
            if (param != null && param.grouplist != null)
            {
                // isFirst is read when the worker runs, not when the batch is queued.
                IUploader gUploader = new GroupUploaderCreator(param.grouplist, param.keywordlist, param.idealist,
                                                               param.extraidealist).CreateUploader(isFirst);
                gUploader.OnFailed += GroupUploader_OnFailed;
                gUploader.Add();
                // The dispatching method's WaitOne for this batch returns only after this Set.
                param.mrEvent.Set();
            }
        }

        //修改推广组
        private void doGroupUpdate(object obj)
        {
            var param = obj as UploadParam;
            if (param != null && param.grouplist != null)
            {
                IUploader gUploader = new GroupUploaderCreator(param.grouplist, param.keywordlist, param.idealist,
                                                               param.extraidealist).CreateUploader(isFirst);
                gUploader.OnFailed += GroupUploader_OnFailed;
                gUploader.Update();
                param.mrEvent.Set();
            }
        }

        //删除推广组
        private void doGroupDelete(object obj)
        {
            var param = obj as UploadParam;
            if (param != null && param.grouplist != null)
            {
                // A delete batch carries the same child lists as add and update, because
                // UploadGroupBatches builds them the same way for all three.
                IUploader gUploader = new GroupUploaderCreator(param.grouplist, param.keywordlist, param.idealist,
                                                               param.extraidealist).CreateUploader(isFirst);
                gUploader.OnFailed += GroupUploader_OnFailed;
                gUploader.Delete();
                param.mrEvent.Set();
            }
        }

        //添加关键词
        private void doKeyWordAdd(object obj)
        {
            var param = obj as UploadParam;
            if (param != null && param.keywordlist != null)
            {
                // Keyword, idea and extra-idea workers build their uploader from their one list
                // only, with no parent or child lists.
                IUploader kUploader = new KeywordUploaderCreator(param.keywordlist).CreateUploader(isFirst);
                kUploader.OnFailed += KeyUploader_OnFailed;
                kUploader.Add();
                param.mrEvent.Set();
            }
        }

        //修改关键词
        private void doKeyWordUpload(object obj)
        {
            var param = obj as UploadParam;
            if (param != null && param.keywordlist != null)
            {
                IUploader kUploader = new KeywordUploaderCreator(param.keywordlist).CreateUploader(isFirst);
                kUploader.OnFailed += KeyUploader_OnFailed;
                kUploader.Update();
                param.mrEvent.Set();
            }
        }

        //删除关键词
        private void doKeyWordDelete(object obj)
        {
            var param = obj as UploadParam;
            if (param != null && param.keywordlist != null)
            {
                IUploader kUploader = new KeywordUploaderCreator(param.keywordlist).CreateUploader(isFirst);
                kUploader.OnFailed += KeyUploader_OnFailed;
                kUploader.Delete();
                param.mrEvent.Set();
            }
        }

        //添加创意
        private void doIdeaAdd(object obj)
        {
            var param = obj as UploadParam;
            if (param != null && param.idealist != null)
            {
                IUploader idaeUploader = new IdeaUploaderCreator(param.idealist).CreateUploader(isFirst);
                idaeUploader.OnFailed += IdeaUploader_OnFailed;
                idaeUploader.Add();
                param.mrEvent.Set();
            }
        }

        //修改创意
        private void doIdeaUpdate(object obj)
        {
            var param = obj as UploadParam;
            if (param != null && param.idealist != null)
            {
                IUploader idaeUploader = new IdeaUploaderCreator(param.idealist).CreateUploader(isFirst);
                idaeUploader.OnFailed += IdeaUploader_OnFailed;
                idaeUploader.Update();
                param.mrEvent.Set();
            }
        }

        //删除创意
        private void doIdeaDelete(object obj)
        {
            var param = obj as UploadParam;
            if (param != null && param.idealist != null)
            {
                IUploader idaeUploader = new IdeaUploaderCreator(param.idealist).CreateUploader(isFirst);
                idaeUploader.OnFailed += IdeaUploader_OnFailed;
                idaeUploader.Delete();
                param.mrEvent.Set();
            }
        }

        //添加附加创意
        private void doExtraIdeaAdd(object obj)
        {
            var param = obj as UploadParam;
            if (param != null && param.extraidealist != null)
            {
                IUploader exIdeaUploader = new ExtraIdeaUploaderCreator(param.extraidealist).CreateUploader(isFirst);
                exIdeaUploader.OnFailed += ExIdeaUploader_OnFailed;
                exIdeaUploader.Add();
                param.mrEvent.Set();
            }
        }

        //修改附加创意
        private void doExtraIdeaUpdate(object obj)
        {
            var param = obj as UploadParam;
            if (param != null && param.extraidealist != null)
            {
                IUploader exIdeaUploader = new ExtraIdeaUploaderCreator(param.extraidealist).CreateUploader(isFirst);
                exIdeaUploader.OnFailed += ExIdeaUploader_OnFailed;
                exIdeaUploader.Update();
                param.mrEvent.Set();
            }
        }

        //删除附加创意
        private void doExtraIdeaDelete(object obj)
        {
            var param = obj as UploadParam;
            if (param != null && param.extraidealist != null)
            {
                IUploader exIdeaUploader = new ExtraIdeaUploaderCreator(param.extraidealist).CreateUploader(isFirst);
                exIdeaUploader.OnFailed += ExIdeaUploader_OnFailed;
                exIdeaUploader.Delete();
                param.mrEvent.Set();
            }
        }

        private void planUploader_OnFailed(object sender, UploadFailedArgs e)
        {
            // The OnFailed handlers are called from the upload worker threads. They add
            // e.FailCount to the matching fail counter, and the grid is touched only through
            // Invoke when off the UI thread.
            planFailCount += e.FailCount;
            if (InvokeRequired)
            {
                Invoke(new DisplayHandler(() => _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage)));
            }
            else
            {
                _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage);
            }
        }

        /// <summary>
        /// Attached to the group uploaders created in doGroupAdd, doGroupUpdate and doGroupDelete.
        /// </summary>
        private void GroupUploader_OnFailed(object sender, UploadFailedArgs e)
        {
            groupFailCount += e.FailCount;
            if (InvokeRequired)
            {
                Invoke(new DisplayHandler(() => _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage)));
            }
            else
            {
                _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage);
            }
        }
        /// <summary>
        /// Account failures are shown but not counted.
        /// </summary>
        private void AccUploader_OnFailed(object sender, UploadFailedArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new DisplayHandler(() => _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage)));
            }
            else
            {
                _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage);
            }
        }

        private void IdeaUploader_OnFailed(object sender, UploadFailedArgs e)
        {
            ideaFailCount += e.FailCount;
            if (InvokeRequired)
            {
                Invoke(new DisplayHandler(() => _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage)));
            }
            else
            {
                _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage);
            }
        }
        /// <summary>
        /// Attached to the uploaders created in doExtraIdeaAdd, doExtraIdeaUpdate and
        /// doExtraIdeaDelete.
        /// </summary>
        private void ExIdeaUploader_OnFailed(object sender, UploadFailedArgs e)
        {
            exideaFailCount += e.FailCount;
            if (InvokeRequired)
            {
                Invoke(new DisplayHandler(() => _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage)));
            }
            else
            {
                _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage);
            }
        }

        /// <summary>
        /// Attached to the uploaders created in doKeyWordAdd, doKeyWordUpload and doKeyWordDelete.
        /// </summary>
        private void KeyUploader_OnFailed(object sender, UploadFailedArgs e)
        {
            keywordFailCount += e.FailCount;
            if (InvokeRequired)
            {
                Invoke(new DisplayHandler(() => _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage)));
            }
            else
            {
                _uploadPresenter.ShowUploadView().ShowErrorDetail(ref dgv_message, e.ItemType, e.ItemName, e.ErrMessage);
            }
        }

        #endregion

        #region 窗体设计

        private IContainer components;
        private ProgressBar progressBar_Upload;
        /// <summary>
        /// WinForms controls may be changed only on the thread that created them. That is why every
        /// off-thread write to this grid or the progress bar goes through Invoke.
        /// </summary>
        private DataGridView dgv_message;
        private DataGridViewTextBoxColumn C_message;

        /// <summary>
        /// base.Dispose also disposes the form's child controls, including the grid and the
        /// progress bar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a borderless 430 by 270 window. The read-only, headerless message grid fills the
        /// top and its single column stretches to the full width, and the progress bar is anchored
        /// along the bottom. Load is wired to MyUpload_Load at the end, and that handler is what
        /// starts the upload when the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            var alternatingRowsStyle = new DataGridViewCellStyle();
            var defaultCellStyle = new DataGridViewCellStyle();
            var messageColumnStyle = new DataGridViewCellStyle();
            this.progressBar_Upload = new ProgressBar();
            this.dgv_message = new DataGridView();
            this.C_message = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgv_message)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar_Upload
            // 
            this.progressBar_Upload.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar_Upload.Location = new Point(10, 233);
            this.progressBar_Upload.Name = "progressBar_Upload";
            this.progressBar_Upload.Size = new Size(408, 23);
            this.progressBar_Upload.TabIndex = 1;
            // 
            // dgv_message
            // 
            this.dgv_message.AllowUserToAddRows = false;
            this.dgv_message.AllowUserToDeleteRows = false;
            this.dgv_message.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = Color.FromArgb(235, 235, 235);
            alternatingRowsStyle.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            alternatingRowsStyle.ForeColor = SystemColors.ControlText;
            alternatingRowsStyle.Padding = new Padding(10, 0, 0, 0);
            alternatingRowsStyle.SelectionBackColor = Color.FromArgb(235, 235, 235);
            alternatingRowsStyle.SelectionForeColor = SystemColors.ControlText;
            this.dgv_message.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgv_message.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgv_message.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_message.BackgroundColor = Color.White;
            this.dgv_message.ColumnHeadersVisible = false;
            this.dgv_message.Columns.AddRange(new DataGridViewColumn[] { this.C_message });
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.Padding = new Padding(10, 0, 0, 0);
            defaultCellStyle.SelectionBackColor = SystemColors.Window;
            defaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgv_message.DefaultCellStyle = defaultCellStyle;
            this.dgv_message.Location = new Point(12, 12);
            this.dgv_message.MultiSelect = false;
            this.dgv_message.Name = "dgv_message";
            this.dgv_message.ReadOnly = true;
            this.dgv_message.RowHeadersVisible = false;
            this.dgv_message.RowTemplate.Height = 23;
            this.dgv_message.Size = new Size(406, 215);
            this.dgv_message.TabIndex = 4;
            // 
            // C_message
            // 
            messageColumnStyle.BackColor = Color.White;
            messageColumnStyle.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            messageColumnStyle.ForeColor = Color.Black;
            messageColumnStyle.Padding = new Padding(10, 0, 0, 0);
            messageColumnStyle.SelectionBackColor = Color.White;
            messageColumnStyle.SelectionForeColor = Color.Black;
            messageColumnStyle.WrapMode = DataGridViewTriState.False;
            this.C_message.DefaultCellStyle = messageColumnStyle;
            this.C_message.HeaderText = "";
            this.C_message.Name = "C_message";
            this.C_message.ReadOnly = true;
            // 
            // MyUpload
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(430, 270);
            this.Controls.Add(this.dgv_message);
            this.Controls.Add(this.progressBar_Upload);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = Resources.melrorix_ico;
            this.Name = "MyUpload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MyUpload";
            this.Load += new EventHandler(this.MyUpload_Load);
            ((ISupportInitialize)(this.dgv_message)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


    }
}
