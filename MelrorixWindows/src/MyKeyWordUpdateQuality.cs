/*
 * Downloads the current account's keyword, creative, extra-creative, group and plan records from
 * the Melrorix API and writes their quality scores, review statuses and pause flags into the local
 * store, inside a dialog that shows progress. Load builds the account's DBKey and starts the
 * BackgroundWorker. DoWork then runs the stages strictly in order: each one reads the locally
 * known IDs, fetches their server copies and saves them as parallel lists through the matching B*
 * class. Stage messages return through ReportProgress with -1, while per-stage counts go through
 * MyControlDelegate. The IsMessageBox and isCancel flags are shared by the worker, the completion
 * handler, the cancel button and FormClosing, and they decide whether closing asks for
 * confirmation and whether success is announced.
 */
using System;
using Melrorix.MyControl;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.CpcService;
using RENNOTIA.API.Melrorix.CpcIdeaService;
using RENNOTIA.API.Melrorix.CpcExtraIdeaService;
using RENNOTIA.API.Melrorix.CpcGrpService;
using RENNOTIA.API.Melrorix.CpcPlanService;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Common;
using RENNOTIA.Log;
using RENNOTIA.Model;
using Melrorix.Language;
using Melrorix.Windows.MyClass;

namespace Melrorix.Windows
{
    /// <summary>
    /// 下载账户信息，用来更新质量度组件
    /// </summary>
    public partial class MyKeyWordUpdateQuality : Melrorix.MyControl.MyDialogForm
    {
        /// <summary>
        /// Names the stage whose results are being saved; DoWork assigns it just before each local
        /// update call.
        /// </summary>
        private enum UpdateStatus
        {
            Keyword,
            Idea,
            Group,
            Plan,
            ExtraIdea
        }

        /// <summary>
        /// Progress label formats: {0} is the number of records handled so far and {1} is the stage
        /// total, so 10 and 14 give a label ending in "10/14".
        /// </summary>
        private string KeywordMess = "关键词下载完毕 {0}/{1}";
        private string IdeaMess = "推广创意下载完毕 {0}/{1}";
        private string ExtraIdeaMess = "附加创意下载完毕 {0}/{1}";
        private string GroupMess = "推广组下载完毕 {0}/{1}";
        private string PlanMess = "推广计划下载完毕 {0}/{1}";

        // search key words service
        private ServiceCpc _keywordService;
        private ServiceCpcIdea _CpcIdeaService;
        private ServiceCpcExtraIdea _CpcExtraIdeaService;
        private ServiceCpcGrp _GrpService;
        private ServiceCpcPlan _PlanService;

        /// <summary>
        /// Built once in the constructor from the logged-in user's stored login data and passed to
        /// every service request.
        /// </summary>
        private MyAuthHeader _authHeader;
        /// <summary>
        /// Each service request overwrites this, so it holds only the response header of the latest
        /// call.
        /// </summary>
        private MyResHeader _resHeader;

        /// <summary>
        /// Set when the run ends in an error or when the user cancels; RunWorkerCompleted then
        /// skips the success message.
        /// </summary>
        private bool isCancel = false;
        /// <summary>
        /// True while closing the dialog should ask for confirmation. It is cleared after the last
        /// stage finishes or after the success message, so any later close goes through directly.
        /// </summary>
        private bool IsMessageBox = true;
        private MyMainForm mainform;
        /// <summary>
        /// Identifies the current account's local data set. Every B* read and write in DoWork uses
        /// it, so Load must build it before the worker starts.
        /// </summary>
        private DBKey aDbkey;
        /// <summary>
        /// Copied into progressBar_update.Maximum when a progress value of 0 is reported.
        /// </summary>
        private int Maximum;
        private UpdateStatus IsUpdateStatus;

        /// <summary>
        /// The auth header is built from the login data of BUser.CurrentUser at construction time,
        /// so the dialog should be created after a user has logged in.
        /// </summary>
        public MyKeyWordUpdateQuality()
        {
            InitializeComponent();
            this._authHeader = new MyAuthHeader(BUser.LoginUserDicsGet(BUser.CurrentUser));
            this._keywordService = new ServiceCpc();
            this._CpcIdeaService = new ServiceCpcIdea();
            this._CpcExtraIdeaService = new ServiceCpcExtraIdea();
            this._GrpService = new ServiceCpcGrp();
            this._PlanService = new ServiceCpcPlan();
        }
        /// <summary>
        /// Replaces the designer's header text with the localized string from AppLanguage.
        /// </summary>
        private void LanguageUpdate()
        {
            HeaderText = AppLanguage.MyKeyworld_UpdateQuality;
        }

        private void MyKeyWordUpdateQuality_Load(object sender, EventArgs e)
        {
            aDbkey = new DBKey();
            aDbkey.Type = DBType.Melrorix;
            aDbkey.Key = BUser.CurrentUser.AccountID.ToString();
            // Owner must be a MyMainForm, because btn_OpenOtherAccount_Click calls into it through
            // mainform.
            mainform = (MyMainForm)Owner;
            label_Account.Text = "正在下载账户信息：" + BUser.CurrentUser.Name;

            // Marks the user as downloading. RunWorkerCompleted and FormClosing both remove this
            // mark again.
            BUser.DownUserDicsAdd(BUser.CurrentUser);
            // A second RunWorkerAsync on a busy worker would throw, so a run that is still active
            // is left alone.
            if (backgroundWorker_keyword.IsBusy)
            {
                return;
            }
            backgroundWorker_keyword.RunWorkerAsync();
            
        }

        /// <summary>
        /// Runs on the worker thread. It handles keywords, then creatives with their shadow
        /// versions, extra creatives with theirs, then groups and plans, and it times and logs each
        /// stage. On success it clears IsMessageBox and closes the dialog.
        /// </summary>
        private void backgroundWorker_keyword_DoWork(object sender, DoWorkEventArgs e)
        {
            MyLog.TimeLog.Print.Debug(string.Format("----------------------------{0}:更新质量度----------------------------", BAccount.CurrentAccount.AccountID));
            Stopwatch wath = new Stopwatch();
            try
            {
                int TotalKeywordCity = BKeyWord.GetTotalKeywordCount(aDbkey);
                int TotalIdeaCity = BIdea.GetTotalIdeaCount(aDbkey);
                int TotalExtraIdeaCity = BExtraidea.GetTotalExtraideaCount(aDbkey);

                wath.Reset();
                wath.Start();
                List<MKeyWord> myKeyWordaDbkeys = new List<MKeyWord>();
                // Only IDs already known to the local store are sent to the server, so this pass
                // updates existing records and adds none.
                List<long> KeyWordIds = BKeyWord.GetKeywordIDsServer(aDbkey);
                backgroundWorker_keyword.ReportProgress(-1, "关键词下载中");
                var CpcTypes = GetUpdatedCpcs(KeyWordIds);

                // This is the only cancellation check. A cancel requested after this point lets
                // the remaining stages run to the end.
                if (backgroundWorker_keyword.CancellationPending)
                {
                    e.Cancel = true; return;
                }

                if (CpcTypes != null)
                {
                    //修改本地数据
                    List<long> CpcId = new List<long>();
                    List<long> QualityRaw = new List<long>();
                    List<long> QualityMobile = new List<long>();//移动
                    List<int> StatusList = new List<int>();//状态
                    List<int> PauseList = new List<int>();//暂停
                    List<string> UnauditSuggestRaw = new List<string>();//未获取修改建议--审核失败原因
                    List<string> UnauditReasonRaw = new List<string>();//未获取修改原因--不宜推广原因

                    // Each pass appends one entry to every list, so index i in all eight lists
                    // describes the same keyword. updateQualityAndStatus depends on the lists
                    // keeping the same length and order.
                    for (int i = 0; i < CpcTypes.Length; i++)
                    {
                        //关键词ID
                        CpcId.Add(CpcTypes[i].cpcId);

                        // 关键字质量度
                        QualityRaw.Add(RENNOTIA.Bll.ModelService.KeywordValue.GetKeyWordQuality(CpcTypes[i].cpcQuality));
                        // Mobile quality is read as an optional field by name and mapped through
                        // the same GetKeyWordQuality conversion as the regular quality.
                        long itemMobileQuality = RENNOTIA.Bll.ModelService.KeywordValue.GetKeyWordQuality(ServiceCpc.GetDoubleOpt(CpcTypes[i], "CpcMobileQuality"));
                        QualityMobile.Add(itemMobileQuality);

                        //审核失败原因
                        String reason = ServiceCpc.GetStringOpt(CpcTypes[i], "offlineReason");
                        UnauditSuggestRaw.Add(reason);
                        //不宜推广原因
                        String badWord = ServiceCpc.GetStringOpt(CpcTypes[i], "refuseReason");
                        UnauditReasonRaw.Add(badWord);

                        //状态
                        StatusList.Add(CpcTypes[i].status);//状态 1-审核通过 2-审核不通过 3-待审核 4-不宜推广 5-待上线
                        // Pause is stored as 1 or 0.
                        PauseList.Add(CpcTypes[i].pause == true ? 1 : 0);//暂停
                    }

                    backgroundWorker_keyword.ReportProgress(-1, "关键词保存中");
                    IsUpdateStatus = UpdateStatus.Keyword;
                    BKeyWord.updateQualityAndStatus(aDbkey, CpcId, QualityRaw, QualityMobile, StatusList, PauseList, UnauditSuggestRaw, UnauditReasonRaw);
                    // Both arguments are the number of keywords saved, so the label reads, for
                    // example, 250/250.
                    ProgressChangedKeyword(CpcTypes.Length, CpcTypes.Length);
                    wath.Stop();
                    MyLog.TimeLog.Print.Debug(string.Format("关键词 {0}个,{1}毫秒", CpcTypes == null ? 0 : CpcTypes.Length, wath.ElapsedMilliseconds));
                }
                wath.Reset();
                wath.Start();
                //更新创意
                backgroundWorker_keyword.ReportProgress(-1, "推广创意下载中");
                // Normal and shadow creatives are requested with the same ID list. GetUpdatedIdeas
                // passes flag 0 and GetUpdatedShadowIdeas passes flag 1 to select the effective
                // and the not-yet-effective versions.
                List<long> IdeaKeyWordIdIdeaIds = BIdea.GetIdeaIDsServer(aDbkey);
                var IdeaKeyWordIdeaIds = new List<MIdea>();
                CpcIdeaType[] IdeaCpcTypes = GetUpdatedIdeas(IdeaKeyWordIdIdeaIds);
                CpcIdeaType[] IdeaShadowCpcTypes = GetUpdatedShadowIdeas(IdeaKeyWordIdIdeaIds);
                if (IdeaCpcTypes != null)
                {
                    //修改本地数据
                    List<long> IdeaId = new List<long>();
                    List<int> IdeaStatusList = new List<int>();//状态
                    List<int> IdeaPauseList = new List<int>();//暂停
                    List<string> IdeaUnauditReasonRaw = new List<string>();//未获取修改原因--不宜推广原因

                    for (int i = 0; i < IdeaCpcTypes.Length; i++)
                    {
                        IdeaId.Add(IdeaCpcTypes[i].cpcIdeaId);
                        IdeaStatusList.Add(IdeaCpcTypes[i].status);//状态
                        IdeaPauseList.Add(IdeaCpcTypes[i].pause == true ? 1 : 0);//暂停标志
                        IdeaUnauditReasonRaw.Add(ServiceCpcIdea.GetStringOpt(IdeaCpcTypes[i], "refuseReason").ToString());//不宜推广原因
                    }
                    backgroundWorker_keyword.ReportProgress(-1, "推广创意保存中");
                    IsUpdateStatus = UpdateStatus.Idea;
                    BIdea.updateStatus(aDbkey, IdeaId, IdeaStatusList, IdeaPauseList, IdeaUnauditReasonRaw);//更新推广创意状态

                    // Example: with 10 creatives and 4 shadow creatives, this shows 10/14 and the
                    // shadow block below then shows 14/14. With no shadow result, the total stays
                    // 10.
                    var ideaTotalCount = IdeaCpcTypes.Length;
                    if (IdeaShadowCpcTypes != null)
                    {
                        ideaTotalCount = IdeaCpcTypes.Length + IdeaShadowCpcTypes.Length;
                    }
                    ProgressChangedIdea(IdeaCpcTypes.Length, ideaTotalCount);//更新界面
                }
                //更新影子创意
                if (IdeaShadowCpcTypes != null)
                {
                    // The local shadow IDs are read here so that entries the server no longer
                    // returns can be found after the update.
                    var shadowIdeaIds = BShadowIdea.GetShadowIdeaIDs(aDbkey);
                    var shadowIdeaId = new List<long>();
                    List<string> list = new List<string>();
                    var shadowIdeaStatus = new List<int>();
                    var shadowIdeaPause = new List<int>();
                    for (int i = 0; i < IdeaShadowCpcTypes.Length; i++)
                    {
                        shadowIdeaId.Add(IdeaShadowCpcTypes[i].cpcIdeaId);
                        shadowIdeaStatus.Add(IdeaShadowCpcTypes[i].status);
                        shadowIdeaPause.Add(IdeaShadowCpcTypes[i].pause == true ? 1 : 0);
                    }
                    BShadowIdea.updateStatus(aDbkey, shadowIdeaId, shadowIdeaStatus, shadowIdeaPause);

                    // Any local shadow creative missing from the server result is deleted. For
                    // example, local {5,6,7} and server {5,7} delete "6". Contains scans the list,
                    // so the cost grows with local count times server count.
                    foreach (var ssid in shadowIdeaIds)
                    {
                        if (!shadowIdeaId.Contains(ssid))
                        {
                            list.Add(ssid.ToString());
                        }
                    }
                    BShadowIdea.DeleteById(aDbkey, list.ToArray(), null);
                    var ideasTotal = IdeaShadowCpcTypes.Length;
                    if (IdeaCpcTypes != null)
                    {
                        ideasTotal = IdeaCpcTypes.Length + IdeaShadowCpcTypes.Length;
                    }
                    ProgressChangedIdea(ideasTotal, ideasTotal);
                }
                wath.Stop();
                MyLog.TimeLog.Print.Debug(string.Format("创意 原{0}个,影{1}个,{2}毫秒", IdeaCpcTypes == null ? 0 : IdeaCpcTypes.Length, IdeaShadowCpcTypes == null ? 0 : IdeaShadowCpcTypes.Length, wath.ElapsedMilliseconds));
                wath.Reset();
                wath.Start();
                //更新附加创意
                backgroundWorker_keyword.ReportProgress(-1, "附加创意下载中");
                List<long> ExtraidealIds = BExtraidea.GetExtraideaIdsServer(aDbkey);
                var ExtraIdeaKeyWordIdeaIds = new List<MExtraidea>();
                var extraideaCpcTypes = GetUpdatedExtraIdeas(ExtraidealIds);
                var extraideaShadowCpcTypes = GetUpdatedExtraShadowIdeas(ExtraidealIds);
                if (extraideaCpcTypes != null)
                {
                    //修改本地数据
                    var extraideaId = new List<long>();
                    var extraideaPicStatus = new List<int>();
                    var extraideaSubLinkstatus = new List<int>();
                    var extraideaPause = new List<int>();
                    var extraideatatus = new List<int>();
                    var extraideaSubLinkRefuseReason = new List<string>();
                    var extraideaRefuseReason = new List<string>();

                    for (int i = 0; i < extraideaCpcTypes.Length; i++)
                    {
                        extraideaId.Add(extraideaCpcTypes[i].cpcExtraIdeaId);
                        // A missing picture or sub-chain check status is stored as 0.
                        extraideaPicStatus.Add(extraideaCpcTypes[i].picCheckStatus == null ? 0 : extraideaCpcTypes[i].picCheckStatus);//图片状态
                        extraideaSubLinkstatus.Add(extraideaCpcTypes[i].subChainCheckStatus == null ? 0 : extraideaCpcTypes[i].subChainCheckStatus);//子链状态
                        extraideaPause.Add(extraideaCpcTypes[i].pause == true ? 1 : 0);//暂停标志
                        // Status is read as an optional field by name rather than as a typed
                        // property.
                        int extraideaStatus = ServiceCpcExtraIdea.GetIntOpt(extraideaCpcTypes[i], "status");
                        extraideatatus.Add(extraideaStatus);//附加创意状态  2：不通过(图片和子链都不通过) 3：上线

                        string extraideaSubChainRefuseReason = ServiceCpcExtraIdea.GetStringOpt(extraideaCpcTypes[i], "subChainRefuseReason");
                        extraideaSubLinkRefuseReason.Add(extraideaSubChainRefuseReason);//不宜推广原因
                        string extraideaRefuseReasoni = ServiceCpcExtraIdea.GetStringOpt(extraideaCpcTypes[i], "picRefuseReason");
                        extraideaRefuseReason.Add(extraideaRefuseReasoni);//不宜推广原因
                    }
                    backgroundWorker_keyword.ReportProgress(-1, "附加创意保存中");
                    IsUpdateStatus = UpdateStatus.ExtraIdea;
                    // Sub-link status comes before picture status, and the two refuse-reason lists
                    // follow in the same sub-link-then-picture order.
                    BExtraidea.updateStatus(aDbkey, extraideaId, extraideaSubLinkstatus, extraideaPicStatus, extraideaPause, extraideatatus, extraideaSubLinkRefuseReason, extraideaRefuseReason);//更新附加创意状态
                    var extraideaTotal = extraideaCpcTypes.Length;
                    if (extraideaShadowCpcTypes != null)
                    {
                        extraideaTotal = extraideaCpcTypes.Length + extraideaShadowCpcTypes.Length;
                    }
                    ProgressChangedExtraIdea(extraideaCpcTypes.Length, extraideaTotal);//更新界面
                }
                //更新影子创意
                if (extraideaShadowCpcTypes != null)
                {
                    var shadowExtraideaIds = BExtraShadowIdea.GetShadowIdeaIDs(aDbkey);
                    var shadowExtraideaId = new List<long>();
                    List<string> list = new List<string>();
                    var shadowExtraideaStatus = new List<int>();
                    var shadowExtraideaSubLinkStatus = new List<int>();
                    var shadowExtraideaPause = new List<int>();
                    for (int i = 0; i < extraideaShadowCpcTypes.Length; i++)
                    {
                        shadowExtraideaId.Add(extraideaShadowCpcTypes[i].cpcExtraIdeaId);
                        // Shadow extra creatives store the modified-check statuses: the picture
                        // status goes in shadowExtraideaStatus and the sub-chain status in its own
                        // list. updateStatus receives them in the same sub-link-first order as the
                        // main update.
                        shadowExtraideaStatus.Add(extraideaShadowCpcTypes[i].picModiCheckStatus == null ? 0 : extraideaShadowCpcTypes[i].picModiCheckStatus);
                        shadowExtraideaSubLinkStatus.Add(extraideaShadowCpcTypes[i].subChainModiCheckStatus == null ? 0 : extraideaShadowCpcTypes[i].subChainModiCheckStatus);
                        shadowExtraideaPause.Add(extraideaShadowCpcTypes[i].pause == true ? 1 : 0);
                    }
                    BExtraShadowIdea.updateStatus(aDbkey, shadowExtraideaId, shadowExtraideaSubLinkStatus, shadowExtraideaStatus, shadowExtraideaPause);

                    foreach (var ssid in shadowExtraideaIds)
                    {
                        if (!shadowExtraideaId.Contains(ssid))
                        {
                            list.Add(ssid.ToString());
                        }
                    }
                    // Removes local shadow extra creatives the server no longer returned, by the
                    // same rule as for shadow creatives.
                    BExtraShadowIdea.DeleteById(aDbkey, list.ToArray(), null);
                    var extraideasTotal = extraideaShadowCpcTypes.Length;
                    if (extraideaCpcTypes != null)
                    {
                        extraideasTotal = extraideaCpcTypes.Length + extraideaShadowCpcTypes.Length;
                    }
                    ProgressChangedExtraIdea(extraideasTotal, extraideasTotal);
                }

                wath.Stop();
                MyLog.TimeLog.Print.Debug(string.Format("附加创意 原{0}个,影{1}个,{2}毫秒",
                    extraideaCpcTypes == null ? 0 : extraideaCpcTypes.Length,
                    extraideaShadowCpcTypes == null ? 0 : extraideaShadowCpcTypes.Length,
                    wath.ElapsedMilliseconds));
                wath.Reset();
                wath.Start();
                //更新推广组
                backgroundWorker_keyword.ReportProgress(-1, "推广组下载中");
                // Groups have no shadow version. A single request by ID returns them, filling
                // Grouptypes through the ref parameter.
                List<long> IdeaGroupIds = BGroup.GetGroupIDsServer(aDbkey);
                var IdeaGroupIdeaIds = new List<MGroup>();
                IdeaGroupIdeaIds.Clear();

                // Starts as an empty array that the service call replaces. The null check below
                // covers a response that leaves no array.
                CpcGrpType[] Grouptypes = new CpcGrpType[]
                    {
                    };
                MyLog.APIMelrorix.Print.Info("根据ID获取推广组：开始获取");
                _resHeader = _GrpService.GetCpcGrpByCpcGrpId(_authHeader, IdeaGroupIds.ToArray(), ref Grouptypes);
                MyLog.APIMelrorix.Print.Info("根据ID获取推广组：完成获取");
                if (Grouptypes != null)
                {
                    //修改本地数据
                    List<long> GroupId = new List<long>();
                    List<int> GroupStatusList = new List<int>();//状态
                    List<int> GroupPauseList = new List<int>();//暂停

                    for (int i = 0; i < Grouptypes.Length; i++)
                    {
                        GroupId.Add(Grouptypes[i].cpcGrpId);
                        GroupStatusList.Add(Grouptypes[i].status);//状态
                        GroupPauseList.Add(Grouptypes[i].pause == true ? 1 : 0);//暂停
                    }

                    backgroundWorker_keyword.ReportProgress(-1, "推广组保存中");
                    IsUpdateStatus = UpdateStatus.Group;
                    BGroup.updateStatus(aDbkey, GroupId, GroupStatusList, GroupPauseList);
                    ProgressChangedGroup(Grouptypes.Length, Grouptypes.Length);
                }
                wath.Stop();
                MyLog.TimeLog.Print.Debug(string.Format("推广组 原{0}个,{1}毫秒", Grouptypes == null ? 0 : Grouptypes.Length, wath.ElapsedMilliseconds));
                wath.Reset();
                wath.Start();
                //更新推广计划
                backgroundWorker_keyword.ReportProgress(-1, "推广计划下载中");
                // Plans follow the same single-request pattern as groups.
                List<long> IdeaPlanIds = BPlan.GetPlanIDsServer(aDbkey);
                var IdeaPlanIdeaIds = new List<MPlan>();
                IdeaPlanIdeaIds.Clear();

                CpcPlanType[] Plantypes = new CpcPlanType[] { };
                MyLog.APIMelrorix.Print.Info("根据ID获取计划:开始获取");
                _resHeader = _PlanService.GetCpcPlanByCpcPlanId(_authHeader, IdeaPlanIds.ToArray(), ref Plantypes);
                MyLog.APIMelrorix.Print.Info("根据ID获取计划:完成获取");
                if (Plantypes != null)
                {
                    //修改本地数据
                    List<long> PlanId = new List<long>();
                    List<int> PlanStatusList = new List<int>();//状态
                    List<int> PlanPauseList = new List<int>();//暂停

                    for (int i = 0; i < Plantypes.Length; i++)
                    {
                        PlanId.Add(Plantypes[i].cpcPlanId);
                        PlanStatusList.Add(Plantypes[i].status);//状态
                        PlanPauseList.Add(Plantypes[i].pause == true ? 1 : 0);//暂停
                    }

                    backgroundWorker_keyword.ReportProgress(-1, "推广计划保存中");
                    IsUpdateStatus = UpdateStatus.Plan;
                    BPlan.updateStatus(aDbkey, PlanId, PlanStatusList, PlanPauseList);
                    ProgressChangedPlan(Plantypes.Length, Plantypes.Length);
                }
                wath.Stop();
                MyLog.TimeLog.Print.Debug(string.Format("推广计划 原{0}个,{1}毫秒", Plantypes == null ? 0 : Plantypes.Length, wath.ElapsedMilliseconds));
                // Cleared before the form is closed so that FormClosing closes it without asking
                // to confirm a cancel. Closed, not disposed: a disposed dialog does not end its
                // ShowDialog under Mono.
                IsMessageBox = false;
                // Close is routed through MyControlDelegate because DoWork runs on a thread-pool
                // thread rather than the form's thread.
                MyControlDelegate.MyDelegateEvent(this, Close);
            }
            catch (System.Net.WebException e1)
            {
                // After a network failure or any other exception, the stages after the failing one
                // are skipped. Data saved by earlier stages stays, and isCancel suppresses the
                // success message.
                MyLog.APIMelrorix.Print.Error("更新质量度发生异常:", e1);
                isCancel = true;
                MyControlDelegate.MyMessageDialogShowDialog(this, "警告", "更新质量度错误:" + e1.Message, DialogType.MESSAGE, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                MyLog.Windows.Print.Error("更新质量度异常:", ex);
                isCancel = true;
                MyControlDelegate.MyMessageDialogShowDialog(this, "提示", "更新质量度错误:" + ex.Message, DialogType.MESSAGE, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 获取创意数据
        /// </summary>
        /// <param name="aIdeaIDs">创意ID</param>
        /// <returns>创意数据</returns>
        private CpcIdeaType[] GetUpdatedIdeas(List<long> aIdeaIDs)
        {
            // Fetches the effective (flag 0) creatives for the given IDs. The array starts empty
            // and the service replaces it through ref, so the caller still checks the result for
            // null.
            var tmpIdeaTypes = new CpcIdeaType[] { };
            MyLog.APIMelrorix.Print.Info("根据ID获取创意:开始获取 生效创意");
            _resHeader = _CpcIdeaService.GetCpcIdeaByCpcIdeaId(_authHeader, aIdeaIDs.ToArray(), 0, ref tmpIdeaTypes);
            MyLog.APIMelrorix.Print.Info("根据ID获取创意:完成获取 生效创意");
            return tmpIdeaTypes;
        }

        private CpcIdeaType[] GetUpdatedShadowIdeas(List<long> aIdeaIDs)
        {
            // Same request as GetUpdatedIdeas, with flag 1 for the not-yet-effective versions.
            var tmpIdeaTypes = new CpcIdeaType[] { };
            MyLog.APIMelrorix.Print.Info("根据ID获取创意:开始获取 未生效创意");
            _resHeader = _CpcIdeaService.GetCpcIdeaByCpcIdeaId(_authHeader, aIdeaIDs.ToArray(), 1, ref tmpIdeaTypes);
            MyLog.APIMelrorix.Print.Info("根据ID获取创意:完成获取 未生效创意");
            return tmpIdeaTypes;
        }

        private CpcExIdeaType[] GetUpdatedExtraIdeas(List<long> aExtraIdeaIDs)
        {
            // Fetches the effective (flag 0) extra creatives for the given IDs, filled through ref
            // like the creative requests.
            var tmpIdeaTypes = new CpcExIdeaType[] { };
            MyLog.APIMelrorix.Print.Info("根据ID获取附加创意:开始获取 生效附加创意");
            _resHeader = _CpcExtraIdeaService.GetCpcIdeaByCpcIdeaId(_authHeader, aExtraIdeaIDs.ToArray(), 0, ref tmpIdeaTypes);
            MyLog.APIMelrorix.Print.Info("根据ID获取附加创意:完成获取 生效附加创意");
            return tmpIdeaTypes;
        }

        private CpcExIdeaType[] GetUpdatedExtraShadowIdeas(List<long> aExtraShadowIdeaIDs)
        {
            // Same request as GetUpdatedExtraIdeas, with flag 1 for the not-yet-effective
            // versions.
            var tmpIdeaTypes = new CpcExIdeaType[] { };
            MyLog.APIMelrorix.Print.Info("根据ID获取附加创意:开始获取 未生效附加创意");
            _resHeader = _CpcExtraIdeaService.GetCpcIdeaByCpcIdeaId(_authHeader, aExtraShadowIdeaIDs.ToArray(), 1, ref tmpIdeaTypes);
            MyLog.APIMelrorix.Print.Info("根据ID获取附加创意:完成获取 未生效附加创意");
            return tmpIdeaTypes;
        }

        /// <summary>
        /// 获取关键词质量度更新
        /// </summary>
        private CpcType[] GetUpdatedCpcs(List<long> aKeywordIDs)
        {
            // Requests the not-yet-effective keywords (flag 1), then the effective ones (flag 0).
            // It drops offline entries that match an online entry and returns the online ones
            // first. Example: 3 online and 2 offline, one of which matches, gives 4 entries:
            // online at indices 0-2 and the remaining offline one at 3.
            var cptTypesOnline = new CpcType[] { };
            var cptTypesOffline = new CpcType[] { };

            //未生效
            MyLog.APIMelrorix.Print.Info("根据ID获取关键词：开始获取 未生效关键词");
            _resHeader = _keywordService.GetCpcByCpcId(_authHeader, aKeywordIDs.ToArray(), 1, ref cptTypesOffline);
            MyLog.APIMelrorix.Print.Info("根据ID获取关键词：完成获取 未生效关键词");
            //生效
            MyLog.APIMelrorix.Print.Info("根据ID获取关键词：开始获取 生效关键词");
            _resHeader = _keywordService.GetCpcByCpcId(_authHeader, aKeywordIDs.ToArray(), 0, ref cptTypesOnline);

            MyLog.APIMelrorix.Print.Info("根据ID获取关键词：完成获取 生效关键词");

            backgroundWorker_keyword.ReportProgress(-1, "数据下载成功");

            List<CpcType> cptOfflines = new List<CpcType>();
            if (cptTypesOnline != null && cptTypesOffline != null)
            {
                foreach (var cpcTypes in cptTypesOffline)
                {
                    // Array.BinarySearch gives a correct answer only if cptTypesOnline is ordered
                    // as CpcTypeComparer compares. A negative result means no match, and that
                    // offline entry is kept.
                    if (Array.BinarySearch(cptTypesOnline, cpcTypes, new CpcTypeComparer()) < 0)
                    {
                        cptOfflines.Add(cpcTypes);
                    }
                }
            }
            // If either download returned null, no filtering happens and both arrays are used as
            // received.
            if (cptOfflines != null && cptTypesOnline != null && cptTypesOffline != null)
            {
                cptTypesOffline = cptOfflines.ToArray();
            }
            // A null array counts as 0 entries, so the result is an empty array rather than null
            // when both requests return nothing.
            var tmpObject = new CpcType[(cptTypesOnline == null ? 0 : cptTypesOnline.Length) + (cptTypesOffline == null ? 0 : cptTypesOffline.Length)];
            if (cptTypesOnline != null)
            {
                cptTypesOnline.CopyTo(tmpObject, 0);
            }
            if (cptTypesOffline != null)
            {
                cptTypesOffline.CopyTo(tmpObject, cptTypesOnline == null ? 0 : cptTypesOnline.Length);
            }
            return tmpObject;
        }

        /// <summary>
        /// 更新状态条
        /// </summary>
        private void ProgressChangedKeyword(int aCurrent, int aTotal)
        {
            // These helpers set the stage label and progress bar through MyControlDelegate because
            // DoWork calls them from the worker thread.
            MyControlDelegate.Control_Text(label_keyWord, string.Format(KeywordMess, aCurrent, aTotal));
            MyControlDelegate.ProgressBar_Value(progressBar_update, aCurrent);
        }

        /// <summary>
        /// 更新状态条
        /// </summary>
        private void ProgressChangedIdea(int aCurrent, int aTotal)
        {
            MyControlDelegate.Control_Text(label_idea, string.Format(IdeaMess, aCurrent, aTotal));
            MyControlDelegate.ProgressBar_Value(progressBar_update, aCurrent);
        }

        /// <summary>
        /// 更新状态条
        /// </summary>
        private void ProgressChangedExtraIdea(int aCurrent, int aTotal)
        {
            MyControlDelegate.Control_Text(label_extraidea, string.Format(ExtraIdeaMess, aCurrent, aTotal));
            MyControlDelegate.ProgressBar_Value(progressBar_update, aCurrent);
        }

        private void ProgressChangedGroup(int aCurrent, int aTotal)
        {
            MyControlDelegate.Control_Text(label_group_mess, string.Format(GroupMess, aCurrent, aTotal));
            MyControlDelegate.ProgressBar_Value(progressBar_update, aCurrent);
        }

        private void ProgressChangedPlan(int aCurrent, int aTotal)
        {
            MyControlDelegate.Control_Text(label_plan_mess, string.Format(PlanMess, aCurrent, aTotal));
            MyControlDelegate.ProgressBar_Value(progressBar_update, aCurrent);
        }

        private void ProgressChanged(int aCurrent, int aTotal)
        {
            // Reports a numeric progress with an empty message. The handler only acts on the
            // values 0 and -1.
            backgroundWorker_keyword.ReportProgress(aCurrent, string.Empty);
        }

        private void backgroundWorker_keyword_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the thread that started the worker, so it updates controls directly. A value
            // of -1 shows the message and switches the bar to marquee. A value of 0 switches the
            // bar to blocks with Maximum as its limit. Any other value is ignored.
            string mes = e.UserState.ToString();

            int pro = e.ProgressPercentage;
            if ((-1).Equals(pro))
            {
                label_mess.Text = mes;
                progressBar_update.Style = ProgressBarStyle.Marquee;
            }
            else if (0.Equals(e.ProgressPercentage))
            {
                progressBar_update.Maximum = Maximum;
                progressBar_update.Style = ProgressBarStyle.Blocks;
            }
        }

        private void backgroundWorker_keyword_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs however DoWork ended. The download mark is removed first; after an error or a
            // cancel the handler stops there, otherwise it shows the success message and relabels
            // the cancel button.
            BUser.DownUserDicsRemove(BUser.CurrentUser);
            if (isCancel)
            {
                return;
            }
            label_mess.Text = "完成下载";
            btn_Cancel.Text = "关闭";
            MyControlDelegate.MyMessageDialogShowDialog(this, "提示", "物料信息下载成功", DialogType.SUCCESS, MessageBoxButtons.OK);
            // Cleared after the message so that any later close skips the confirmation.
            IsMessageBox = false;
        }

        private void myButton1_Click(object sender, EventArgs e)
        {
            // Requests cancellation if the worker is still running, then closes. While
            // IsMessageBox is still true, FormClosing asks for confirmation and may keep the
            // dialog open.
            if (backgroundWorker_keyword.WorkerSupportsCancellation)
            {
                if (backgroundWorker_keyword.IsBusy)
                    backgroundWorker_keyword.CancelAsync();

            }
            if (!IsMessageBox)
            {
                MyTools.FormClose(this);
            }
            else
            {
                // Marks the run as cancelled before FormClosing shows its confirmation.
                isCancel = true;
                MyTools.FormClose(this);
            }

        }

        private void btn_OpenOtherAccount_Click(object sender, EventArgs e)
        {
            // Hands a new MyAccountSelect to the main form's GetDownLoad; this dialog itself stays
            // open.
            MyAccountSelect update = new MyAccountSelect();
            mainform.GetDownLoad(update);
        }

        private void MyKeyWordUpdateQuality_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While IsMessageBox is true, closing asks for confirmation. OK stops the worker and
            // lets the form close; Cancel sets e.Cancel so the dialog stays open.
            if (IsMessageBox)
            {
                MyMessageDialog aMD = new MyMessageDialog(AppErrors.System_Title_Ask, "取消下载任务将会下载停止，并保留已经成功下载的信息。确定要取消下载吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
                if (DialogResult.OK == aMD.ShowDialog(Owner))
                {
                    // The pending check skips a second cancel request when the cancel button has
                    // already made one. The worker is disposed only after its cancel request.
                    if (!backgroundWorker_keyword.CancellationPending)
                    {
                        isCancel = true;
                        backgroundWorker_keyword.CancelAsync();
                        backgroundWorker_keyword.Dispose();
                    }
                    BUser.DownUserDicsRemove(BUser.CurrentUser);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            // Runs on every close attempt, including one the user refused, so the download mark is
            // removed even if the dialog stays open.
            BUser.DownUserDicsRemove(BUser.CurrentUser);
        }
    }
}
