/*
 * Checks a batch of keyword lines in the background while a small progress dialog is shown,
 * sorting each line into new keywords, updates to existing keywords, or errors. Load fetches the
 * current account and starts the BackgroundWorker. DoWork splits each line into columns, takes the
 * plan and group either from the objects passed to the constructor or from batched name lookups,
 * builds a MyKeyWordModel and hands it to modelMatch. modelMatch runs the match* checks in a fixed
 * order, and each check runs only while Reason is still empty. The checks also fill in defaults,
 * detect keywords that already exist and record unknown plan or group names in NewGroup_List. The
 * caller reads the lists after the dialog closes itself with OK or Cancel in RunWorkerCompleted.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RENNOTIA.Common;
using RENNOTIA.Model;
using Melrorix.Language;
using Melrorix.Windows.Properties;
using Melrorix.MyControl;
using Melrorix.Windows.MyClass;
using RENNOTIA.Bll;
using RENNOTIA.DalSqlite;
using RENNOTIA.BizConst.Constants;
#endregion
namespace Melrorix.Windows
{
    /// <summary>
    ///     验证关键词是否数据正确。
    /// </summary>
    public class MyKeyWordAddsChecking : MyDialogForm
    {
        /// <summary>
        /// Total number of input lines, used as the denominator of the progress label; blank lines
        /// are counted here even though DoWork skips them.
        /// </summary>
        private int iMaxnum;
        private MPlan _planInfo;
        private MGroup _groupInfo;
        /// <summary>
        /// Raw input lines. After splitting, column 0 is the plan name, 1 the group name, 2 the
        /// keyword, 3 the match type, 4 the price, 5 the PC URL, 6 the mobile URL and 7 the pause
        /// state.
        /// </summary>
        private string[] _keyWords;
        private List<MyKeyWordModel> _keyWords_Add_List;
        private List<MyKeyWordModel> _keyWords_Update_List;
        private List<MyKeyWordModel> _error_List;
        private List<MyKeyWordModel> _newGroup_List;
        /// <summary>
        /// Keys already seen by ContainKeyWord, each built from plan name, group name and
        /// upper-cased keyword. The set lives as long as the dialog, so a repeat anywhere later in
        /// the batch is caught.
        /// </summary>
        HashSet<String> temp;
        private string iCheckingMessage = string.Empty;
        private MAccount aAccount;
        /// <summary>
        /// Plan name to plan, filled only in the name-lookup branch of DoWork; it stays null when a
        /// plan and group were passed in.
        /// </summary>
        private Dictionary<string, MPlan> planNameDict;
        /// <summary>
        /// Group name to every group with that name among the looked-up plans, because one group
        /// name can exist under several plans. Callers pick the entry whose Planuuid matches. It
        /// stays null in the direct branch, and matchPrice relies on that to tell the two branches
        /// apart.
        /// </summary>
        private Dictionary<string, List<MGroup>> grpNameDict;
        /// <summary>
        /// Price format check: digits, then optionally one more character and further digits. For
        /// example "12" and "12.5" pass, while "abc" and "-1" fail.
        /// </summary>
        Regex reg = new Regex("^\\d+.?\\d*$"); //数字
        Regex regWord = new Regex("\\u0003|\\u000d|｜|＠|@|\\|＼|●|♥|♦|▉|【|】|『|』|○|●|△|▲|◎|☆|★|◇|◆|□|■|▽|▼|⊙|¤");
        /// <summary>
        /// Any single one of these punctuation or symbol characters, in ASCII or full-width form,
        /// makes a keyword invalid in matchKeyWordName.
        /// </summary>
        Regex wordReg = new Regex("\\u007c|\uff5c|\\^|\\$|\\?|\uff1f|\uff3b|\uff3d|\\[|\\]|\\{|\uff5b|\\}|\uff5d|\\|\uff3c|\uffe5|,|\uff0c|;|；|@|\uff20|。|：|:|！|!|、|\\?|'|‘|’|“|”|\"|=|【|】|<|>|＜|＞|《|》|~|～|•"); 
        /// <summary>
        /// The pattern is not anchored, so IsMatch only needs a dotted run such as "example.com",
        /// optionally followed by a path, somewhere in the string.
        /// </summary>
        Regex URLReg = new Regex("([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?"); 

        
        /// <summary>
        /// 获取可移动关键词码列表
        /// </summary>
        public List<MyKeyWordModel> KeyWords_Add_List
        {
            get { return _keyWords_Add_List; }
        }

        /// <summary>
        /// 获取可修改关键词码列表
        /// </summary>
        public List<MyKeyWordModel> KeyWords_Update_List
        {
            // Holds rows whose keyword already exists in the target group. matchKeyWordName finds
            // these case-insensitively, sets New to false and copies the existing keyword's UuID.
            get { return _keyWords_Update_List; }
        }

        /// <summary>
        /// 获取错误关键词码列表
        /// </summary>
        public List<MyKeyWordModel> Error_List
        {
            get { return _error_List; }
        }

        /// <summary>
        /// 新建分组名称列表
        /// </summary>
        public List<MyKeyWordModel> NewGroup_List
        {
            // Mixes two kinds of entries: plan-only models that carry just a PlanName, and full
            // row models for plan/group pairs that could not be resolved. Each plan/group pair is
            // added at most once.
            get { return _newGroup_List; }
        }

        /// <summary>
        /// Existing keywords per group uuid, loaded once per run in DoWork. matchKeyWordName,
        /// matchPrice and matchPause read it to find a keyword that is already stored.
        /// </summary>
        private Dictionary<string, List<MKeyWord>> allKeywordInGroupDictionary = new Dictionary<string, List<MKeyWord>>();
        /// <summary>
        /// Scratch list that each lookup reassigns from the dictionary, so it holds whichever group
        /// was read last.
        /// </summary>
        private List<MKeyWord> allKeywordInGroup = new List<MKeyWord>();
        private DBKey aDbkey;
        /// <summary>
        /// Cache for the plan lookup in matchKeyWordName when no plan was passed in. It starts as
        /// an empty MPlan, so the first uuid comparison differs and triggers a real lookup.
        /// </summary>
        private MPlan plan4NameMatch = new MPlan();
        /// <summary>
        /// Candidate plans for that cached lookup: every plan found by name in the lookup branch of
        /// DoWork.
        /// </summary>
        private List<MPlan> planList = new List<MPlan>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar_jindu;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Label label_checking_message;

        /// <summary>
        ///     初始化 MyGroupAddsChecking
        /// </summary>
        public MyKeyWordAddsChecking(MPlan planInfo, MGroup groupInfo, String[] keyWords)
        {
            // LanguageUpdate must run after InitializeComponent, because it writes to the label
            // created there.
            InitializeComponent();
            LanguageUpdate();
            _keyWords = keyWords;
            _planInfo = planInfo;
            _groupInfo = groupInfo;
            // Maximum equals the line count. The largest progress value ever reported is i + 1
            // with i below Length, so setting Value never exceeds it.
            progressBar_jindu.Maximum = keyWords.Length;
            progressBar_jindu.Value = 0;
            iMaxnum = (keyWords == null ? 0 : keyWords.Length);
            // Uses the format built by LanguageUpdate; with 250 lines the label reads the
            // localized prefix followed by "(0/250)".
            label_checking_message.Text = string.Format(iCheckingMessage, 0, iMaxnum);
            _keyWords_Add_List = new List<MyKeyWordModel>();
            _keyWords_Update_List = new List<MyKeyWordModel>();
            _error_List = new List<MyKeyWordModel>();
            _newGroup_List = new List<MyKeyWordModel>();
            // A fresh duplicate set per dialog means duplicates are only detected within this one
            // batch.
            temp = new HashSet<string>();
        }
        /// <summary>
        /// 更新本窗体显示文字。
        /// </summary>
        private void LanguageUpdate()
        {
            HeaderText = AppLanguage.MyGroupAddsChecking_Title;
            // The "({0}/{1})" placeholders are later filled with the processed count and the
            // total.
            iCheckingMessage = AppLanguage.MyGroupAddsChecking_Label_Message + "({0}/{1})";
            label_checking_message.Text = string.Format(iCheckingMessage, 0, 0);
        }

        /// <summary>
        ///     窗体显示事件
        /// </summary>
        private void MyGroupAddsChecking_Load(object sender, EventArgs e)
        {
            // Every B* query in this class is made with this key, which is built from the current
            // account's id.
            aDbkey = new DBKey {Type = DBType.Melrorix, Key = BAccount.CurrentAccount.AccountID.ToString()};
            if (BUser.CurrentUser != null)
            {
                // aAccount stays null when no user is logged in, and ContainDomains then accepts
                // any URL.
                aAccount = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);
            }
            if (!backgroundWorker.IsBusy)
            {
                // The IsBusy guard keeps a repeated Load from starting the worker a second time,
                // which would throw.
                backgroundWorker.RunWorkerAsync(); //运行
            }
        }


        /// <summary>
        /// 关键字检查处理
        /// 
        /// 添加关键字逻辑：
        /// 1，如果传入的计划不为空，则尝试直接匹配。
        /// 2，如果传入的计划为空，则只能查询名称匹配的信息。
        /// 3，计划名称匹配不上，则全部添加失败。（计划可扩充为按传入计划无法匹配）
        /// 
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_planInfo != null && _groupInfo != null)
            {
                // Direct branch: one query loads the existing keywords of the passed group. If the
                // group has none, the TryGetValue fallback leaves an empty list instead of null.
                allKeywordInGroupDictionary = BKeyWord.GetKeywordsByGroupId(aDbkey, new String[] { _groupInfo.Groupuuid });//一个分组下的关键词
                if (!allKeywordInGroupDictionary.TryGetValue(_groupInfo.Groupuuid, out allKeywordInGroup))
                {
                    allKeywordInGroup = new List<MKeyWord>();//一个分组下的关键词
                }

                planList.Add(_planInfo);

                for (int i = 0; i < _keyWords.Length; i++)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        return;
                    }

                    // Blank lines produce no model and end up in no list, but they still count
                    // toward the total shown in the label.
                    if (_keyWords[i].Trim().Length == 0)
                    {
                        continue;
                    }

                    MyKeyWordModel model = new MyKeyWordModel();
                    // In this branch columns 0 and 1 are ignored, because the plan and group come
                    // from the passed objects.
                    String[] dataItem = ReadCSVBase.GetLineItem(_keyWords[i]);//dataItem 从00序号开始起

                    model.PlanID = _planInfo.CpcPlanId;
                    model.PlanUuid = _planInfo.Planuuid;
                    model.PlanName = _planInfo.CpcPlanName;
                    model.GroupUuid = _groupInfo.Groupuuid;
                    model.GroupID = _groupInfo.GroupID;
                    model.GroupName = _groupInfo.GroupName;
                    // A line with fewer than three columns gets a null keyword, which
                    // matchKeyWordName then reports as empty.
                    model.KeyWordName = dataItem.Length > 2 ? (MyTools.ReplaceSpace(dataItem[2].Trim())) : null;
                    model.MatchType = dataItem.Length > 3 ? ((dataItem[3].Trim())) : null;
                    model.Price = dataItem.Length > 4 ? ((dataItem[4].Trim())) : null;
                    model.OldPrice = model.Price;
                    // A missing price column marks the row as using the group price. matchPrice
                    // replaces both values when the price is blank.
                    model.IsGroupPrice = dataItem.Length <= 4;
                    // A Chinese full stop "。" is turned into "." so a URL typed with it still
                    // passes the URL pattern.
                    model.VisitorURL = dataItem.Length > 5 ? (MyTools.ReplaceSpace(dataItem[5].Trim())).Replace("。", ".") : null;
                    model.MobileVisitUrl = dataItem.Length > 6 ? (MyTools.ReplaceSpace(dataItem[6].Trim())).Replace("。", ".") : null;
                    model.Pause = dataItem.Length > 7 ? ((dataItem[7].Trim())) : null;

                    // Every row starts as new. Only matchKeyWordName flips this when the keyword
                    // already exists, which routes the row to the update list.
                    model.New = true;

                    // A URL without an http or https scheme gets the HTTP prefix. matchVisitorURL
                    // strips exactly that prefix again before pattern matching.
                    if (!String.IsNullOrEmpty(model.VisitorURL)
                        && !model.VisitorURL.StartsWith(CpcConstants.HTTP_URL_PROTOCOL)
                        && !model.VisitorURL.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.VisitorURL = CpcConstants.HTTP_URL_PROTOCOL + model.VisitorURL;
                    }
                    if (!String.IsNullOrEmpty(model.MobileVisitUrl)
                        && !model.MobileVisitUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL)
                        && !model.MobileVisitUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.MobileVisitUrl = CpcConstants.HTTP_URL_PROTOCOL + model.MobileVisitUrl;
                    }

                    if (modelMatch(model))
                    {
                        if (model.New)
                        {
                            _keyWords_Add_List.Add(model);
                        }
                        else
                        {
                            _keyWords_Update_List.Add(model);
                        }
                    }
                    else
                    {
                        _error_List.Add(model);
                    }

                    // Progress is reported every 500 lines. With 1,234 lines, reports arrive at
                    // 500 and 1000 only, and the remainder is never reported.
                    if ((i + 1) % 500 == 0)
                    {
                        backgroundWorker.ReportProgress(i + 1, string.Empty);
                    }
                }
            }
            else
            {
                #region 先获取所有计划名称、分组名称，然后查询所有分组下的关键词，一次性遍历匹配
                // Name-lookup branch: names are collected first so that plans, groups and existing
                // keywords can each be fetched in a single query instead of once per line.
                HashSet<string> gids = new HashSet<string>();
                HashSet<string> planNameSet = new HashSet<string>();
                HashSet<string> groupNameSet = new HashSet<string>();
                foreach (string lineString in _keyWords)
                {
                    string[] dataItems = ReadCSVBase.GetLineItem(lineString);
                    // Lines missing a plan or group name are skipped in this pre-pass only. The
                    // main loop below still processes them and gives them a Reason.
                    if (dataItems.Length <= 0 || dataItems[0].Trim() == string.Empty || dataItems.Length <= 1 || dataItems[1].Trim() == string.Empty)
                    {
                        continue;
                    }

                    string planName = MyTools.ReplaceSpace(dataItems[0].Trim());
                    if (string.IsNullOrEmpty(planName))
                    {
                        continue;
                    }
                    if (!planNameSet.Contains(planName))
                    {
                        planNameSet.Add(planName);
                    }

                    string groupName = MyTools.ReplaceSpace(dataItems[1].Trim());
                    if (!string.IsNullOrEmpty(groupName))
                    {
                        if (!groupNameSet.Contains(groupName))
                        {
                            groupNameSet.Add(groupName);
                        }
                    }
                }

                // Lines whose plan name is not returned here keep an empty PlanUuid, which later
                // sends them to matchPlanName.
                planNameDict = BPlan.GetPlansByNames(aDbkey, new List<string>(planNameSet).ToArray());
                List<String> planIdList = new List<string>();
                   // The collected plan uuids limit the group query to groups inside the plans
                   // that were actually found.
                   foreach(string planName in planNameDict.Keys){
                       planList.Add(planNameDict[planName]);
                       planIdList.Add(planNameDict[planName].Planuuid);
                   }

                grpNameDict = BGroup.GetGroupsByNames(aDbkey, new List<string>(groupNameSet).ToArray(), planIdList.ToArray());

                //遍历传入的关键词，看包含的计划，分组，获取所有的分组ID
                foreach (string lineString in _keyWords)
                {
                    string[] dataItems = ReadCSVBase.GetLineItem(lineString);
                    if (dataItems.Length <= 0 || dataItems[0].Trim() == string.Empty || dataItems.Length <= 1 || dataItems[1].Trim() == string.Empty)
                    {
                        continue;
                    }

                    string planName = MyTools.ReplaceSpace(dataItems[0].Trim());
                    if (string.IsNullOrEmpty(planName))
                    {
                        continue;
                    }

                    MPlan plan = null;
                    planNameDict.TryGetValue(planName, out plan);
                    if (plan != null)
                    {
                        string groupName = MyTools.ReplaceSpace(dataItems[1].Trim());
                        if (!string.IsNullOrEmpty(groupName))
                        {
                            List<MGroup> grps;
                            grpNameDict.TryGetValue(groupName, out grps);
                            if (grps != null)
                            {
                                // Of all groups sharing this name, only the one belonging to the
                                // line's plan counts.
                                MGroup group = grps.Find(grp => grp.Planuuid == plan.Planuuid);
                                if (group != null)
                                {
                                    gids.Add(group.Groupuuid);
                                    _groupInfo = group;
                                }

                            }
                        }
                    }
                }
                //根据传入的列表查询所有分组的关键词
                if (gids.Count > 0)
                {
                    // Existing keywords are loaded only when at least one group resolved.
                    // Otherwise the dictionary stays empty, and the Count > 0 checks in the match
                    // methods skip the existing-keyword lookups.
                    allKeywordInGroupDictionary = BKeyWord.GetKeywordsByGroupId(aDbkey, new List<string>(gids).ToArray());//一个分组下的关键词
                }
                #endregion

                for (int i = 0; i < _keyWords.Length; i++)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        return;
                    }

                    if (_keyWords[i].Trim().Length == 0)
                    {
                        continue;
                    }

                    MyKeyWordModel model = new MyKeyWordModel();
                    string[] dataItems = ReadCSVBase.GetLineItem(_keyWords[i]);//从00起序号
                    // Missing-name messages build up here. If both names are missing, the reason
                    // becomes the plan message, "，", then the group message.
                    string reason = string.Empty;

                    if (dataItems.Length > 0 && dataItems[0].Trim() != string.Empty)
                    {
                        model.PlanName = (MyTools.ReplaceSpace(dataItems[0].Trim()));
                    }
                    else
                    {
                        model.PlanName = null;
                        reason = (MyExceptionErrorCode.GetErrorMessage(1005002)) + "，";
                    }
                    if (dataItems.Length > 1 && dataItems[1].Trim() != string.Empty)
                    {
                        model.GroupName = (MyTools.ReplaceSpace(dataItems[1].Trim()));
                    }
                    else
                    {
                        model.GroupName = null;
                        reason += (MyExceptionErrorCode.GetErrorMessage(1010002));
                    }

                    // PlanUuid and GroupUuid are filled only when their lookups succeed. An empty
                    // PlanUuid later routes the row to matchPlanName, and an empty GroupUuid with
                    // a known plan routes it to matchGroupName.
                    if (!string.IsNullOrEmpty(model.PlanName))
                    {
                        string planUuid = string.Empty;
                        MPlan plan = null;
                        planNameDict.TryGetValue(model.PlanName, out plan);
                        if (plan != null)
                        {
                            planUuid = plan.Planuuid;
                        }
                        if (!string.IsNullOrEmpty(planUuid))
                        {
                            model.PlanUuid = planUuid;

                            List<MGroup> grps = null;
                            if (model.GroupName != null)
                            {
                                grpNameDict.TryGetValue(model.GroupName, out grps);
                            }
                            if (grps != null)
                            {
                                MGroup group = grps.Find(grp => grp.Planuuid == model.PlanUuid);
                                if (group != null)
                                {
                                    model.GroupUuid = group.Groupuuid;
                                }
                            }
                        }
                    }

                    // Because the Reason is already set when a name is missing, modelMatch skips
                    // every other check for that row and it lands in the error list.
                    model.Reason = reason.TrimEnd('，');
                    model.KeyWordName = dataItems.Length > 2 ? (MyTools.ReplaceSpace(dataItems[2].Trim())) : null;
                    model.MatchType = dataItems.Length > 3 ? ((dataItems[3].Trim())) : null;
                    model.Price = dataItems.Length > 4 ? ((dataItems[4].Trim())) : null;
                    model.OldPrice = model.Price;
                    model.IsGroupPrice = dataItems.Length <= 4;
                    model.VisitorURL = dataItems.Length > 5 ? (MyTools.ReplaceSpace(dataItems[5].Trim())).Replace("。", ".") : null;
                    model.MobileVisitUrl = dataItems.Length > 6 ? (MyTools.ReplaceSpace(dataItems[6].Trim())).Replace("。", ".") : null;
                    model.Pause = dataItems.Length > 7 ? ((dataItems[7].Trim())) : null;

                    model.New = true;

                    if (!String.IsNullOrEmpty(model.VisitorURL)
                        && !model.VisitorURL.StartsWith(CpcConstants.HTTP_URL_PROTOCOL)
                        && !model.VisitorURL.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.VisitorURL = CpcConstants.HTTP_URL_PROTOCOL + model.VisitorURL;
                    }
                    if (!String.IsNullOrEmpty(model.MobileVisitUrl)
                        && !model.MobileVisitUrl.StartsWith(CpcConstants.HTTP_URL_PROTOCOL)
                        && !model.MobileVisitUrl.StartsWith(CpcConstants.HTTPS_URL_PROTOCOL))
                    {
                        model.MobileVisitUrl = CpcConstants.HTTP_URL_PROTOCOL + model.MobileVisitUrl;
                    }

                    if (modelMatch(model))
                    {
                        if (model.New)
                        {
                            _keyWords_Add_List.Add(model);
                        }
                        else
                        {
                            _keyWords_Update_List.Add(model);
                        }
                    }
                    else
                    {
                        _error_List.Add(model);
                    }

                    if ((i + 1) % 500 == 0)
                    {
                        backgroundWorker.ReportProgress(i + 1, string.Empty);
                    }

                }
            }
        }

        /// <summary>
        ///     返回处理的进度信息
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Reports arrive only at multiples of 500, so the label text changes at 1000, 2000
                // and so on (500 % 200 = 100, 1000 % 200 = 0), while the bar moves at every
                // report.
                if ((e.ProgressPercentage % 200)==0)
                {
                    label_checking_message.Text = string.Format(iCheckingMessage, e.ProgressPercentage, iMaxnum);
                    label_checking_message.Refresh();
                }
                progressBar_jindu.Value = e.ProgressPercentage;
                if (e.ProgressPercentage == 1)
                {
                    this.Refresh();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///     窗体消息处理后，窗体关闭
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result is OK only when DoWork finished without an exception and without a
            // completed cancellation. The caller should read the result lists only in that case.
            DialogResult = (e.Error == null && !e.Cancelled) ? DialogResult.OK : DialogResult.Cancel;
            MyTools.FormClose(this); // 验证已完成，不显示，自动关闭。(汇报了错误信息，发现有哪些未通过)
        }

        #region matchMatchType

        /// <summary>
        /// 匹配关键词所有数据的合法性
        /// </summary>
        private bool modelMatch(MyKeyWordModel model)
        {
            // The first failing check sets Reason, and every later check is then skipped, so a row
            // carries exactly one error message. The defaults the earlier checks filled in stay on
            // the model.
            bool isEnd = false;

            //匹配方式 .
            if (string.IsNullOrEmpty(model.Reason))
            {
                matchMatchType(model);
            }
            //价格判断 .
            if (string.IsNullOrEmpty(model.Reason))
            {
                matchPrice(model);
            }
            //访问URL判断.
            if (string.IsNullOrEmpty(model.Reason))
            {
                matchVisitorURL(model);
            }
            //移动URL判断.
            if (string.IsNullOrEmpty(model.Reason))
            {
                matchVisitorURL4Mobile(model);
            }
            //是否暂停 .
            if (string.IsNullOrEmpty(model.Reason))
            {
                matchPause(model);
            }
            //关键词 .
            if (string.IsNullOrEmpty(model.Reason))
            {
                matchKeyWordName(model);
            }
            //计划名称 .
            if (string.IsNullOrEmpty(model.PlanUuid))
            {
                // Plan-name checks run only when the plan lookup failed. In the direct branch
                // PlanUuid is always set, so this step never runs there.
                if (string.IsNullOrEmpty(model.Reason))
                {
                    matchPlanName(model);
                }
            }
            //组名称 .
            if (!String.IsNullOrEmpty(model.PlanUuid) && string.IsNullOrEmpty(model.GroupUuid))
            {
                // Group-name checks run only for a known plan whose group could not be resolved.
                if (string.IsNullOrEmpty(model.Reason))
                {
                    matchGroupName(model);
                }
            }

            // The result depends only on Reason, not on the individual checks' return values,
            // which are ignored.
            if (string.IsNullOrEmpty(model.Reason))
            {
                isEnd = true;
            }

            return isEnd;
        }

        #endregion

        #region matchPackage

        /// <summary>
        /// 匹配计划名称的合法性
        /// </summary>
        private bool matchPlanName(MyKeyWordModel model)
        {
            // Reached only when the plan name did not resolve. An empty name or one over 36 bytes
            // under Encoding.Default sets a Reason, so multi-byte characters use up the limit
            // faster.
            bool isEnd = true;

            if (string.IsNullOrEmpty(model.PlanName))
            {
                isEnd = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1005002);
            }
            else if (Encoding.Default.GetBytes(model.PlanName).Length > 36)
            {
                isEnd = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1005003);
            }
            else if (BUser.CurrentUser != null)
            {
                MPlan plan = null;
                planNameDict.TryGetValue(model.PlanName, out plan);
                
                // PlanUuid is empty whenever this method runs, so a found plan normally fails this
                // comparison and the else branch records the name.
                if (plan != null && plan.Planuuid == model.PlanUuid)
                {
                    model.PlanID = plan.CpcPlanId;
                }
                else
                {
                    // 将分组信息保存起来 以提示用户
                    bool isPlanExist = false;
                    // A plan-only entry is added once per unknown plan name, so the caller can
                    // list which plans are missing.
                    foreach (MyKeyWordModel item in _newGroup_List)
                    {
                        if (item.PlanName == model.PlanName)
                        {
                            isPlanExist = true;
                            break;
                        }
                    }

                    if (!isPlanExist)
                    {
                        MyKeyWordModel aMyKeyWordModel = new MyKeyWordModel {PlanName = model.PlanName};
                        _newGroup_List.Add(aMyKeyWordModel);
                    }

                    // The row itself is then added once per plan/group pair. No Reason is set, so
                    // modelMatch accepts the row and it goes to the add list without a PlanUuid.
                    bool isNew = true;
                    foreach (MyKeyWordModel item in _newGroup_List)
                    {
                        if (item.GroupName == model.GroupName && item.PlanName == model.PlanName)
                        {
                            isNew = false;
                            break;
                        }
                    }

                    if (isNew)
                    {
                        _newGroup_List.Add(model);
                    }
                }
            }

            return isEnd;
        }

        #endregion

        #region matchGroupName

        /// <summary>
        /// 匹配组名称的合法性
        /// </summary>
        private bool matchGroupName(MyKeyWordModel model)
        {
            // Reached for a known plan whose group did not resolve. An empty name or one over 30
            // bytes fails; otherwise the row is recorded in NewGroup_List and accepted.
            var isEnd = true;

            if (string.IsNullOrEmpty(model.GroupName))
            {
                isEnd = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1010002);
            }
            else if (Encoding.Default.GetBytes(model.GroupName).Length > 30)
            {
                isEnd = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1010003);
            }
            else if (!string.IsNullOrEmpty(model.PlanUuid))
            {
                MGroup group = null;
                List<MGroup> grps = null;
                // GroupID is copied only if a same-named group is found under the row's plan.
                grpNameDict.TryGetValue(model.GroupName, out grps);
                if (grps != null)
                {
                    group = grps.Find(grp => grp.Planuuid == model.PlanUuid);
                }
                
                if (group != null)
                {
                    model.GroupID = group.GroupID;
                }
                bool isNew = true;

                foreach (MyKeyWordModel item in _newGroup_List)
                {
                    if (item.GroupName == model.GroupName && item.PlanName == model.PlanName)
                    {
                        isNew = false;
                        break;
                    }
                }

                if (isNew)
                {
                    _newGroup_List.Add(model);
                }
            }


            // On failure, the specific message set above is replaced with one fixed text, so the
            // caller never sees which of the two group rules failed.
            if (!isEnd)
            {
                model.Reason = "无法被识别";
            }

            return isEnd;
        }



        #endregion

        #region matchKeyWordName

        /// <summary>
        /// 匹配关键词名称的合法性
        /// </summary>
        private bool matchKeyWordName(MyKeyWordModel model)
        {
            // Returns false without a Reason when either name is missing. In practice those rows
            // already carry a Reason from DoWork, so this method is not reached for them.
            var isEnd = true;

            if (string.IsNullOrEmpty(model.PlanName) || string.IsNullOrEmpty(model.GroupName))
            {
                isEnd = false;
                return isEnd;
            }

            if (model.KeyWordName != null) 
            {
                model.KeyWordName = model.KeyWordName.Trim();
            }

            // The checks run in order: empty, forbidden characters, over 40 bytes, duplicate
            // within the batch, on the plan's negative-word lists, and finally whether the keyword
            // already exists in the group.
            if (string.IsNullOrEmpty(model.KeyWordName))
            {
                isEnd = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1020002);
            }
            else if (wordReg.IsMatch(model.KeyWordName))
            {
                isEnd = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1020003);
            }
            else if (Encoding.Default.GetBytes(model.KeyWordName).Length > 40)
            {
                isEnd = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1020004);
            }
            else if (ContainKeyWord(model))
            {
                // ContainKeyWord records the key on first sight. Rows rejected by an earlier check
                // are never recorded, so they cannot make a later row count as a duplicate.
                isEnd = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1020007);
            }
            else if (!string.IsNullOrEmpty(model.PlanUuid))
            {
                MPlan plan = null;
                if (_planInfo != null)
                {
                    plan = _planInfo;
                }
                else
                {
                    // The cached plan is replaced only when the row's plan changes. Consecutive
                    // rows from the same plan therefore reuse one Find result.
                    if(!string.IsNullOrEmpty(model.PlanUuid) && model.PlanUuid != plan4NameMatch.Planuuid)
                    {
                        plan4NameMatch = planList.Find(x => x.Planuuid == model.PlanUuid);
                    }
                    plan = plan4NameMatch;
                }
                // Null negative-word lists are replaced with a one-entry placeholder array stored
                // back on the plan, so getContain always receives an array.
                if (plan.NegativeWords == null)
                {
                    plan.NegativeWords = new string[]{"[\"\"]"};
                }
                if (plan.ExactNegativeWords == null)
                {
                    plan.ExactNegativeWords = new string[]{"[\"\"]"};
                }
                // Matches against either the negative or the exact-negative list reject the
                // keyword, using whole-string comparison that ignores case.
                if (plan != null
                    && (getContain(plan.NegativeWords, model.KeyWordName)
                        || getContain(plan.ExactNegativeWords, model.KeyWordName)))
                {
                    model.Reason = MyExceptionErrorCode.GetErrorMessage(1020037);
                    isEnd = false;
                }
                else
                {
                    if (allKeywordInGroupDictionary.Count > 0 && !string.IsNullOrEmpty(model.GroupUuid))
                    {
                        if (!allKeywordInGroupDictionary.TryGetValue(model.GroupUuid, out allKeywordInGroup))
                        {
                            allKeywordInGroup = new List<MKeyWord>();
                        }
                        // The existing keyword is found case-insensitively; for example "Shoes"
                        // matches a stored "shoes". The row then becomes an update carrying the
                        // stored keyword's id.
                        MKeyWord keyword = allKeywordInGroup.Find(x => x.Cpc.ToLower() == model.KeyWordName.ToLower());
                        if (keyword != null)
                        {
                            model.UuID = MyConvert.ToLong(keyword.KeyWorduuid);
                            model.New = false;
                        }
                    }
                }
            }
            else
            {
                isEnd = true;
            }
            return isEnd;
        }

        /// <summary>
        /// 在指定串数组中是否包含指定的串。
        /// </summary>
        /// <param name="array">指定的商定串</param>
        /// <param name="item">需检测的串</param>
        /// <returns>(True)表示找到，否则False</returns>
        private bool getContain(string[] array, string item)
        {
            // Null or empty arrays never match, and null or whitespace-only entries are skipped,
            // so placeholder entries cannot match a blank keyword.
            if (array == null || array.Length < 1)
            {
                return false;
            }

            foreach (string str in array)
            {
                if (!string.IsNullOrEmpty(str) && !string.IsNullOrEmpty(str.Trim()) && string.Compare(str, item, true) == 0)//忽略大小写进行比较 
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region matchPrice

        /// <summary>
        /// 匹配价格的合法性
        /// </summary>
        private bool matchPrice(MyKeyWordModel model)
        {
            // A blank price is filled from, in order: the existing keyword with the same text
            // (compared with case), the row's group MaxPrice, or a default MKeyWord. A given price
            // must match the pattern and fall in the range 0 < price ≤ 999.99.
            var isEnd = true;

            MKeyWord keyWord = null;

            if (string.IsNullOrEmpty(model.Price))
            {
                if (allKeywordInGroupDictionary.Count > 0 && !string.IsNullOrEmpty(model.GroupUuid))
                {
                    if (!allKeywordInGroupDictionary.TryGetValue(model.GroupUuid, out allKeywordInGroup))
                    {
                        allKeywordInGroup = new List<MKeyWord>();
                    }
                    // This lookup is case-sensitive, unlike the existence check in
                    // matchKeyWordName.
                    keyWord = allKeywordInGroup.Find(x => x.Cpc == model.KeyWordName);
                }
                if ((keyWord == null))
                {
                    // In the direct branch grpNameDict is null, so the passed group is used. In
                    // the name branch the group is searched by GroupUuid, and stays null when the
                    // row's group did not resolve.
                    MGroup priceGroup = _groupInfo;
                    if (grpNameDict != null)
                    {
                        priceGroup = null;
                        List<MGroup> priceGrps;
                        if (model.GroupName != null && grpNameDict.TryGetValue(model.GroupName, out priceGrps) && priceGrps != null)
                        {
                            priceGroup = priceGrps.Find(grp => grp.Groupuuid == model.GroupUuid);
                        }
                    }
                    if (priceGroup != null)
                    {
                        // A group-price row takes the group's MaxPrice. OldPrice keeps its
                        // previous value here, unlike the other two fills.
                        model.Price = priceGroup.MaxPrice.ToString();
                        model.IsGroupPrice = true;
                    }
                    else
                    {
                        MKeyWord kw = new MKeyWord();
                        // Price and IsGroupPrice come from a default-constructed MKeyWord.
                        model.Price = kw.Price.ToString();
                        model.OldPrice = model.Price;
                        model.IsGroupPrice = kw.IsGroupPrice;
                    }  
                }
                else
                {
                    model.Price = keyWord.Price.ToString();
                    model.OldPrice = keyWord.Price.ToString();
                    model.IsGroupPrice = keyWord.IsGroupPrice;
                }
            }
            else if (!reg.IsMatch(model.Price))
            {
                isEnd = false;
                model.Reason = MyExceptionErrorCode.GetErrorMessage(1020012);
            }
            else
            {
                // The price is normalised to two decimals, e.g. "5" becomes "5.00", before the
                // range checks.
                model.Price = (MyTools.MyToDouble(model.Price)).ToString("0.00");
                // "1000" becomes 1000.00 and fails the upper limit; "0" becomes 0.00 and fails the
                // lower limit. Both failures use the same message.
                if (Convert.ToDouble(model.Price) > 999.99)
                {
                    isEnd = false;
                    model.Reason = MyExceptionErrorCode.GetErrorMessage(1020011);
                }
                else if (Convert.ToDouble(model.Price) <= 0)
                {
                    isEnd = false;
                    model.Reason = MyExceptionErrorCode.GetErrorMessage(1020011);
                }
                else
                {
                    isEnd = true;
                }
            }

            return isEnd;
        }

        #endregion

        #region matchVisitorURL

        /// <summary>
        /// 匹配访问URL的合法性
        /// </summary>
        private bool matchVisitorURL(MyKeyWordModel model)
        {
            bool isEnd = true;

            if (!string.IsNullOrEmpty(model.VisitorURL))
            {
                string visitUrl = model.VisitorURL.StartsWith("http://") ? model.VisitorURL.Substring(7) : model.VisitorURL;
                if (!URLReg.IsMatch(visitUrl))
                {
                    isEnd = false;
                    model.Reason = MyExceptionErrorCode.GetErrorMessage(1020014);
                }
                else if (Encoding.Default.GetBytes(model.VisitorURL).Length < 9 || Encoding.Default.GetBytes(model.VisitorURL).Length > 1024)
                {
                    isEnd = false;
                    model.Reason = MyExceptionErrorCode.GetErrorMessage(1020013);
                }
                else if (!ContainDomains(model.VisitorURL))
                {
                    isEnd = false;
                    model.Reason = MyExceptionErrorCode.GetErrorMessage(1020015);
                }
            }

            return isEnd;
        }

        #endregion

        /// <summary>
        /// 匹配移动URL的合法性
        /// </summary>
        /// <param name="model">对象</param>
        /// <returns></returns>
        private bool matchVisitorURL4Mobile(MyKeyWordModel model)
        {
            // Same rules as matchVisitorURL, applied to the mobile URL with mobile-specific error
            // messages.
            bool isEnd = true;
            if (!string.IsNullOrEmpty(model.MobileVisitUrl))
            {
                string visitUrl = model.MobileVisitUrl.StartsWith("http://") ? model.MobileVisitUrl.Substring(7) : model.MobileVisitUrl;
                if (!URLReg.IsMatch(visitUrl))
                {
                    isEnd = false;
                    model.Reason = MyExceptionErrorCode.GetErrorMessage(1020060);
                }
                else if (Encoding.Default.GetBytes(model.MobileVisitUrl).Length < 9 || Encoding.Default.GetBytes(model.MobileVisitUrl).Length > 1024)
                {
                    isEnd = false;
                    model.Reason = MyExceptionErrorCode.GetErrorMessage(1020059);
                }
                else if (!ContainDomains(model.MobileVisitUrl))
                {
                    isEnd = false;
                    model.Reason = MyExceptionErrorCode.GetErrorMessage(1020061);
                }
            }

            return isEnd;
        }

        #region matchMatchType

        /// <summary>
        /// 匹配推广方式的合法性
        /// </summary>
        private bool matchMatchType(MyKeyWordModel model)
        {
            // Never sets a Reason, so the match type can never reject a row; its return value is
            // ignored. A blank or unrecognised value becomes the value for index 1.
            bool isEnd = false;

            if (string.IsNullOrEmpty(model.MatchType))
            {
                model.MatchType = CommonMethod.GetKeywordMatchMethodValue(1);
                return isEnd;
            }
            // Input that is a prefix of a full value is expanded to that value. The indices are
            // tried in the order 0, 1, 2, so input that is a prefix of several values takes the
            // first one.
            if (CommonMethod.GetKeywordMatchMethodValue(0).StartsWith(model.MatchType)) //精确匹配
            {
                model.MatchType = CommonMethod.GetKeywordMatchMethodValue(0);//"精确匹配";
                isEnd = true;
            }
            else if (CommonMethod.GetKeywordMatchMethodValue(1).StartsWith(model.MatchType)) //短语匹配
            {
                model.MatchType = CommonMethod.GetKeywordMatchMethodValue(1);//"短语匹配";
                isEnd = true;
            }
            else if (CommonMethod.GetKeywordMatchMethodValue(2).StartsWith(model.MatchType)) //广泛匹配
            {
                model.MatchType = CommonMethod.GetKeywordMatchMethodValue(2);//"广泛匹配";
                isEnd = true;
            }
            else
            {
                model.MatchType = CommonMethod.GetKeywordMatchMethodValue(1);
            }
            return isEnd;
        }

        #endregion

        #region matchPause

        /// <summary>
        /// 匹配是否暂停的 合法性
        /// </summary>
        private bool matchPause(MyKeyWordModel model)
        {
            // A blank pause value is copied from an existing keyword with the same text (compared
            // with case). If there is none, it comes from a default-constructed MKeyWord.
            bool isEnd = true;

            if (string.IsNullOrEmpty(model.Pause))
            {
                // keyWord starts non-null, so the else branch below always supplies the value.
                MKeyWord keyWord = new MKeyWord();
                if (allKeywordInGroupDictionary.Count > 0 && !string.IsNullOrEmpty(model.GroupUuid) && allKeywordInGroupDictionary.ContainsKey(model.GroupUuid))
                {
                    MKeyWord kw = allKeywordInGroupDictionary[model.GroupUuid].Find(x => x.Cpc == model.KeyWordName);
                    if (kw != null)
                    {
                        keyWord = kw;
                    }
                }

                if ((keyWord == null))
                {
                    model.Pause = CommonMethod.GetPauseValue(false);
                }
                else
                {
                    model.Pause = CommonMethod.GetPauseValue(keyWord.Pause);
                }
            }

            // Only the exact paused or unpaused text from CommonMethod is accepted.
            if (model.Pause == CommonMethod.GetPauseValue(true))//"暂停"
            {
                isEnd = true;
            }
            else if (model.Pause == CommonMethod.GetPauseValue(false))
            {
                isEnd = true;
            }
            else
            {
                // Any other text is reset to unpaused. No Reason is set and modelMatch ignores the
                // return value, so the row still passes with the unpaused state.
                model.Pause = CommonMethod.GetPauseValue(false);
                isEnd = false;
            }
            return isEnd;
        }

        #endregion

        /// <summary>
        /// 判断文件中是否包含相应的关键词
        /// </summary>
        /// <param name="model">数据模型</param>
        private bool ContainKeyWord(MyKeyWordModel model)
        {
            bool isEd = false;
            StringBuilder builder = new StringBuilder();
            builder.Append(model.PlanName).Append("\u0003").Append(model.GroupName)
                .Append("\u0003").Append(model.KeyWordName.ToUpper());
            string values = builder.ToString();
            if (temp.Contains(values))
            {
                isEd = true;
            }
            else
            {
                temp.Add(values);
            }
            return isEd;
        }

        /// <summary>
        /// 目标网址是否在推广域名范围
        /// </summary>
        /// <param name="url"></param>
        private bool ContainDomains(String url)
        {
            // With no account loaded every URL passes. Otherwise MyTools.ValidateDomain decides
            // against the account's domain list.
            return aAccount == null || MyTools.ValidateDomain(aAccount.domains, url, true);
        }

        /// <summary>
        /// 正在验证过程中，强制关闭启动
        /// </summary>
        private void MyKeyWordAddsChecking_FormClosed(object sender, FormClosedEventArgs e)
        {
            // DoWork checks CancellationPending once per line, so after a close request it stops
            // at the next line.
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent here, so only base.Dispose does
            // work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Wires up the worker, Load and FormClosed handlers. WorkerSupportsCancellation and
        /// WorkerReportsProgress must stay true, or CancelAsync and ReportProgress throw
        /// InvalidOperationException.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar_jindu = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.label_checking_message = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar_jindu
            // 
            this.progressBar_jindu.Location = new System.Drawing.Point(20, 100);
            this.progressBar_jindu.Name = "progressBar_jindu";
            this.progressBar_jindu.Size = new System.Drawing.Size(430, 10);
            this.progressBar_jindu.TabIndex = 1;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // label_checking_message
            // 
            this.label_checking_message.AutoSize = true;
            this.label_checking_message.Location = new System.Drawing.Point(22, 68);
            this.label_checking_message.Name = "label_checking_message";
            this.label_checking_message.Size = new System.Drawing.Size(53, 12);
            this.label_checking_message.TabIndex = 2;
            this.label_checking_message.Text = "验证进度";
            // 
            // MyKeyWordAddsChecking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 156);
            this.CloseButton = true;
            this.Controls.Add(this.label_checking_message);
            this.Controls.Add(this.progressBar_jindu);
            this.HeaderText = "验证信息";
            this.Icon = Resources.melrorix_ico;
            this.Name = "MyKeyWordAddsChecking";
            this.Text = "MyGroupAddsChecking";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MyKeyWordAddsChecking_FormClosed);
            this.Load += new System.EventHandler(this.MyGroupAddsChecking_Load);
            this.Controls.SetChildIndex(this.progressBar_jindu, 0);
            this.Controls.SetChildIndex(this.label_checking_message, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
