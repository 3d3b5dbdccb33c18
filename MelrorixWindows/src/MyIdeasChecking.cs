/*
 * Checks a batch of creative lines in a background worker and sorts them into new creatives,
 * updates of existing ones, rejected lines, and plan/group pairs that do not exist yet. Loading
 * the form builds the database key from the current account and starts the worker. DoWork either
 * uses the plan and group passed to the constructor or resolves each line's plan and group by
 * name, then builds a MyIdeaModel for each non-blank line. modelMatch runs the field checks in a
 * fixed order and stops at the first one that sets Reason; some checks also mark a model as an
 * update or queue it for group or plan creation. Progress goes to the bar and label, and the form
 * closes with the four lists for the caller to read; closing early cancels the worker.
 */
using Melrorix.Language;
using Melrorix.MyControl;
using Melrorix.Windows.MyClass;
using RENNOTIA.Bll;
using RENNOTIA.BizConst.Constants;
using RENNOTIA.Common;
using RENNOTIA.Model;
using static RENNOTIA.Model.MelrorixEnum;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Melrorix.Windows
{
    public partial class MyIdeasChecking : MyDialogForm
    {
        // 显示验证状态
        string iCheckingMessage = string.Empty;

        // 单行中有效数量
        int iMaxnum;

        // 指定创意行修改，即创意所在计划组已知
        MPlan _planInfo;
        /// <summary>
        /// When both this and _planInfo are non-null, every line is bound to this group and the
        /// line's plan and group columns are ignored; otherwise each line's plan and group are
        /// resolved by name.
        /// </summary>
        MGroup _groupInfo;

        /// <summary>
        /// Raw lines as given. ReadCSVBase.GetLineItem splits each into columns: 0 plan name, 1
        /// group name, 2 title, 3 description one, 4 description two, 5 visit URL, 6 display URL, 7
        /// mobile visit URL, 8 mobile display URL, 9 pause flag.
        /// </summary>
        string[] _ideas;

        /// <summary>
        /// Lines that passed every check and match no existing creative.
        /// </summary>
        List<MyIdeaModel> _idea_add_List;
        /// <summary>
        /// Lines that passed and equal an existing creative in their group; their ID holds that
        /// creative's IdeaID.
        /// </summary>
        List<MyIdeaModel> _idea_update_List;
        /// <summary>
        /// Lines whose Reason was set by one of the checks.
        /// </summary>
        List<MyIdeaModel> _error_List;
        /// <summary>
        /// Plans and plan/group pairs that must be created. An entry with only PlanName set stands
        /// for a new plan; a full line model stands for a new group.
        /// </summary>
        List<MyIdeaModel> _newGroup_List;

        /// <summary>
        ///  待提交的新增creative
        /// </summary>
        public List<MyIdeaModel> Ideas_Add_List
        {
            get { return _idea_add_List; }
        }

        /// <summary>
        /// 待提交的修改creative
        /// </summary>
        public List<MyIdeaModel> Ideas_Update_List
        {
            get { return _idea_update_List; }
        }

        /// <summary>
        /// 验证不通过的creative
        /// </summary>
        public List<MyIdeaModel> Error_List
        {
            get { return _error_List; }
        }

        /// <summary>
        /// 新增计划组列表
        /// </summary>
        public List<MyIdeaModel> NewGroup_List
        {
            get { return _newGroup_List; }
        }

        Regex reg = new Regex(@"^\d+.?\d*$");

        /// <summary>
        /// Current account, set on load. It supplies the domains the URL checks compare against,
        /// and while it is null every domain check passes.
        /// </summary>
        private MAccount aAccount;
        private Regex regWord = new Regex(@"\u0003|\u000d|｜|＠|@|\||＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤");
        /// <summary>
        /// Characters refused in the desktop and mobile display URLs.
        /// </summary>
        private Regex regURL = new Regex(@"\u0003|\u000d|＠|@|\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤");
        private Regex URLReg = new Regex(@"http://{0,1}([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?");

        /// <summary>
        /// Keys built by ContainIdea for every line that reached the duplicate check. The set lasts
        /// for the whole run, so the second of two identical lines is rejected.
        /// </summary>
        HashSet<string> _idea_Set = new HashSet<string>();

        /// <summary>
        /// Maps a group uuid to that group's existing creatives; matchIdeaName uses it to tell
        /// updates from additions. It stays empty when no group was resolved.
        /// </summary>
        Dictionary<string, List<MIdea>> allIdeaInGroupDictionary = new Dictionary<string, List<MIdea>>();
        /// <summary>
        /// Scratch list, reassigned on each lookup into allIdeaInGroupDictionary.
        /// </summary>
        List<MIdea> allIdeaInGroup = new List<MIdea>();

        /// <summary>
        /// plan name => planInfo
        /// </summary>

        Dictionary<string, RENNOTIA.Model.MPlan> planNameDict;

        /// <summary>
        /// all existing plans in db
        /// </summary>

        List<RENNOTIA.Model.MPlan> planList = new List<MPlan>();

        /// <summary>
        /// all existing groups in db
        /// </summary>
        List<RENNOTIA.Model.MGroup> grpList = new List<MGroup>();

        /// <summary>
        /// group name => grpInfion
        /// </summary>
        Dictionary<string, List<RENNOTIA.Model.MGroup>> grpNameDict;

        // 数据库连接参数
        DBKey aDbkey;

        /// <summary>
        /// Sizes the progress bar to the total number of lines, blank ones included, and starts the
        /// result lists empty; no data is read until the form loads. Passing both a plan and a
        /// group selects the fixed-group mode in DoWork.
        /// </summary>
        public MyIdeasChecking(MPlan planInfo, MGroup groupInfo, string[] ideas)
        {
            InitializeComponent();

            // Must run before the label is formatted below, because it builds iCheckingMessage.
            LanguageUpdate();

            _ideas = ideas;
            _planInfo = planInfo;
            _groupInfo = groupInfo;

            // Progress reports use the line index plus one, so the bar never exceeds this maximum;
            // skipped blank lines only make it jump ahead.
            iMaxnum = ideas.Length;
            progressBar_jindu.Maximum = iMaxnum;
            progressBar_jindu.Value = 0;

            label_checking_message.Text = string.Format(iCheckingMessage, 0, iMaxnum);

            _idea_add_List = new List<MyIdeaModel>();
            _idea_update_List = new List<MyIdeaModel>();
            _error_List = new List<MyIdeaModel>();
            _newGroup_List = new List<MyIdeaModel>();
        }

        /// <summary>
        /// Sets the localized title and builds iCheckingMessage as a format string with {0} for
        /// lines done and {1} for the total, e.g. "(200/450)" at the end of the text.
        /// </summary>
        private void LanguageUpdate()
        {
            HeaderText = AppLanguage.MyGroupAddsChecking_Title;

            iCheckingMessage = AppLanguage.MyGroupAddsChecking_Label_Message + "({0}/{1})";
            label_checking_message.Text = string.Format(iCheckingMessage, 0, 0);
        }

        /// <summary>
        /// Binds aDbkey to the current account's ID, which every BIdea, BPlan and BGroup call in
        /// DoWork takes. It then starts the worker unless the worker is already running.
        /// </summary>
        private void MyGroupAddsChecking_Load(object sender, EventArgs e)
        {
            if (RENNOTIA.Bll.BUser.CurrentUser != null)
            {
                aAccount = BAccount.CurrentAccount;
            }

            // 数据库连接参数
            aDbkey = new DBKey { Type = DBType.Melrorix, Key = aAccount.AccountID.ToString() };

            if (!backgroundWorker.IsBusy)
            {
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs off the UI thread and reports progress after each processed line. If cancellation
        /// is pending it returns at the start of the next line, leaving the lists with only the
        /// lines handled so far.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // 指定创意行修改，即创意所在计划组已知
            if (_planInfo != null && _groupInfo != null)
            {
                // Loads the existing creatives of the one group up front, so matchIdeaName can
                // spot lines that repeat one of them.
                allIdeaInGroupDictionary = RENNOTIA.Bll.BIdea.GetIdeasByGroupId(aDbkey, new string[] { _groupInfo.Groupuuid });

                // A group with no creatives gets an empty list instead of null.
                if (!allIdeaInGroupDictionary.TryGetValue(_groupInfo.Groupuuid, out allIdeaInGroup))
                {
                    allIdeaInGroup = new List<MIdea>();
                }

                planNameDict = RENNOTIA.Bll.BPlan.GetPlansByNames(aDbkey, new string[] { _planInfo.CpcPlanName });

                grpNameDict = RENNOTIA.Bll.BGroup.GetGroupsByNames(aDbkey, new string[] { _groupInfo.GroupName }, new List<string>(planNameDict.Keys).ToArray());

                // prepare planList and grpList for later model match
                planList.Add(_planInfo);
                grpList.Add(_groupInfo);

                for (int i = 0; i < _ideas.Length; i++)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        return;
                    }

                    // Whitespace-only lines are skipped with no model and no progress report.
                    if (_ideas[i].Trim().Length == 0)
                    {
                        continue;
                    }

                    MyIdeaModel model = new MyIdeaModel();
                    // Columns 0 and 1 are not read in this mode; plan and group come from the
                    // constructor arguments.
                    string[] lineItem = ReadCSVBase.GetLineItem(_ideas[i]);

                    model.PlanID = _planInfo.CpcPlanId;
                    model.PlanUuid = _planInfo.Planuuid;
                    model.PlanName = _planInfo.CpcPlanName;
                    model.GroupUuid = _groupInfo.Groupuuid;
                    model.GroupID = _groupInfo.GroupID;
                    model.GroupName = _groupInfo.GroupName;

                    // Missing text columns stay null and missing URL columns become empty strings.
                    // In URLs, the full-width "。" becomes ".".
                    model.IdeaName = lineItem.Length > 2 ? MyTools.ReplaceSpace(lineItem[2].Trim()) : null;
                    model.DescOne = lineItem.Length > 3 ? MyTools.ReplaceSpace(lineItem[3].Trim()) : null;
                    model.DescTwo = lineItem.Length > 4 ? MyTools.ReplaceSpace(lineItem[4].Trim()) : null;
                    model.VisitorURL = lineItem.Length > 5 ? MyTools.ReplaceSpace(lineItem[5].Trim()).Replace("。", ".") : "";
                    model.ShowURL = lineItem.Length > 6 ? MyTools.ReplaceSpace(lineItem[6].Trim()).Replace("。", ".") : "";
                    model.MobileVisitUrl = lineItem.Length > 7 ? MyTools.ReplaceSpace(lineItem[7].Trim()).Replace("。", ".") : "";
                    model.MobileShowUrl = lineItem.Length > 8 ? MyTools.ReplaceSpace(lineItem[8].Trim()).Replace("。", ".") : "";
                    // Pause is kept as typed; matchPause normalizes it later.
                    model.Pause = lineItem.Length > 9 ? lineItem[9].Trim() : null;
                    // Every model starts as new; matchIdeaName switches it to an update when it
                    // finds an identical existing creative.
                    model.New = true;

                    // A non-empty URL without either protocol prefix gets the HTTP one, so a bare
                    // host name becomes the HTTP prefix followed by that name. Empty URLs stay
                    // empty so the optional mobile checks can skip them.
                    if (!string.IsNullOrEmpty(model.VisitorURL) && !model.VisitorURL.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !model.VisitorURL.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.VisitorURL = CpcConstants.HTTP_URL_PROTOCOL + model.VisitorURL;
                    }

                    if (!string.IsNullOrEmpty(model.ShowURL) && !model.ShowURL.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !model.ShowURL.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.ShowURL = CpcConstants.HTTP_URL_PROTOCOL + model.ShowURL;
                    }

                    if (!string.IsNullOrEmpty(model.MobileVisitUrl) && !model.MobileVisitUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !model.MobileVisitUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.MobileVisitUrl = CpcConstants.HTTP_URL_PROTOCOL + model.MobileVisitUrl;
                    }

                    if (!string.IsNullOrEmpty(model.MobileShowUrl) && !model.MobileShowUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !model.MobileShowUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.MobileShowUrl = CpcConstants.HTTP_URL_PROTOCOL + model.MobileShowUrl;
                    }

                    // A model passes when modelMatch leaves Reason empty; New then decides between
                    // add and update.
                    if (this.modelMatch(model))
                    {
                        if (model.New)
                        {
                            _idea_add_List.Add(model);
                        }
                        else
                        {
                            _idea_update_List.Add(model);
                        }
                    }
                    else
                    {
                        _error_List.Add(model);
                    }

                    // Reported as a line count, not a percentage; the handler uses it directly as
                    // the bar value.
                    backgroundWorker.ReportProgress(i + 1, string.Empty);
                }
            }
            else
            {
                // Collects the uuids of the groups found for the lines, so their existing
                // creatives can be fetched in one call.
                HashSet<string> allGrpUuids = new HashSet<string>();

                HashSet<string> planNames = new HashSet<string>();
                HashSet<string> grpNames = new HashSet<string>();

                // First pass gathers distinct plan and group names from lines where both columns
                // are non-blank, so plans and groups are each fetched with a single query.
                foreach (var ideaLine in _ideas)
                {
                    string[] lineItem = ReadCSVBase.GetLineItem(ideaLine);
                    if (lineItem.Length > 0 && lineItem[0].Trim() != string.Empty
                        && lineItem.Length > 1 && lineItem[1].Trim() != string.Empty)
                    {
                        string planName = MyTools.ReplaceSpace(lineItem[0].Trim());

                        if (!string.IsNullOrEmpty(planName))
                        {
                            if (!planNames.Contains(planName))
                            {
                                planNames.Add(planName);
                            }

                            string groupName = MyTools.ReplaceSpace(lineItem[1].Trim());

                            if (!string.IsNullOrEmpty(groupName))
                            {
                                if (!grpNames.Contains(groupName))
                                {
                                    grpNames.Add(groupName);
                                }
                            }
                        }
                    }
                }

                // fill in data to planNameToPlanInfo
                planNameDict = RENNOTIA.Bll.BPlan.GetPlansByNames(aDbkey, new List<string>(planNames).ToArray());

                // fill in data to plansNameToGrpName

                List<string> planUuids = new List<string>();

                // Each fetched plan goes into planList, which matchPlanName checks, and its uuid
                // limits the group query to those plans.
                foreach (var planName in planNameDict.Keys)
                {
                    planList.Add(planNameDict[planName]);
                    planUuids.Add(planNameDict[planName].Planuuid);
                }

                // grpNameDict maps a group name to all fetched groups with that name, because the
                // same name can exist under several plans.
                grpNameDict = RENNOTIA.Bll.BGroup.GetGroupsByNames(aDbkey, new List<string>(grpNames).ToArray(), planUuids.ToArray());

                foreach (var grpName in grpNameDict.Keys)
                {
                    grpList.AddRange(grpNameDict[grpName]);
                }

                // Second pass resolves each line to one group: first the plan by name, then, among
                // groups with the line's group name, the one whose Planuuid equals that plan's.
                // Example: group "A" exists under plans P1 and P2, so there are two entries, and a
                // line naming P2 picks only the second.
                foreach (var ideaLine in _ideas)
                {
                    string[] lineItem = ReadCSVBase.GetLineItem(ideaLine);
                    if (lineItem.Length > 0 && lineItem[0].Trim() != string.Empty
                        && lineItem.Length > 1 && lineItem[1].Trim() != string.Empty)
                    {
                        string planName = MyTools.ReplaceSpace(lineItem[0].Trim());
                        if (!string.IsNullOrEmpty(planName))
                        {
                            MPlan planInfo = null;

                            planNameDict.TryGetValue(planName, out planInfo);

                            if (planInfo != null)
                            {
                                string groupName = MyTools.ReplaceSpace(lineItem[1].Trim());
                                if (!string.IsNullOrEmpty(groupName))
                                {

                                    List<MGroup> grpInPlan = null;

                                    grpNameDict.TryGetValue(groupName, out grpInPlan);

                                    if (grpInPlan != null)
                                    {
                                        MGroup grp = grpInPlan.Find(x => x.Planuuid == planInfo.Planuuid);

                                        if (grp != null)
                                        {
                                            allGrpUuids.Add(grp.Groupuuid);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // If no group was resolved, no query runs and allIdeaInGroupDictionary stays
                // empty, so matchIdeaName skips update matching.
                if (allGrpUuids.Count > 0)
                {
                    allIdeaInGroupDictionary = RENNOTIA.Bll.BIdea.GetIdeasByGroupId(aDbkey, new List<string>(allGrpUuids).ToArray());

                }

                // Third pass builds the models, repeating the second pass's lookups to fill each
                // model's ids.
                for (int i = 0; i < _ideas.Length; i++)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        return;
                    }

                    if (_ideas[i].Trim().Length == 0)
                    {
                        continue;
                    }

                    MyIdeaModel model = new MyIdeaModel();
                    string[] lineItem = ReadCSVBase.GetLineItem(_ideas[i]);

                    model.PlanName = lineItem.Length > 0 ? MyTools.ReplaceSpace(lineItem[0].Trim()) : null;
                    model.GroupName = lineItem.Length > 1 ? MyTools.ReplaceSpace(lineItem[1].Trim()) : null;

                    MPlan plan = null;

                    planNameDict.TryGetValue(model.PlanName, out plan);

                    // Three outcomes. If plan and group are both found, PlanUuid, GroupUuid,
                    // GroupID and PlanID are set. If the plan is found but not the group,
                    // GroupUuid stays empty and modelMatch queues a new group. If no plan is
                    // found, PlanUuid stays empty and modelMatch checks the names and queues a new
                    // plan.
                    if (plan != null)
                    {
                        model.PlanUuid = plan.Planuuid;

                        MGroup grp = null;

                        List<MGroup> grpInPlan = null;

                        if (model.GroupName != null) grpNameDict.TryGetValue(model.GroupName, out grpInPlan);

                        if (grpInPlan != null)
                        {
                            grp = grpInPlan.Find(x => x.Planuuid == model.PlanUuid);

                        }

                        if (grp != null)
                        {
                            model.GroupUuid = grp.Groupuuid;
                            model.GroupID = grp.GroupID;
                            // PlanID is taken from the group record, not from the plan.
                            model.PlanID = grp.CpcPlanId;
                        }
                    }

                    model.IdeaName = lineItem.Length > 2 ? MyTools.ReplaceSpace(lineItem[2].Trim()) : null;
                    model.DescOne = lineItem.Length > 3 ? MyTools.ReplaceSpace(lineItem[3].Trim()) : null;
                    model.DescTwo = lineItem.Length > 4 ? MyTools.ReplaceSpace(lineItem[4].Trim()) : null;
                    model.VisitorURL = lineItem.Length > 5 ? MyTools.ReplaceSpace(lineItem[5].Trim()).Replace("。", ".") : "";
                    model.ShowURL = lineItem.Length > 6 ? MyTools.ReplaceSpace(lineItem[6].Trim()).Replace("。", ".") : "";
                    model.MobileVisitUrl = lineItem.Length > 7 ? MyTools.ReplaceSpace(lineItem[7].Trim()).Replace("。", ".") : "";
                    model.MobileShowUrl = lineItem.Length > 8 ? MyTools.ReplaceSpace(lineItem[8].Trim()).Replace("。", ".") : "";
                    model.Pause = lineItem.Length > 9 ? lineItem[9].Trim() : null;
                    // The URL prefixing below is the same as in the fixed-group branch.
                    model.New = true;

                    if (!string.IsNullOrEmpty(model.VisitorURL) && !model.VisitorURL.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !model.VisitorURL.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.VisitorURL = CpcConstants.HTTP_URL_PROTOCOL + model.VisitorURL;
                    }

                    if (!string.IsNullOrEmpty(model.ShowURL) && !model.ShowURL.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !model.ShowURL.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.ShowURL = CpcConstants.HTTP_URL_PROTOCOL + model.ShowURL;
                    }

                    if (!string.IsNullOrEmpty(model.MobileVisitUrl) && !model.MobileVisitUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !model.MobileVisitUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.MobileVisitUrl = CpcConstants.HTTP_URL_PROTOCOL + model.MobileVisitUrl;
                    }

                    if (!string.IsNullOrEmpty(model.MobileShowUrl) && !model.MobileShowUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL) && !model.MobileShowUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.MobileShowUrl = CpcConstants.HTTP_URL_PROTOCOL + model.MobileShowUrl;
                    }

                    if (this.modelMatch(model))
                    {
                        if (model.New)
                        {
                            _idea_add_List.Add(model);
                        }
                        else
                        {
                            _idea_update_List.Add(model);
                        }
                    }
                    else
                    {
                        _error_List.Add(model);
                    }

                    backgroundWorker.ReportProgress(i + 1, string.Empty);
                }
            }
        }

        /// <summary>
        /// e.ProgressPercentage carries the count of lines done. The label is rewritten only at
        /// multiples of 200, so with 450 lines it shows its initial 0, then 200 and 400; the bar
        /// moves on every report.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (e.ProgressPercentage % 200 == 0)
                {
                    label_checking_message.Text = string.Format(iCheckingMessage, e.ProgressPercentage, iMaxnum);
                    label_checking_message.Refresh();
                }

                progressBar_jindu.Value = e.ProgressPercentage;

                // On the first report the whole form is repainted once.
                if (e.ProgressPercentage == 1)
                {
                    this.Refresh();
                }
            }
            catch { }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes with OK, or with Cancel when the work failed. The caller reads the four result
            // lists, which hold only the lines processed before any cancellation.
            DialogResult = e.Error != null ? DialogResult.Cancel : DialogResult.OK;

            MyTools.FormClose(this);
        }

        //判断数据合法性
        private bool modelMatch(MyIdeaModel model)
        {
            // Checks run in a fixed order, each only while Reason is empty, so the first failure
            // decides the message and later checks are skipped. The sub-checks' return values are
            // ignored; only Reason decides the result.
            bool iRet = false;

            if (model.Reason == null || model.Reason == "")
            {
                // matchIdeaName runs first, so the duplicate check and the lookup that may mark
                // the model as an update happen before any description or URL check.
                matchIdeaName(model);
            }
            if (model.Reason == null || model.Reason == "")
            {
                matchDescTwo(model);
            }
            if (model.Reason == null || model.Reason == "")
            {
                matchDescOne(model);
            }
            if (model.Reason == null || model.Reason == "")
            {
                matchVisitorURL(model);
            }
            if (model.Reason == null || model.Reason == "")
            {
                matchShowURL(model);
            }
            if (model.Reason == null || model.Reason == "")
            {
                matchShowUrl4Mobile(model);
            }
            if (model.Reason == null || model.Reason == "")
            {
                matchVisitorUrl4Mobile(model);
            }
            if (model.Reason == null || model.Reason == "")
            {
                // matchPause never sets Reason: an unknown pause value is reset to the not-paused
                // value and the line still passes.
                matchPause(model);
            }

            // 指定计划名称和计划组名称,即计划组已存在
            if (string.IsNullOrEmpty(model.PlanUuid))
            {
                // With no resolved plan, both names get their empty and length checks, and
                // matchPlanName queues the plan and the pair for creation.
                if (model.Reason == null || model.Reason == "")
                {
                    matchGroupName(model);
                }
                if (model.Reason == null || model.Reason == "")
                {
                    matchPlanName(model);
                }
            }

            // Plan resolved but group not: matchGroupName checks the name and queues the pair for
            // creation.
            if (!string.IsNullOrEmpty(model.PlanUuid) && string.IsNullOrEmpty(model.GroupUuid))
            {
                if (model.Reason == null || model.Reason == "")
                {
                    matchGroupName(model);
                }
            }

            //没有问题说明校验通过
            if (model.Reason == null || model.Reason == "")
            {
                iRet = true;
            }

            return iRet;
        }

        //检查计划名
        private bool matchPlanName(MyIdeaModel model)
        {
            // Fails on an empty name or one over 36 bytes in the default encoding, where a
            // character stored in two bytes counts double, so 18 such characters reach the limit.
            // Otherwise, for a signed-in user, a plan found in planList supplies its CpcPlanId. A
            // missing plan is queued once as a plan-only entry and once as a plan/group pair; each
            // is skipped if already queued.
            bool iRet = true;
            if (string.IsNullOrEmpty(model.PlanName))
            {
                iRet = false;
                model.Reason = ErrorCodeMessage.GetMessage(ErrorCode.PlanNameIsNull);
            }
            else if (Encoding.Default.GetBytes(model.PlanName).Length > 36)//计划名称不能超过18个汉字或36个字符。
            {
                iRet = false;
                model.Reason = ErrorCodeMessage.GetMessage(ErrorCode.PlanNameLengthError);
            }
            else if (RENNOTIA.Bll.BUser.CurrentUser != null)
            {
                if (planList.Exists(x => x.Planuuid == model.PlanUuid))
                {
                    model.PlanID = planList.Find(x => x.Planuuid == model.PlanUuid).CpcPlanId;
                }
                else
                {
                    bool isExist = false;
                    for (int i = 0; i < _newGroup_List.Count; i++)
                    {
                        if (_newGroup_List[i].PlanName == model.PlanName)
                        {
                            isExist = true;
                            break;
                        }
                    }

                    if (!isExist)
                    {
                        MyIdeaModel planInfo = new MyIdeaModel();
                        planInfo.PlanName = model.PlanName;

                        _newGroup_List.Add(planInfo);
                    }

                    bool isExist2 = false;
                    for (int i = 0; i < _newGroup_List.Count; i++)
                    {
                        if (_newGroup_List[i].GroupName == model.GroupName && _newGroup_List[i].PlanName == model.PlanName)
                        {
                            isExist2 = true;
                            break;
                        }
                    }

                    if (!isExist2)
                    {
                        _newGroup_List.Add(model);
                    }
                }
            }
            if ((!iRet) && string.IsNullOrEmpty(model.Reason))
            {
                model.Reason = "无法被识别";
            }
            return iRet;
        }

        //检查计划组名
        private bool matchGroupName(MyIdeaModel model)
        {
            // Fails on an empty name or one over 30 bytes. With a resolved plan, it copies the
            // GroupID of a same-named group in that plan if one exists, and queues the model as a
            // plan/group pair unless that pair is already in _newGroup_List. Without a plan, only
            // the two checks run.
            bool iRet = true;
            if (string.IsNullOrEmpty(model.GroupName))
            {
                iRet = false;
                model.Reason = ErrorCodeMessage.GetMessage(ErrorCode.GroupNameIsNull);
            }
            else if (Encoding.Default.GetBytes(model.GroupName).Length > 30)
            {
                iRet = false;
                model.Reason = ErrorCodeMessage.GetMessage(ErrorCode.GroupNameLengthError);
            }
            else if (!string.IsNullOrEmpty(model.PlanUuid))
            {
                MGroup grp = null;

                List<MGroup> grpInPlan = null;

                grpNameDict.TryGetValue(model.GroupName, out grpInPlan);

                if (grpInPlan != null)
                {
                    grp = grpInPlan.Find(x => x.Planuuid == model.PlanUuid);

                }

                if (grp != null)
                {
                    model.GroupID = grp.GroupID;
                }

                // 未存在
                bool isExist = false;
                for (int i = 0; i < _newGroup_List.Count; i++)
                {
                    if (_newGroup_List[i].GroupName == model.GroupName && _newGroup_List[i].PlanName == model.PlanName)
                    {
                        isExist = true;
                        break;
                    }
                }

                if (!isExist)
                {
                    _newGroup_List.Add(model);
                }
            }

            return iRet;
        }

        // 匹配创意
        private bool matchIdeaName(MyIdeaModel model)
        {
            // Rejects, in order: an empty title, a forbidden character, a title refused by
            // MyTools.IdeaDefaultKeyValidate, a length outside 9–50 bytes after braces are
            // removed, and a repeat within the batch. A title like "{Spring} sale" is measured
            // without its braces. Only a title that passes all of these, on a model with both
            // PlanID and GroupID known, is compared with the group's existing creatives.
            bool iRet = true;
            if (string.IsNullOrEmpty(model.IdeaName))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015005);
            }
            else if (regWord.IsMatch(model.IdeaName))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015021);
            }
            else if (MyTools.IdeaDefaultKeyValidate(model.IdeaName))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015044);
            }
            else if (Encoding.Default.GetBytes(model.IdeaName.Replace("{", "").Replace("}", "")).Length > 50
                    || Encoding.Default.GetBytes(model.IdeaName.Replace("{", "").Replace("}", "")).Length < 9)
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015022);
            }
            else if (ContainIdea(model))
            {
                // Reached only for the second and later copies; ContainIdea already recorded the
                // first one's key.
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015061);
            }
            else if (model.PlanID != 0 && model.GroupID != 0)
            {
                if (allIdeaInGroupDictionary.Count > 0 && !string.IsNullOrEmpty(model.GroupUuid))
                {
                    if (!allIdeaInGroupDictionary.TryGetValue(model.GroupUuid, out allIdeaInGroup))
                    {
                        allIdeaInGroup = new List<MIdea>();
                    }

                    // An existing creative counts as the same when title, both descriptions and
                    // visit URL are equal and MyTools.UrlEqual accepts the display URLs; mobile
                    // URLs and the pause flag are not compared. A match turns the line into an
                    // update of that creative.
                    MIdea iDea = allIdeaInGroup.Find(x => x.Title == model.IdeaName && x.Description1 == model.DescOne
                                            && x.Description2 == model.DescTwo && x.VisitUrl == model.VisitorURL
                                            && MyTools.UrlEqual(x.ShowUrl, model.ShowURL));
                    if (iDea != null)
                    {
                        model.ID = iDea.IdeaID;
                        model.New = false;
                    }
                }
            }
            else
            { 
                // When PlanID or GroupID is zero the plan or group does not exist yet, so the line
                // can only be new.
                iRet = true; 
            }

            return iRet;
        }

        // 匹配创意描述1
        private bool matchDescOne(MyIdeaModel model)
        {
            // Description one is required and must be 9–80 bytes after braces are removed; it also
            // gets the same character and default-key checks as the title.
            bool iRet = true;
            if (string.IsNullOrEmpty(model.DescOne))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015028);
            }
            else if (regWord.IsMatch(model.DescOne))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015029);
            }
            else if (MyTools.IdeaDefaultKeyValidate(model.DescOne))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015044);
            }
            else if (Encoding.Default.GetBytes(model.DescOne.Replace("{", "").Replace("}", "")).Length < 9
                || Encoding.Default.GetBytes(model.DescOne.Replace("{", "").Replace("}", "")).Length > 80)
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015030);
            }

            return iRet;
        }

        // 匹配创意描述2
        private bool matchDescTwo(MyIdeaModel model)
        {
            // Description two is optional: null becomes empty so the checks below can run, and an
            // empty value passes. When present it may not exceed 80 bytes after braces are
            // removed.
            bool iRet = true;
            if (string.IsNullOrEmpty(model.DescTwo))
            {
                model.DescTwo = string.Empty;
            }

            if (regWord.IsMatch(model.DescTwo))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015036);
            }
            else if (MyTools.IdeaDefaultKeyValidate(model.DescTwo))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015044);
            }
            else if (Encoding.Default.GetBytes(model.DescTwo.Replace("{", "").Replace("}", "")).Length > 80)
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015037);
            }

            return iRet;
        }

        // 匹配访问URL
        private bool matchVisitorURL(MyIdeaModel model)
        {
            // The visit URL is required, must be 9–1024 bytes inclusive, and must pass the account
            // domain check. The protocol prefix added in DoWork counts toward the length.
            bool iRet = true;
            if (string.IsNullOrEmpty(model.VisitorURL))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015055);
            }
            else if (Encoding.Default.GetBytes(model.VisitorURL).Length < 9
                || Encoding.Default.GetBytes(model.VisitorURL).Length > 1024)
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015057);
            }
            else if (!ContainDomains(model.VisitorURL))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015059);
            }

            return iRet;
        }

        // 匹配展现URL
        private bool matchShowURL(MyIdeaModel model)
        {
            // The display URL limit is 43 bytes when the URL starts with "http" and 36 otherwise,
            // so a 40-byte value beginning with "http" passes. The URL must also avoid regURL
            // characters and pass ValidateShowUrl and the domain check.
            bool iRet = true;
            int iShowUrlLength = 0;

            if (model.ShowURL.StartsWith("http"))
            {
                iShowUrlLength = 43;
            }
            else
            {
                iShowUrlLength = 36;
            }

            if (string.IsNullOrEmpty(model.ShowURL))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015050);
            }
            else if (regURL.IsMatch(model.ShowURL))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015051);
            }
            else if (Encoding.Default.GetBytes(model.ShowURL).Length > iShowUrlLength)
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015052);
            }
            else if (!ValidateShowUrl(model.ShowURL))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015084);
            }
            else if (!ContainDomains(model.ShowURL))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015085);
            }

            return iRet;
        }

        /// <summary>
        /// The mobile visit URL is optional; when present it follows the desktop visit URL rules,
        /// with its own messages.
        /// </summary>
        private bool matchVisitorUrl4Mobile(MyIdeaModel model)
        {
            bool iRet = true;

            if (string.IsNullOrEmpty(model.MobileVisitUrl))
            {
                return iRet;
            }

            if (Encoding.Default.GetBytes(model.MobileVisitUrl).Length < 9
            || Encoding.Default.GetBytes(model.MobileVisitUrl).Length > 1024)
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015087);
            }
            else if (!ContainDomains(model.MobileVisitUrl))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015089);
            }

            return iRet;
        }

        /// <summary>
        /// The mobile display URL is optional; when present it follows the desktop display URL
        /// rules, including the 43/36 limit. It reuses the desktop messages for the ValidateShowUrl
        /// and domain failures.
        /// </summary>
        private bool matchShowUrl4Mobile(MyIdeaModel model)
        {
            bool iRet = true;
            int iShowUrlLength = 0;

            if (model.MobileShowUrl.StartsWith("http"))
            {
                iShowUrlLength = 43;
            }
            else
            {
                iShowUrlLength = 36;
            }

            if (string.IsNullOrEmpty(model.MobileShowUrl))
            {
                return iRet;
            }

            if (regURL.IsMatch(model.MobileShowUrl))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015086);
            }
            else if (Encoding.Default.GetBytes(model.MobileShowUrl).Length > iShowUrlLength)
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015083);
            }
            else if (!ValidateShowUrl(model.MobileShowUrl))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015084);
            }
            else if (!ContainDomains(model.MobileShowUrl))
            {
                iRet = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1015085);
            }

            return iRet;
        }

        /// <summary>
        /// Passes when the account or its domain list is missing; otherwise at least one account
        /// domain must accept the URL through MyTools.ValidateShowUrl.
        /// </summary>
        private bool ValidateShowUrl(string showUrl)
        {
            if (null != aAccount && null != aAccount.domains)
            {
                int _iflag = 0;
                foreach (string _domain in aAccount.domains)
                {
                    if (MyTools.ValidateShowUrl(showUrl, _domain))
                    {
                        _iflag++;
                    }
                }
                if (_iflag == 0)
                {
                    return false;
                }
            }
            return true;
        }

        // 设置暂停标志
        private bool matchPause(MyIdeaModel model)
        {
            // Accepts the paused and not-paused values from CommonMethod.GetPauseValue; anything
            // else, including a missing column, is replaced by the not-paused value. The false
            // return sets no Reason, so modelMatch still passes the line.
            bool iRet = true;
            if (model.Pause == CommonMethod.GetPauseValue(true))
            {
                iRet = true;
            }
            else if (model.Pause == CommonMethod.GetPauseValue(false))
            {
                iRet = true;
            }
            else
            {
                model.Pause = CommonMethod.GetPauseValue(false);
                iRet = false;
            }

            return iRet;
        }

        private bool ContainIdea(MyIdeaModel model)
        {
            bool isExist = false;
            StringBuilder sb = new StringBuilder();
            sb.Append(model.PlanName).Append("\u0003")
                .Append(model.GroupName).Append("\u0003")
                .Append(model.IdeaName).Append("\u0003")
                .Append(model.DescOne).Append("\u0003")
                .Append(model.DescTwo).Append("\u0003")
                .Append(model.VisitorURL).Append("\u0003")
                .Append(model.ShowURL);

            string dataKey = sb.ToString();
            if (_idea_Set.Contains(dataKey))
            {
                isExist = true;
            }
            else
            {
                _idea_Set.Add(dataKey);
            }

            return isExist;
        }

        /// <summary>
        /// Without an account every URL passes; otherwise MyTools.ValidateDomain decides against
        /// the account's domains.
        /// </summary>
        private bool ContainDomains(string url)
        {
            if (aAccount == null)
            {
                return true;
            }
            return MyTools.ValidateDomain(aAccount.domains, url, true);
        }

        /// <summary>
        /// Closing while the worker runs requests cancellation; DoWork sees the request before its
        /// next line and returns.
        /// </summary>
        private void MyIdeasChecking_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.backgroundWorker.IsBusy)
            {
                this.backgroundWorker.CancelAsync();
            }
        }
    }
}
