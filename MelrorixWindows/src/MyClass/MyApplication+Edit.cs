/*
 * Holds the payload of a cut or copy and carries out the paste between accounts: a plan list from
 * the Account tab, a group list from Plan, a keyword list from Group, and an idea or extra-idea
 * list from Idea or Extraidea. SetDataValue records the payload and the source account key in
 * DataBaseKey. Paste hands PasteInvoke to MyControlDelegate.MyDelegateEvent together with the
 * owner form. PasteInvoke checks the target plan and group for EditType, asking the user to pick
 * one or add one, then runs the matching Edit method inside a ShowStateProgress dialog. Each Edit
 * method sends OperateType Cut or Copy to a BCommon call, passing the source key and a target key
 * built from the current account, then refreshes tree nodes through MyApplication.C_Account.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Model;
using RENNOTIA.Bll;
using RENNOTIA.Common;


namespace Melrorix.Windows.MyClass
{
    public class MyEdit
    {
        /// <summary>
        /// Key for the target account, which is the user logged in at paste time. The constructor
        /// fills it with account 0 when no user is logged in, and PasteInvoke overwrites its Key
        /// before every use.
        /// </summary>
        private DBKey aDbkey;
        /// <summary>
        /// 显示的当前处理粘贴的状态
        /// </summary>
        public ShowStateProgress myStateProgress { get; set; }
        /// <summary>
        /// 当前正在进行的操作
        /// </summary>
        public string myStateMessage { get; set; }
        /// <summary>
        /// Starts empty, so a paste before any SetDataValue call returns without doing anything.
        /// </summary>
        public MyEdit()
        {
            this.IsEmpty = true;
            long id = (BUser.CurrentUser == null) ? 0 : BUser.CurrentUser.AccountID;
            aDbkey = new DBKey { Type = DBType.Melrorix, Key = id.ToString() };
        }
        /// <summary>
        /// 数据库
        /// </summary>
        public DBKey DataBaseKey { set; get; }
        /// <summary>
        /// Cut or Copy picks the BCommon call in each Edit method. Any other value matches no case,
        /// so PlanEdit returns an empty dictionary and the other Edit methods touch no nodes.
        /// </summary>
        public OperateType OperateType { get; set; }
        /// <summary>
        /// Picks the branch in PasteInvoke, and with it which Edit method reads the payload. It is
        /// also passed to MyApplication.SetTabContent_Click after the paste.
        /// </summary>
        public Melrorix.MyControl.MyControl.TabItem EditType { get; set; }
        public bool IsEmpty { get; set; }
        //对于剪切粘贴以及复制粘贴，不同的数据类型存储在这里。
        private object iDataValue;
        /// <summary>
        /// With no logged-in user it returns at once, so the previous payload, DataBaseKey and
        /// IsEmpty are kept.
        /// </summary>
        public void SetDataValue<T>(T aValue)
        {
            if (BUser.CurrentUser == null)
            {
                return;
            }

            // Records the account at copy time as the source. The target is read from
            // BUser.CurrentUser again at paste time. Example: copy under account 101, switch to
            // 202 and paste, and the source key is "101" while the target key is "202".
            DataBaseKey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            IsEmpty = false;
            this.iDataValue = aValue;
        }
        public T GetDataValue<T>()
        {
            // A direct cast, so asking for a T that differs from the stored type throws
            // InvalidCastException.
            return (T)this.iDataValue;
        }
        /// <summary>
        /// Makes sure a progress object exists before the paste runs. PasteInvoke replaces it with
        /// a new one for each case it handles.
        /// </summary>
        public void Paste(Form owner)
        {
            if (myStateProgress == null)
            {
                myStateProgress = new ShowStateProgress();
            }
            MyControlDelegate.MyDelegateEvent(owner, new MyControlDelegate.DisplayHandler(() =>
            {
                this.PasteInvoke(owner);
            }));

        }
        /// <summary>
        /// Does nothing while IsEmpty is true. Otherwise each case first makes sure a target exists
        /// and then runs its Edit method in a modal progress dialog. A cancelled dialog or a failed
        /// add returns early and also skips the tab refresh at the end.
        /// </summary>
        private void PasteInvoke(IWin32Window owner)
        {
            if (IsEmpty)
            {
                return;
            }
            // 相关id
            long aPlanID, aGroupID;
            string aPlanuuid, aGroupuuid;
            List<long> aIds = new List<long>();
            Dictionary<MelrorixEnum.CommonPaste, MusterID> Dic = new Dictionary<MelrorixEnum.CommonPaste, MusterID>();
            // Brings the field's key up to date with the account logged in now. It reads
            // BUser.CurrentUser without a null check.
            aDbkey.Key = BUser.CurrentUser.AccountID.ToString();


            var account = BAccount.GetAccountByAccountId(aDbkey, BUser.CurrentUser.AccountID);

            // The target account's plans. An empty or null list leads to the offer to add a plan,
            // and a non-empty one leads to the selection dialog.
            List<MPlan> lMPlan = BPlan.GetPlanByAccountuuid(aDbkey, account.Accountuuid);

            switch (this.EditType)
            {
                case Melrorix.MyControl.MyControl.TabItem.Account:
                    // Pasting plans. Inside the progress action a Copy whose source key equals the
                    // current account id returns without pasting. The check reads
                    // MyApplication.EditModel, not this instance.
                    myStateProgress = new ShowStateProgress(this.myStateMessage, () =>
                        {
                            if (MyApplication.EditModel.OperateType == OperateType.Copy)
                            {
                                if (MyApplication.EditModel.DataBaseKey.Key.Equals(BUser.CurrentUser.AccountID.ToString()))
                                {
                                    return;
                                }
                            }
                            Dic = this.PlanEdit();
                        });
                    // ShowDialog blocks until the action has finished, so SelectNode sees the
                    // refreshed tree.
                    myStateProgress.ShowDialog();
                    MyApplication.C_Account.SelectNode();
                    break;
                case Melrorix.MyControl.MyControl.TabItem.Plan:
                    // Pasting groups needs a target plan. With no current plan, the user either
                    // picks one from existing plans (aborting unless Yes) or agrees to add one
                    // with PlanAdd(false).
                    if (BPlan.CurrentPlan == null)
                    {
                        if (lMPlan != null && lMPlan.Count > 0)
                        {
                            MyPaste aMyPaste = new MyPaste(PasteType.SelectPlan);
                            aMyPaste.EditType = EditType;
                            if (DialogResult.Yes != aMyPaste.ShowDialog(owner))
                            {
                                return;
                            }
                        }
                        else
                        {
                            MyMessageDialog aMessageBox = new MyMessageDialog("询问", "粘贴目标没有所需要的推广计划，需要添加一个新的推广计划吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
                            DialogResult result = aMessageBox.ShowDialog();

                            //添加
                            if (result != DialogResult.OK || !MyApplication.C_Plan.PlanAdd(false))
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        List<MGroup> ldata = this.GetDataValue<List<MGroup>>();
                        int TargetCount = ldata.FindAll(g => g.Planuuid == BPlan.CurrentPlan.Planuuid).Count;
                    }

                    // aIds is passed by ref so that a Copy can return the new group ids through
                    // it.
                    myStateProgress = new ShowStateProgress(this.myStateMessage, () =>
                        {
                            aPlanID = this.GroupEdit(ref aIds);
                        });
                    myStateProgress.ShowDialog();
                    MyApplication.C_Account.SelectNode();
                    break;
                case Melrorix.MyControl.MyControl.TabItem.Group:
                    // Pasting keywords needs both a plan and a group. The plan step works like the
                    // Plan case but shows the SelectGroup dialog and calls PlanAdd(true).
                    if (BPlan.CurrentPlan == null)
                    {
                        if (lMPlan != null && lMPlan.Count > 0)
                        {
                            MyPaste aMyPaste = new MyPaste(PasteType.SelectGroup);
                            aMyPaste.EditType = EditType;
                            if (DialogResult.Yes != aMyPaste.ShowDialog(owner))
                            {
                                return;
                            }
                        }
                        else
                        {
                            MyMessageDialog aMessageBox = new MyMessageDialog("询问", "粘贴目标没有所需要的推广计划，需要添加一个新的推广计划吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
                            DialogResult result = aMessageBox.ShowDialog();
                            //添加
                            if (result != DialogResult.OK || !MyApplication.C_Plan.PlanAdd(true))
                            {
                                return;
                            }
                        }
                    }
                    if (BGroup.CurrentGroup == null)
                    {
                        // Dereferences BPlan.CurrentPlan. That relies on the dialog or PlanAdd
                        // above having set it when it was null.
                        List<MGroup> lGroup = BGroup.GetGroupByPlanuuid(aDbkey, BPlan.CurrentPlan.Planuuid);
                        {
                            // If the plan has no groups, the user is asked to add one with
                            // GroupAdd(true). Otherwise the select-group dialog must return Yes.
                            if (!(lGroup != null && lGroup.Count > 0))
                            {
                                MyMessageDialog aMessageBox = new MyMessageDialog("询问", "目标计划下没有所需要的推广组，需要添加一个新的推广组吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
                                DialogResult result = aMessageBox.ShowDialog();
                                if (result != DialogResult.OK || !MyApplication.C_Group.GroupAdd(true))
                                {
                                    return;
                                }

                            }
                            else
                            {
                                MyPaste aMyPaste = new MyPaste(PasteType.SelectGroup);
                                aMyPaste.EditType = EditType;
                                if (DialogResult.Yes != aMyPaste.ShowDialog(owner))
                                {
                                    return;
                                }
                                
                            }
                        }
                    }

                    myStateProgress = new ShowStateProgress(this.myStateMessage, () =>
                        {
                            // In this branch aIds is still the empty list created at the top of
                            // the method.
                            this.KeywordEdit(aIds, out aPlanID, out aPlanuuid, out aGroupID, out aGroupuuid);
                        });
                    myStateProgress.ShowDialog();
                    MyApplication.C_Account.SelectNode();
                    break;
                case Melrorix.MyControl.MyControl.TabItem.Idea:
                    // Pasting ideas uses the same plan and group checks as the Group case.
                    if (BPlan.CurrentPlan == null)
                    {
                        if (lMPlan != null && lMPlan.Count > 0)
                        {
                            MyPaste aMyPaste = new MyPaste(PasteType.SelectGroup);
                            aMyPaste.EditType = EditType;
                            if (DialogResult.Yes != aMyPaste.ShowDialog(owner))
                            {
                                return;
                            }
                        }
                        else
                        {
                            MyMessageDialog aMessageBox = new MyMessageDialog("询问", "粘贴目标没有所需要的推广计划，需要添加一个新的推广计划吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
                            DialogResult result = aMessageBox.ShowDialog();
                            //添加
                            if (result != DialogResult.OK || !MyApplication.C_Plan.PlanAdd(true))
                            {
                                return;
                            }
                        }
                    }
                    if (BGroup.CurrentGroup == null)
                    {
                        List<MGroup> lGroup = BGroup.GetGroupByPlanuuid(aDbkey, BPlan.CurrentPlan.Planuuid);
                        if (lGroup != null && lGroup.Count > 0)
                        {
                            MyPaste aMyPaste = new MyPaste(PasteType.SelectGroup);
                            aMyPaste.EditType = EditType;
                            if (DialogResult.Yes != aMyPaste.ShowDialog(owner))
                            {
                                return;
                            }
                        }
                        else
                        {
                            MyMessageDialog aMessageBox = new MyMessageDialog("询问", "目标计划下没有所需要的推广组，需要添加一个新的推广组吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
                            DialogResult result = aMessageBox.ShowDialog();
                            //添加
                            if (result != DialogResult.OK || !MyApplication.C_Group.GroupAdd(true))
                            {
                                return;
                            }
                        }
                    }

                    myStateProgress = new ShowStateProgress(this.myStateMessage, () =>
                        {
                            this.IdeaEdit(out aPlanID, out aPlanuuid, out aGroupID, out aGroupuuid);
                        });
                    myStateProgress.ShowDialog();
                    MyApplication.C_Account.SelectNode();
                    break;
                // Pasting extra ideas uses the same checks as the Idea case.
                case Melrorix.MyControl.MyControl.TabItem.Extraidea:
                    if (BPlan.CurrentPlan == null)
                    {
                        if (lMPlan != null && lMPlan.Count > 0)
                        {
                            MyPaste aMyPaste = new MyPaste(PasteType.SelectGroup);
                            aMyPaste.EditType = EditType;
                            if (DialogResult.Yes != aMyPaste.ShowDialog(owner))
                            {
                                return;
                            }
                        }
                        else
                        {
                            MyMessageDialog aMessageBox = new MyMessageDialog("询问", "粘贴目标没有所需要的推广计划，需要添加一个新的推广计划吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
                            DialogResult result = aMessageBox.ShowDialog();
                            //添加
                            if (result != DialogResult.OK || !MyApplication.C_Plan.PlanAdd(true))
                            {
                                return;
                            }
                        }
                    }
                    if (BGroup.CurrentGroup == null)
                    {
                        List<MGroup> lGroup = BGroup.GetGroupByPlanuuid(aDbkey, BPlan.CurrentPlan.Planuuid);
                        if (lGroup != null && lGroup.Count > 0)
                        {
                            MyPaste aMyPaste = new MyPaste(PasteType.SelectGroup);
                            aMyPaste.EditType = EditType;
                            if (DialogResult.Yes != aMyPaste.ShowDialog(owner))
                            {
                                return;
                            }
                        }
                        else
                        {
                            MyMessageDialog aMessageBox = new MyMessageDialog("询问", "目标计划下没有所需要的推广组，需要添加一个新的推广组吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
                            DialogResult result = aMessageBox.ShowDialog();
                            //添加
                            if (result != DialogResult.OK || !MyApplication.C_Group.GroupAdd(true))
                            {
                                return;
                            }
                        }
                    }
                    myStateProgress = new ShowStateProgress(this.myStateMessage, () =>
                        {
                            this.ExtraideaEdit(out aPlanID, out aPlanuuid, out aGroupID, out aGroupuuid);
                        });
                    myStateProgress.ShowDialog();
                    MyApplication.C_Account.SelectNode();
                    break;
            }
            // Reached after any case that was not aborted. It is also the only step when EditType
            // matches no case.
            MyApplication.SetTabContent_Click(EditType);
        }
        /// <summary>
        /// Moves or copies the stored plans into the current account. The returned dictionary
        /// reports affected ids by CommonPaste key.
        /// </summary>
        private Dictionary<MelrorixEnum.CommonPaste, MusterID> PlanEdit()
        {
            Dictionary<MelrorixEnum.CommonPaste, MusterID> dic = new Dictionary<MelrorixEnum.CommonPaste, MusterID>();
            // The source account is found by parsing DataBaseKey.Key back to a number, for example
            // "101" to 101.
            string sourceAccountuuid = BAccount.GetAccountByAccountId(this.DataBaseKey, MyTools.MyToInt64(this.DataBaseKey.Key)).Accountuuid;
            // A local that hides the field of the same name and targets the current account.
            DBKey aDbkey = new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            switch (this.OperateType)
            {
                case OperateType.Cut:
                    List<MPlan> lMPlanCut = this.GetDataValue<List<MPlan>>();
                    List<MPlan> lNewMPlan = new List<MPlan>();
                    dic = BCommon.PlanCut(this.DataBaseKey, new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, lMPlanCut, lNewMPlan);
                    // Source plan nodes are removed only when PlanCut reports deleted source
                    // plans.
                    if (dic.ContainsKey(MelrorixEnum.CommonPaste.SourcePlanIDsDelete))
                    {
                        MyApplication.C_Account.NodesPlanRemove(this.DataBaseKey, sourceAccountuuid, dic[MelrorixEnum.CommonPaste.SourcePlanIDsDelete].GetStringList);
                    }
                    MyApplication.C_Account.NodesPlanUpdateAll(this.DataBaseKey, sourceAccountuuid);
                    MyApplication.C_Account.NodesPlanUpdateAll(aDbkey, BUser.CurrentUser.Useruuid);
                    break;

                case OperateType.Copy:
                    List<MPlan> lMPlanCopy = this.GetDataValue<List<MPlan>>();
                    dic = BCommon.PlanCopy(this.DataBaseKey, new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, lMPlanCopy, BUser.CurrentUser.AccountID);
                    MyApplication.C_Account.NodesPlanUpdateAll(aDbkey, BUser.CurrentUser.Useruuid);
                    break;
            }
            return dic;
        }

        /// <summary>
        /// Requires BPlan.CurrentPlan to be set, because it is read for the target plan and for the
        /// return value, its CpcPlanId.
        /// </summary>
        private long GroupEdit(ref List<long> aIds)
        {
            //生成列表显示用的节点 查找源账户uuid
            string sourceAccountuuid = BAccount.GetAccountByAccountId(this.DataBaseKey, MyTools.MyToInt64(this.DataBaseKey.Key)).Accountuuid;
            //查找目标node路径
            string TargetPlanuuidPath = MyTools.MyToString(BPlan.CurrentPlan.Planuuid);
            Dictionary<MelrorixEnum.CommonPaste, MusterID> dic = new Dictionary<MelrorixEnum.CommonPaste, MusterID>();

            switch (this.OperateType)
            {
                case OperateType.Cut:
                    List<MGroup> lGroupCut = this.GetDataValue<List<MGroup>>();
                    List<MGroup> lNewGroup = new List<MGroup>();
                    // Gathers the distinct parent plans of the cut groups. For example, three
                    // groups from plans P1, P1 and P2 give {P1, P2}, so each parent node is
                    // handled once.
                    HashSet<string> lPlanuuid = new HashSet<string>();
                    foreach (MGroup gp in lGroupCut)
                    {
                        lPlanuuid.Add(gp.Planuuid);
                    }
                    // The groups are moved under the current plan, identified by both its
                    // CpcPlanId and its Planuuid.
                    dic = BCommon.GroupCut(this.DataBaseKey, new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, lGroupCut, lNewGroup, BPlan.CurrentPlan.CpcPlanId, BPlan.CurrentPlan.Planuuid);
                    if (dic.ContainsKey(MelrorixEnum.CommonPaste.SourceGroupIDsDelete))
                    {
                        MyApplication.C_Account.NodesGroupRemove(this.aDbkey, sourceAccountuuid, new List<string>(lPlanuuid), dic[MelrorixEnum.CommonPaste.SourceGroupIDsDelete].GetStringList);
                    }
                    // Groups that the cut reports as updated rather than deleted get their nodes
                    // refreshed instead of removed.
                    if (dic.ContainsKey(MelrorixEnum.CommonPaste.SourceGroupIDsUpdate))
                    {
                        MyApplication.C_Account.NodesGroupUpdate(this.aDbkey, sourceAccountuuid, dic[MelrorixEnum.CommonPaste.SourceGroupIDsUpdate].GetStringList);
                    }
                    // Adds the pasted groups under the target plan's node, whose path is the
                    // plan's uuid.
                    MyApplication.C_Account.NodesGroupAppend(this.aDbkey, sourceAccountuuid, new List<string>() { TargetPlanuuidPath });
                    break;

                case OperateType.Copy:
                    List<MGroup> lGroupCopy = this.GetDataValue<List<MGroup>>();
                    // GroupCopy returns the new ids, which reach PasteInvoke through the ref
                    // parameter.
                    aIds = BCommon.GroupCopy(this.DataBaseKey, new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, lGroupCopy, BPlan.CurrentPlan.CpcPlanId, BPlan.CurrentPlan.Planuuid);
                    MyApplication.C_Account.NodesGroupAppend(this.aDbkey, sourceAccountuuid, new List<string>() { TargetPlanuuidPath });
                    break;
            }

            return BPlan.CurrentPlan.CpcPlanId;
        }
        /// <summary>
        /// The out values are the current plan and group ids, or 0 and empty when none is current.
        /// They are passed as the destination to the cut or copy. Nodes are refreshed only when the
        /// BCommon call returns true.
        /// </summary>
        private void ExtraideaEdit(out long aPlanID, out string aPlanuuid, out long aGroupID, out string aGroupuuid)
        {
            aPlanID = 0;
            aPlanuuid = string.Empty;
            aGroupID = 0;
            aGroupuuid = string.Empty;
            if (BPlan.CurrentPlan != null)
            {
                aPlanID = Convert.ToInt64(BPlan.CurrentPlan.CpcPlanId);
                aPlanuuid = BPlan.CurrentPlan.Planuuid;
            }
            if (BGroup.CurrentGroup != null)
            {
                aGroupID = Convert.ToInt64(BGroup.CurrentGroup.GroupID);
                aGroupuuid = BGroup.CurrentGroup.Groupuuid;
            }
            // The source account, whose uuid is used for the node refresh after a successful
            // paste.
            MAccount account = BAccount.GetAccountByAccountId(this.DataBaseKey, MyTools.MyToInt64(this.DataBaseKey.Key));

            List<MExtraidea> lExtraidea = this.GetDataValue<List<MExtraidea>>();
            bool flag = false;
            switch (this.OperateType)
            {
                case OperateType.Cut:
                    flag = BCommon.ExtraideaCut(this.DataBaseKey, new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, lExtraidea, aPlanID, aPlanuuid, aGroupID, aGroupuuid);
                    break;
                case OperateType.Copy:
                    flag = BCommon.ExtraideaCopy(this.DataBaseKey, new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, lExtraidea, aPlanID, aPlanuuid, aGroupID, aGroupuuid);
                    break;
            }
            if (flag)
            {
                var Accountid = BUser.CurrentUser.AccountID;
                // Refreshes the current group's node and then the current plan's node, so the
                // changed counts show under both.
                MyApplication.C_Account.NodesGroupUpdate(this.DataBaseKey, account.Accountuuid, new List<string>() { BGroup.CurrentGroup.Groupuuid });
                MyApplication.C_Account.NodesPlanUpdate(this.DataBaseKey, account.Accountuuid, new List<string>() { BPlan.CurrentPlan.Planuuid });
            }
        }
        /// <summary>
        /// Works the same way as ExtraideaEdit, but reads a List&lt;MIdea&gt; and calls IdeaCut or
        /// IdeaCopy.
        /// </summary>
        private void IdeaEdit(out long aPlanID, out string aPlanuuid, out long aGroupID, out string aGroupuuid)
        {
            aPlanID = 0;
            aPlanuuid = string.Empty;
            aGroupID = 0;
            aGroupuuid = string.Empty;

            if (BPlan.CurrentPlan != null)
            {
                aPlanID = Convert.ToInt64(BPlan.CurrentPlan.CpcPlanId);
                aPlanuuid = BPlan.CurrentPlan.Planuuid;
            }
            if (BGroup.CurrentGroup != null)
            {
                aGroupID = Convert.ToInt64(BGroup.CurrentGroup.GroupID);
                aGroupuuid = BGroup.CurrentGroup.Groupuuid;
            }
            MAccount account = BAccount.GetAccountByAccountId(this.DataBaseKey, MyTools.MyToInt64(this.DataBaseKey.Key));
            List<MIdea> lIdea = this.GetDataValue<List<MIdea>>();
            bool flag = false;
            switch (this.OperateType)
            {
                case OperateType.Cut:
                    flag = BCommon.IdeaCut(this.DataBaseKey, new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, lIdea, aPlanID, aPlanuuid, aGroupID, aGroupuuid);
                    break;
                case OperateType.Copy:
                    flag = BCommon.IdeaCopy(this.DataBaseKey, new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, lIdea, aPlanID, aPlanuuid, aGroupID, aGroupuuid);
                    break;
            }
            if (flag)
            {
                var Accountid = BUser.CurrentUser.AccountID;
                MyApplication.C_Account.NodesGroupUpdate(this.DataBaseKey, account.Accountuuid, new List<string>() { BGroup.CurrentGroup.Groupuuid });
                MyApplication.C_Account.NodesPlanUpdate(this.DataBaseKey, account.Accountuuid, new List<string>() { BPlan.CurrentPlan.Planuuid });
            }
        }
        /// <summary>
        /// Works the same way as IdeaEdit for a List&lt;MKeyWord&gt;, and also returns whether
        /// KeyWordCut or KeyWordCopy succeeded.
        /// </summary>
        private bool KeywordEdit(List<long> aIds, out long aPlanID, out string aPlanuuid, out long aGroupID, out string aGroupuuid)
        {
            bool flag = false;
            aPlanID = 0;
            aGroupID = 0;
            aPlanuuid = string.Empty;
            aGroupuuid = string.Empty;

            if (BPlan.CurrentPlan != null)
            {
                aPlanID = Convert.ToInt64(BPlan.CurrentPlan.CpcPlanId);
                aPlanuuid = BPlan.CurrentPlan.Planuuid;
            }
            if (BGroup.CurrentGroup != null)
            {
                aGroupID = Convert.ToInt64(BGroup.CurrentGroup.GroupID);
                aGroupuuid = BGroup.CurrentGroup.Groupuuid;
            }
            MAccount account = BAccount.GetAccountByAccountId(this.DataBaseKey, MyTools.MyToInt64(this.DataBaseKey.Key));
            List<MKeyWord> lKeyWord = this.GetDataValue<List<MKeyWord>>();
            switch (this.OperateType)
            {
                case OperateType.Cut:
                    flag = BCommon.KeyWordCut(this.DataBaseKey, new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, lKeyWord, aPlanID, aPlanuuid, aGroupID, aGroupuuid);

                    break;
                case OperateType.Copy:
                    flag = BCommon.KeyWordCopy(this.DataBaseKey, new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, lKeyWord, aPlanID, aPlanuuid, aGroupID, aGroupuuid);

                    break;
            }
            if (flag)
            {
                var Accountid = BUser.CurrentUser.AccountID;
                MyApplication.C_Account.NodesGroupUpdate(this.DataBaseKey, account.Accountuuid, new List<string>() { BGroup.CurrentGroup.Groupuuid });
                MyApplication.C_Account.NodesPlanUpdate(this.DataBaseKey, account.Accountuuid, new List<string>() { BPlan.CurrentPlan.Planuuid });
            }
            return flag;
        }

    }
    #region 委托 添加推广词 添加查词账户
    /// <summary>
    /// Carries an enable flag, set by the constructor and changeable later, and a Text value that
    /// starts as an empty string.
    /// </summary>
    public class NextEventArgs : EventArgs
    {
        private  bool _nextEnable;
        private string _text = string.Empty;
        public NextEventArgs(bool b)
        {
            this._nextEnable = b;
        }
        public bool NextEnable
        {
            get { return _nextEnable; }
            set { _nextEnable = value; }
        }
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    }
    #endregion
}
