/*
 * Checks imported extra-idea rows on a background worker and hands the results to the
 * MyExtraideaAdds2 dialog. The constructor sizes the progress bar, Load starts the worker, and
 * DoWork parses each line with ReadCSVBase.GetLineItem. With groups chosen, every line is checked
 * against each of those groups; with none, rows are matched to plans and groups found by the names
 * in their first two columns. populateExtraidea turns a row into an MExtraidea and rejects rows
 * without valid state or device columns and repeats of earlier rows. When the worker ends,
 * RunWorkerCompleted shows the next dialog with the filled lists and closes this form, and closing
 * the form early cancels the worker.
 */
using RENNOTIA.Bll;
using Melrorix.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using RENNOTIA.Common;
using Melrorix.Windows.MyClass;
using Melrorix.Windows.MyControl;
using RENNOTIA.Model;
using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;
using RENNOTIA.Log;
using RENNOTIA.BizConst.Validator.Businessvalidator;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
namespace Melrorix.Windows
{
    public partial class MyExtraideasChecking : Melrorix.MyControl.MyDialogForm
    {
        /// <summary>
        /// Format string for the progress label; it is formatted with the rows reported so far as
        /// {0} and the progress bar maximum as {1}.
        /// </summary>
        private string iCheckingMessage = string.Empty;

        /// <summary>
        /// Raw input lines, one extra idea per line, all checked in DoWork.
        /// </summary>
        private List<string> inputLines;
        /// <summary>
        /// Plan uuids, read only in the chosen-groups mode to give each result its plan name.
        /// </summary>
        private List<string> planuuids;
        /// <summary>
        /// Target group uuids; null or empty selects the mode that finds plans and groups by the
        /// names in each row.
        /// </summary>
        private List<string> groupuuids;
        /// <summary>
        /// Not read in this form; passed on unchanged to MyExtraideaAdds2.
        /// </summary>
        private bool replaceAll;
        /// <summary>
        /// Rows that passed every check (LocalState 0); only these are handed on to be added.
        /// </summary>
        private List<MExtraidea> extraideaAddList = new List<MExtraidea>();
        private List<MyExtraideaModel> successList = new List<MyExtraideaModel>();
        /// <summary>
        /// Display models for rejected rows, both those populateExtraidea turns away and those
        /// whose validation code is not 0.
        /// </summary>
        private List<MyExtraideaModel> errorList = new List<MyExtraideaModel>();
        /// <summary>
        /// Plan and group name pairs whose group was not found; when the plan was found the entry
        /// also carries its id and uuid.
        /// </summary>
        private List<MyExtraideaModel> newGroupList = new List<MyExtraideaModel>();
        /// <summary>
        /// Database key for the current account, built once in the constructor and used by every
        /// lookup.
        /// </summary>
        private DBKey aDbkey;
        /// <summary>
        /// Filled only in the by-name mode: plans keyed by name, and groups keyed by name with a
        /// list per name, since groups in different plans can share a name.
        /// </summary>
        private Dictionary<string, MPlan> planNameDict;
        private Dictionary<string, List<MGroup>> grpNameDict;
        /// <summary>
        /// Uuids of existing groups that received at least one row; the set drops repeats across
        /// rows.
        /// </summary>
        private HashSet<string> affectedGroupUuidSet = new HashSet<string>();
        /// <summary>
        /// Base64 serializations already seen by isRepeat during this run.
        /// </summary>
        private HashSet<string> repeatTagSet = new HashSet<string>();

        /// <summary>
        /// Sizes the progress bar to one step per line, or per line and group when groups are
        /// chosen; for example 50 lines into 3 groups give a maximum of 150.
        /// </summary>
        public MyExtraideasChecking(List<string> planuuids, List<string> groupuuids, List<string> inputLines, bool replaceAll)
        {
            InitializeComponent();
            this.inputLines = inputLines;
            this.replaceAll = replaceAll;
            this.planuuids = planuuids;
            this.groupuuids = groupuuids;
            if (groupuuids == null || groupuuids.Count == 0)
            {
                progressBar.Maximum = inputLines.Count;
            }
            else
            {
                progressBar.Maximum = inputLines.Count * groupuuids.Count;
            }
            progressBar.Value = 0;
            label_checking_message.Text = string.Format(iCheckingMessage, 0, progressBar.Maximum);
            // The key type is fixed to Melrorix and the key is the current account id as text.
            this.aDbkey = new DBKey { Type = DBType.Melrorix, Key = BAccount.CurrentAccount.AccountID.ToString() };
        }

        #region  events

        /// <summary>
        /// Starts checking as soon as the form loads; the IsBusy guard avoids a second
        /// RunWorkerAsync, which throws while the worker is running.
        /// </summary>
        private void MyGroupAddsChecking_Load(object sender, EventArgs e)
        {
            if (!this.backgroundWorker.IsBusy)
            {
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it only fills the lists and reports progress; controls are
        /// touched in ProgressChanged and RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            // Chosen-groups mode: every line is checked once per group, so the same row yields one
            // idea for each group.
            if (groupuuids != null && groupuuids.Count > 0)//添加到指定的推广组
            {

                // Plans and groups are fetched once up front and used to name each result.
                List<MPlan> plans = BPlan.GetPlanByUuids(aDbkey, planuuids);
                List<MGroup> groups = BGroup.GetGroupByIDs(aDbkey, groupuuids);
                int count = 0;
                foreach (MGroup grp in BGroup.GetGroupByIDs(aDbkey, groupuuids))
                {
                    foreach (string line in inputLines)
                    {
                        // Cancellation is checked before each line; break leaves the line loop of
                        // the current group.
                        if (backgroundWorker.CancellationPending)
                        {
                            break;
                        }
                        string[] array = ReadCSVBase.GetLineItem(line);
                        // Rows need 3 to 16 fields; shorter or longer rows are skipped with no
                        // error entry and no progress step.
                        if (array.Length <= 16 && array.Length >= 3)
                        {
                            var extraidea = populateExtraidea(array, grp);
                            if (extraidea != null)
                            {
                                affectedGroupUuidSet.Add(grp.Groupuuid);
                                var l = populateExtraideaModel(extraidea);
                                // Names are taken from the fetched lists by uuid and replace the
                                // names populateExtraidea read from the first two columns.
                                l.PlanName = extraidea.PlanName = plans.Find(x => x.Planuuid == grp.Planuuid).CpcPlanName;
                                l.GroupName = extraidea.GroupName = groups.Find(x => x.Groupuuid == grp.Groupuuid).GroupName;
                                // LocalState 0 is the pass value from validation; any other code
                                // keeps the row out of extraideaAddList.
                                if (extraidea.LocalState == 0)
                                {
                                    successList.Add(l);
                                    extraideaAddList.Add(extraidea);
                                }
                                else
                                {
                                    errorList.Add(l);
                                }
                                // count grows only for rows that populateExtraidea returns, so it
                                // stays at or below the bar maximum of lines times groups.
                                backgroundWorker.ReportProgress(++count, string.Empty);
                            }
                        }
                    }
                }
            }
            else//添加到其他推广组
            {

                #region 从Excel导入时更加清晰验证，优化性能

                // First pass: collect each distinct plan and group name, normalized as in the
                // second pass, so plans and groups are fetched with one query each.
                HashSet<string> planNameHash = new HashSet<string>();
                HashSet<string> grpNameHash = new HashSet<string>();
                foreach (string line in inputLines)
                {
                    string[] itemList = ReadCSVBase.GetLineItem(line);
                    if (itemList.Length > 1)
                    {
                        // Only rows with non-blank plan and group columns add names, and a group
                        // name is collected only when its row's normalized plan name is not empty.
                        if (itemList[0].Trim() != string.Empty && itemList[1].Trim() != string.Empty)
                        {
                            string planName = CpcPlanValidator.changeCpcPlanName(itemList[0]).Trim();
                            if (!string.IsNullOrEmpty(planName))
                            {
                                if (!planNameHash.Contains(planName))
                                {
                                    planNameHash.Add(planName);
                                }

                                string grpName = CpcGrpValidator.changeCpcGrpName(itemList[1]).Trim();
                                if (!string.IsNullOrEmpty(grpName) && !grpNameHash.Contains(grpName))
                                {
                                    grpNameHash.Add(grpName);
                                }
                            }
                        }
                    }
                }

                planNameDict = BPlan.GetPlansByNames(aDbkey, new List<string>(planNameHash).ToArray());
                // Groups are looked up only within the plans that were found, so a group whose
                // plan name matched nothing is not fetched.
                grpNameDict = BGroup.GetGroupsByNames(aDbkey, new List<string>(grpNameHash).ToArray(), planNameDict.Values.Select(x => x.Planuuid).ToArray());

                #endregion

                #region 循环验证

                try
                {
                    // Second pass: i + 1 is reported as progress, so it never exceeds the bar
                    // maximum of inputLines.Count.
                    for (int i = 0; i < inputLines.Count; i++)
                    {
                        if (this.backgroundWorker.CancellationPending)
                            break;
                        // Blank lines are skipped without a progress step.
                        if (inputLines[i].Trim().Length == 0)
                            continue;

                        string[] array = ReadCSVBase.GetLineItem(inputLines[i]);
                        // Names are normalized exactly as in the first pass so they match the
                        // dictionary keys.
                        string planName = array.Length > 0 ? CpcPlanValidator.changeCpcPlanName(array[0]).Trim() : string.Empty;
                        string groupName = array.Length > 1 ? CpcGrpValidator.changeCpcGrpName(array[1]).Trim() : string.Empty;

                        MGroup grp = null;
                        MPlan pl;
                        if (planNameDict.TryGetValue(planName, out pl))
                        {
                            string planuuid = pl.Planuuid;
                            long planid = pl.CpcPlanId;
                            List<MGroup> grps;
                            if (grpNameDict.TryGetValue(groupName, out grps))
                            {
                                // A group name can exist in several plans; only the group in this
                                // row's plan is used.
                                grp = grps.Find(x => x.Planuuid == planuuid);
                            }
                            if (grp != null)
                            {
                                string groupuuid = grp.Groupuuid;
                                affectedGroupUuidSet.Add(groupuuid);
                            }
                            else
                            {
                                // The first row naming a missing group records it and gets a stub
                                // MGroup with plan uuid, plan id and name but no group uuid; a
                                // later row with the same names finds it in newGroupList and
                                // leaves grp null.
                                if (!newGroupList.Exists(x => x.GroupName == groupName && x.PlanID == planid && x.PlanUuid == planuuid && x.PlanName == planName))
                                {
                                    newGroupList.Add(new MyExtraideaModel() { GroupName = groupName, PlanID = planid, PlanUuid = planuuid, PlanName = planName });
                                    grp = new MGroup();
                                    grp.Planuuid = planuuid;
                                    grp.CpcPlanId = planid;
                                    grp.GroupName = groupName;
                                }
                            }
                        }
                        else
                        {
                            // Plan not found: the pair is recorded with names only and grp stays
                            // null.
                            if (!newGroupList.Exists(x => x.GroupName == groupName && x.PlanName == planName))
                            {
                                newGroupList.Add(new MyExtraideaModel { GroupName = groupName, PlanName = planName });
                            }
                        }
                        // With grp null, populateExtraidea leaves the group and plan ids on the
                        // idea unset.
                        var extraidea = populateExtraidea(array, grp);
                        if (extraidea != null)
                        {
                            var l = populateExtraideaModel(extraidea);
                            l.PlanName = extraidea.PlanName = planName;
                            l.GroupName = extraidea.GroupName = groupName;
                            if (extraidea.LocalState == 0)
                            {
                                successList.Add(l);
                                extraideaAddList.Add(extraidea);
                            }
                            else
                            {
                                errorList.Add(l);
                            }
                            backgroundWorker.ReportProgress(i + 1, string.Empty);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the whole second pass; rows checked before it keep their
                    // results and the worker still completes normally.
                    MyLog.Windows.Print.Error("检查附加创意异常", ex);
                }

                #endregion

            }
            // Runs on the passed rows after either mode, still on the worker thread.
            MyModelConvert.ConvertExtraidea(extraideaAddList);
        }

        /// <summary>
        /// Builds an MExtraidea from one row: columns 0 and 1 are plan and group names, 2 to 11
        /// five name and URL pairs, 12 and 13 picture and picture URL, and the last two columns are
        /// state then device. With 16 fields those are columns 14 and 15; with 4 fields, such as
        /// P,G,暂停,移动, column 2 is both the first link name and the state. Returns null, after
        /// adding an errorList entry, for a row without valid device or state or one that repeats
        /// an earlier row.
        /// </summary>
        private MExtraidea populateExtraidea(string[] array, MGroup grp)
        {
            var extraidea = new MExtraidea();
            // Each row gets a new uuid, which isRepeat blanks out before comparing.
            extraidea.Extraideauuid = BExtraidea.NewUUID(aDbkey);
            extraidea.PlanName = CpcPlanValidator.changeCpcPlanName(array[0]).Trim();
            extraidea.GroupName = array.Length > 1 ? CpcGrpValidator.changeCpcGrpName(array[1]).Trim() : string.Empty;
            if (grp != null) //创建新推广组时，这里为null
            {
                // Ids come from the group, so rows with equal values aimed at different groups
                // differ and are not repeats.
                extraidea.Groupuuid = grp.Groupuuid;
                extraidea.GroupId = grp.GroupID;
                extraidea.CpcPlanId = grp.CpcPlanId;
                extraidea.Planuuid = grp.Planuuid;
            }
            // Backups start equal to the values and tags at 0; ranks 1 to 5 follow column order,
            // and URLs pass through MyTools.AddHttpHeader after normalizing.
            extraidea.SubchainList = new List<MExtraideaSubchain>()
            {
                new MExtraideaSubchain {
                    Name = array.Length > 2 ? CpcExtraIdeaValidator.changeExtraIdeaChainName(array[2]).Trim() : string.Empty,
                    NameBackup= array.Length > 2 ? CpcExtraIdeaValidator.changeExtraIdeaChainName(array[2]).Trim() : string.Empty,
                    NameTag=0,
                    Url= array.Length > 3 ? MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[3]).Trim()) : string.Empty,
                    UrlBackup= array.Length > 3 ?  MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[3]).Trim()) : string.Empty,
                    UrlTag=0,
                    Extraideauuid=extraidea.Extraideauuid,
                    Rank=1
                },
                new MExtraideaSubchain {
                    Name = array.Length > 4 ? CpcExtraIdeaValidator.changeExtraIdeaChainName(array[4]).Trim() : string.Empty,
                    NameBackup= array.Length > 4 ? CpcExtraIdeaValidator.changeExtraIdeaChainName(array[4]).Trim() : string.Empty,
                    NameTag=0,
                    Url=array.Length > 5 ?  MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[5]).Trim()) : string.Empty,
                    UrlBackup=array.Length > 5 ?  MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[5]).Trim()) : string.Empty,
                    UrlTag=0,
                    Extraideauuid=extraidea.Extraideauuid,
                    Rank=2
                },
                new MExtraideaSubchain {
                    Name = array.Length > 6 ? CpcExtraIdeaValidator.changeExtraIdeaChainName(array[6]).Trim() : string.Empty,
                    NameBackup= array.Length > 6 ? CpcExtraIdeaValidator.changeExtraIdeaChainName(array[6]).Trim() : string.Empty,
                    NameTag=0,
                    Url= array.Length > 7 ?  MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[7]).Trim() ): string.Empty,
                    UrlBackup=array.Length > 7 ?   MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[7]).Trim()): string.Empty,
                    UrlTag=0,
                    Extraideauuid=extraidea.Extraideauuid,
                    Rank=3
                },
                new MExtraideaSubchain {
                    Name = array.Length > 8 ? CpcExtraIdeaValidator.changeExtraIdeaChainName(array[8]).Trim() : string.Empty,
                    NameBackup= array.Length > 8 ? CpcExtraIdeaValidator.changeExtraIdeaChainName(array[8]).Trim() : string.Empty,
                    NameTag=0,
                    Url=array.Length > 9 ?  MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[9]).Trim()) : string.Empty,
                    UrlBackup=array.Length > 9 ?  MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[9]).Trim()) : string.Empty,
                    UrlTag=0,
                    Extraideauuid=extraidea.Extraideauuid,
                    Rank=4
                },
                new MExtraideaSubchain {
                    
                    Name = array.Length > 10 ? CpcExtraIdeaValidator.changeExtraIdeaChainName(array[10]).Trim() : string.Empty,
                    NameBackup= array.Length > 10 ? CpcExtraIdeaValidator.changeExtraIdeaChainName(array[10]).Trim() : string.Empty,
                    NameTag=0,
                    Url=array.Length > 11 ?  MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[11]).Trim()) : string.Empty,
                    UrlBackup=array.Length > 11 ?  MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[11]).Trim()) : string.Empty,
                    UrlTag=0,
                    Extraideauuid=extraidea.Extraideauuid,
                    Rank=5
                }
            };
            extraidea.PicList = new List<MExtraideaPic>() { 
                new MExtraideaPic {
                    PicTag=0,
                    PicUrl = array.Length > 13 ?  MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[13]).Trim()) : string.Empty,
                    PicUrlBackup =array.Length > 13 ?  MyTools.AddHttpHeader(CpcExtraIdeaValidator.changeExtraIdeaChainUrl(array[13]).Trim()) : string.Empty,
                    PicUrlTag=0,
                    Extraideauuid=extraidea.Extraideauuid
                }
            };
            // The picture is set only from a non-blank column 12; otherwise Pic stays unset.
            if (array.Length > 12 && !string.IsNullOrEmpty(array[12].Trim()))
            {
                extraidea.PicList[0].Pic = extraidea.PicList[0].PicBackup = array[12].Trim();
            }

            // Built before device and state are read, so an entry rejected here carries the
            // default device text and, since callers set names only on non-null results, no plan
            // or group name.
            var l = populateExtraideaModel(extraidea);
            // The last column must equal 移动 or 计算机 exactly, without trimming; 移动 gives DeviceType
            // 2 and 计算机 gives 1.
            if (array[array.Length - 1] != "移动" && array[array.Length - 1] != "计算机")
            {
                l.Reason = "缺少投放设备";
                errorList.Add(l);
                return null;
            }
            else
            {
                extraidea.DeviceType = array[array.Length - 1] == "移动" ? 2 : 1;
            }
            // The column before the device must be 暂停 or 启用; 暂停 sets Pause and its backup to true.
            if (array[array.Length - 2] != "暂停" && array[array.Length - 2] != "启用")
            {
                l.Reason = "缺少启用或暂停";
                l.Pause = "";
                errorList.Add(l);
                return null;
            }
            else
            {
                extraidea.Pause = extraidea.PauseBackup = array[array.Length - 2] == "暂停";
                extraidea.PauseTag = 0;
            }
            // Duplicate check runs only after device and state are set, so two rows that differ
            // only in those columns are not treated as repeats. It serializes the whole object
            // without the new Extraideauuid that each row gets from BExtraidea.NewUUID, so two rows
            // compare equal when their values match.
            if (isRepeat(extraidea))
            {
                l.Reason = "与输入的其它行重复";
                errorList.Add(l);
                return null;
            }
            // Tag, times and LocalState are set after isRepeat, so DateTime.Now never makes two
            // equal rows differ.
            extraidea.Tag = OnlineType.Add;
            extraidea.CreateTime = extraidea.UpdateTime = DateTime.Now;
            // The validation result is kept in LocalState rather than thrown; callers send 0 to
            // successList and any other code to errorList.
            extraidea.LocalState = RENNOTIA.Bll.ModelService.ExtraideaValue.Validate(extraidea, BAccount.CurrentAccount.domains, true);
            return extraidea;
        }

        /// <summary>
        /// Flattens an idea into the display model: the five link name and URL pairs, the first
        /// picture, state text and device text; plan and group names are left to the caller.
        /// </summary>
        private MyExtraideaModel populateExtraideaModel(MExtraidea extraidea)
        {
            var m = new MyExtraideaModel();
            m.Uuid = extraidea.Extraideauuid;
            m.GroupUuid = extraidea.Groupuuid;
            m.PlanUuid = extraidea.Planuuid;
            m.Subchain1Name = extraidea.SubchainList[0].Name;
            m.Subchain1Url = extraidea.SubchainList[0].Url;
            m.Subchain2Name = extraidea.SubchainList[1].Name;
            m.Subchain2Url = extraidea.SubchainList[1].Url;
            m.Subchain3Name = extraidea.SubchainList[2].Name;
            m.Subchain3Url = extraidea.SubchainList[2].Url;
            m.Subchain4Name = extraidea.SubchainList[3].Name;
            m.Subchain4Url = extraidea.SubchainList[3].Url;
            m.Subchain5Name = extraidea.SubchainList[4].Name;
            m.Subchain5Url = extraidea.SubchainList[4].Url;
            m.Pic = extraidea.PicList[0].Pic;
            m.PicUrl = extraidea.PicList[0].PicUrl;
            m.New = true;
            m.Pause = extraidea.Pause ? "暂停" : "启用";
            // Reverses the mapping in populateExtraidea: 1 gives 计算机, 2 gives 移动, and 0, the value
            // before a device is read, gives no device text.
            switch (extraidea.DeviceType)
            {
                case 1:
                    m.DeviceType = "计算机";
                    break;
                case 2:
                    m.DeviceType = "移动";
                    break;
                default:
                    m.DeviceType = "";
                    break;
            }
            // Reason is the message for LocalState, so rows rejected before validation get their
            // Reason overwritten by populateExtraidea.
            m.Reason = ErrorCodeMessage.GetMessage(extraidea.LocalState);
            return m;
        }


        /// <summary>
        /// Runs on the UI thread. The label is rewritten only when the count is a multiple of 200,
        /// e.g. at 200 and 400 but not at 199, while the bar moves on every step.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Any exception thrown while updating the controls is caught and ignored.
            try
            {
                if (e.ProgressPercentage % 200 == 0)
                {
                    label_checking_message.Text = string.Format(iCheckingMessage, e.ProgressPercentage, progressBar.Maximum);
                    label_checking_message.Refresh();
                }
                progressBar.Value = e.ProgressPercentage;
                // At the first step the whole form is repainted.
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
        /// Runs on the UI thread once DoWork returns, also after cancellation or a caught error,
        /// and passes every result list to MyExtraideaAdds2.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // A form already held in MyExtraideaAdds2.instance is reused through resetParams,
            // otherwise a new one is made; either is shown modally with this form as owner and its
            // result becomes this form's DialogResult.
            if (MyExtraideaAdds2.instance == null)
            {
                DialogResult = new MyExtraideaAdds2(extraideaAddList, successList, errorList, newGroupList, affectedGroupUuidSet, replaceAll).ShowDialog(this);
            }
            else
            {
                MyExtraideaAdds2.instance.resetParams(extraideaAddList, successList, errorList, newGroupList, affectedGroupUuidSet, replaceAll);
                DialogResult = MyExtraideaAdds2.instance.ShowDialog(this);
            }
            // Reached only after the next dialog closes, since ShowDialog blocks until then.
            MyTools.FormClose(this);
        }

        /// <summary>
        /// Closing the form while checking asks the worker to stop; DoWork sees CancellationPending
        /// before its next line.
        /// </summary>
        private void MyExtraideasChecking_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
            }
        }

        #endregion

        /// <summary>
        /// Returns true if an object with the same values, its uuid aside, was already seen in this
        /// run; otherwise records it and returns false. The set lives for the life of the form, so
        /// rows from every target group share it.
        /// </summary>
        private bool isRepeat(MExtraidea ei)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // BinaryFormatter requires MExtraidea and the objects it holds to be serializable;
                // the bytes it writes stand for their field values.
                BinaryFormatter bf = new BinaryFormatter();
                // The uuid, new on every row, is blanked on the object, its sub-links and picture
                // while it is serialized, and put back after.
                string uuid = ei.Extraideauuid;
                Action<string> setUuid = u => { ei.Extraideauuid = u; ei.SubchainList.ForEach(x => x.Extraideauuid = u); ei.PicList.ForEach(x => x.Extraideauuid = u); };
                setUuid(null);
                bf.Serialize(stream, ei);
                setUuid(uuid);
                stream.Position = 0;
                // The stream is rewound and read in full; its length must fit an int.
                Byte[] bytes = new BinaryReader(stream).ReadBytes(Convert.ToInt32(stream.Length));
                string hashString = Convert.ToBase64String(bytes, 0, bytes.Length);
                // The whole Base64 text is stored, so only rows with the same values match.
                if (repeatTagSet.Contains(hashString))
                {
                    return true;
                }
                else
                {
                    // The first occurrence is recorded so later equal rows are found.
                    repeatTagSet.Add(hashString);
                    return false;
                }
            }
        }
    }
}
