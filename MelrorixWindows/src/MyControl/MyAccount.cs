/*
 * Shows the logged-in account's plans as root nodes of treeView_plan and each plan's groups as
 * their children. It keeps that tree, the static per-account node cache MyNodesAll and the
 * application-wide current user, account, plan and group (BUser, BAccount, BPlan, BGroup) in step
 * with each other. NodesAccountLoading builds the root level, and a plan's groups are fetched only
 * when it is expanded, through BeforeExpand, a modal progress dialog, SetBeforeExpand and
 * LoadingPlan. Selecting a node writes the current objects, clears the open tab and raises
 * OnSelectNode, while SelectNode and ExpandPlan go the other way and select the node matching the
 * current objects. The NodesPlan* and NodesGroup* methods apply adds, edits and removals to both
 * tree and cache, and SetMyTreeNodePlan and SetMyTreeNodeGroup do the node formatting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RENNOTIA.Model;
using RENNOTIA.Bll;
using Melrorix.MyControl;
using RENNOTIA.Common;
using RENNOTIA.Log;
using System.Drawing;
using ErrorCode = RENNOTIA.Model.MelrorixEnum.ErrorCode;
using OnlineType = RENNOTIA.Model.MelrorixEnum.OnlineType;
namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// 账户控件
    /// </summary>
    public partial class MyAccount : UserControl
    {
        /// <summary>
        /// 显示委托
        /// </summary>
        public delegate void DisplayHandler();

        /// <summary>
        /// 节点双击
        /// </summary>
        /// <param name="sType">节点类型</param>
        public delegate void NodeDoubleClickHandler(MyTreeNode.MelrorixType sType);

        /// <summary>
        /// 计划推广组单击
        /// </summary>
        /// <param name="MelrorixType"></param>
        public delegate void NodeSelectHandler(MyTreeNode.MelrorixType MelrorixType);

        /// <summary>
        /// 登录加载时用户个数
        /// </summary>
        /// <param name="userCount"></param>
        public delegate void UserLoadHandler(int userCount);

        /// <summary>
        /// 登录用户所有账户内存
        /// </summary>
        static Dictionary<string, MyNodesModel> MyNodesAll = new Dictionary<string, MyNodesModel>();

        /// <summary>
        /// 当前账户uuid
        /// </summary>
        private string CurrentAccountuuid = null;

        /// <summary>
        /// 当前计划uuid
        /// </summary>
        private string CurrentPlanuuid = null;
        /// <summary>
        /// 当前推广组uuid
        /// </summary>
        private string CurrentGroupuuid = null;

        /// <summary>
        /// 双击节点委托
        /// </summary>
        private NodeDoubleClickHandler OnNodeDoubleClickedEvent;

        /// <summary>
        /// 单击节点委托
        /// </summary>
        private NodeSelectHandler OnNodeSelectedEvent;

        /// <summary>
        /// 当前账户节点内存
        /// </summary>
        public class MyNodesModel {
            /// <summary>
            /// Plan nodes of one account, keyed by plan uuid (the node's NodeID). These are the
            /// same MyTreeNode objects that are shown in treeView_plan, so changing an entry here
            /// changes the visible node.
            /// </summary>
            public Dictionary<string, MyTreeNode> MyNodesPlan = new Dictionary<string, MyTreeNode>();
            /// <summary>
            /// Group nodes of one account, keyed by group uuid and flat across all plans, so a
            /// group can be found without knowing its plan. Groups are added here only while
            /// loading or refreshing plans that are expanded.
            /// </summary>
            public Dictionary<string, MyTreeNode> MyNodesGroup = new Dictionary<string, MyTreeNode>();
        }

        /// <summary>
        /// 字体
        /// </summary>
        private Font aFont;

        /// <summary>
        /// 右键选中的节点
        /// </summary>
        public MyTreeNode SelectedNode { get; private set; }

        /// <summary>
        /// 双击节点事件
        /// </summary>
        public event NodeDoubleClickHandler OnNodeDoubleClicked
        {
            // Subscribers are kept in the private delegate field, which the double-click handler
            // checks for null and then calls directly.
            add { OnNodeDoubleClickedEvent += value; }
            remove { OnNodeDoubleClickedEvent -= value; }
        }

        /// <summary>
        /// 单击账户树事件
        /// </summary>
        public event NodeSelectHandler OnSelectNode
        {
            // Handlers live in OnNodeSelectedEvent, which treeView_plan_AfterSelect calls as its
            // very last step.
            add { OnNodeSelectedEvent += value; }
            remove { OnNodeSelectedEvent -= value; }
        }

        /// <summary>
        /// 账户树节点排序类型
        /// </summary>
        public MyTools.SortMode SortMode { get; set; }

        /// <summary>
        /// 账户树节点排序方式
        /// </summary>
        public MyTools.SortAscending SortAscending { get; set; }

        /// <summary>
        /// 当前账户所选节点
        /// </summary>
        public MyTreeNode CurrentNode
        {
            get
            {
                // The as cast yields null both when nothing is selected and when the selected node
                // is a plain TreeNode rather than a MyTreeNode.
                return treeView_plan.SelectedNode as MyTreeNode;
            }
        }

        #region 账户树加载
        /// <summary>
        /// 账户树缓存失效
        /// </summary>
        /// <param name="accuuid"></param>
        public void NodesPlanDicClear(string accuuid)
        {
            // Empties the plan and group caches of that account but keeps its MyNodesModel entry,
            // so later ContainsKey(accuuid) checks still pass. The nodes already in treeView_plan
            // are left as they are. An unknown account uuid is ignored.
            if (MyNodesAll.ContainsKey(accuuid))
            {
                MyNodesAll[accuuid].MyNodesGroup.Clear();
                MyNodesAll[accuuid].MyNodesPlan.Clear();
            }
        }

        /// <summary>
        /// 加载程序选定账户选定计划推广组
        /// </summary>
        public void Loading()
        {
            // Runs only while no user list has been loaded. It then takes the user from
            // BUser.GetModelUse and, when that user has a nonzero AccountID, loads the account
            // with a Melrorix DBKey whose Key is the AccountID as a string, the same key format
            // that AfterSelect compares against node keys.
            if (BUser.CurrentUsers == null)
            {
                BUser.CurrentUser = BUser.GetModelUse();
                if (BUser.CurrentUser != null && BUser.CurrentUser.AccountID != 0)
                {
                    BAccount.CurrentAccount = BAccount.GetModelSimple(new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() }, BUser.CurrentUser.AccountID);
                }
            }
        }

        /// <summary>
        /// 登录加载账户树
        /// </summary>
        public void LoadingMain()
        {
            // Login path: the whole root level is rebuilt from scratch by NodesAccountLoading.
            NodesAccountLoading();
        }

        /// <summary>
        /// 每个推广组中关键词的个数
        /// </summary>
        Dictionary<string, int> kwdCountInGroupDics = new Dictionary<string, int>();
        /// <summary>
        /// 每个计划中推广组的个数
        /// </summary>
        Dictionary<string, int> grpCountInPlanDics = new Dictionary<string, int>();
        #endregion

        #region 账户树控件推广组个数刷新线程
        
        /// <summary>
        /// Refreshes the keyword counts shown on the group nodes of one plan. obj must be that
        /// plan's MyTreeNode, and its NodeID is used as the plan uuid for the count query, which
        /// runs on the calling thread.
        /// </summary>
        private void freshGroupCountAsync(object obj)
        {

            MyTreeNode plan;
            plan = (MyTreeNode)obj;
            // The account uuid is read before the query, so the UI callback updates the cache of
            // the account that was current when the refresh started.
            string accuuid = BAccount.CurrentAccount.Accountuuid;
            Dictionary<string, int> dics = BKeyWord.GetCountGroupByColumnGroupuuid2(plan.DBKey, EKeyWord.Planuuid, new string[] { plan.NodeID }.ToArray());
            // BeginInvoke queues the update on the tree's UI thread and returns at once. Only the
            // Count of each cached group node changes, one node per group uuid in the result.
            treeView_plan.BeginInvoke(new MyDelegate(() =>
            {
                int ii = 0;
                foreach (var uuidCount in dics.Keys)
                {
                    ii = dics[uuidCount];
                    // Indexing rather than TryGetValue means every group uuid in the result must
                    // already be cached, as it is after the plan has been expanded; otherwise the
                    // indexer throws KeyNotFoundException.
                    MyTreeNode group = MyNodesAll[accuuid].MyNodesGroup[uuidCount];
                    group.Count = ii;
                }
            }));
        }

        #endregion

        public MyAccount()
        {
            // InitializeComponent must run first, because it creates treeView_plan, whose Font is
            // captured next.
            InitializeComponent();
            treeView_plan.IsCollapse = true;
            // aFont is the tree's designer font, SimSun at 12 px. SetMyTreeNodePlan and
            // SetMyTreeNodeGroup assign it to every node they format.
            this.aFont = treeView_plan.Font;
            // Starts with an empty tree; nodes appear only after LoadingMain or
            // NodesAccountLoading runs.
            LoadNullNode();

        }
    

        private void MyAccount_Load(object sender, EventArgs e) { }

        /// <summary>
        /// 账户树清空
        /// </summary>
        public void LoadNullNode()
        {
            // Only the visible nodes are removed; the MyNodesAll cache keeps its node objects.
            treeView_plan.Nodes.Clear();
        }

        /// <summary>
        /// 账户树单击事件设置当前登录用户，账户，计划，推广组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_plan_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The exact-type comparison rejects subclasses of MyTreeNode as well as plain
            // TreeNodes.
            if (typeof(MyTreeNode) != e.Node.GetType())
            {
                return;
            }

            MyTreeNode node = (MyTreeNode)e.Node;
            // A node's DBKey.Key holds its account id as a string. A mismatch with the current
            // user's AccountID therefore means the node belongs to another account, and the
            // current user is switched. The lookup searches BUser.CurrentUsers by that id, so
            // CurrentUsers must be loaded whenever this branch runs.
            if( BUser.CurrentUser == null || (node != null && BUser.CurrentUser.AccountID.ToString() != node.DBKey.Key))
            {
                //当账户切换工具栏上账户下拉框后，重新查询账户获取
                BUser.CurrentUser = BUser.LoginUserDicsGet(BUser.CurrentUsers.Find((MUser muser) => { return muser.AccountID.ToString().Equals(node.DBKey.Key); }));
            }

            // The account is reloaded for the node's key and the possibly new current user, even
            // when the user did not change.
            BAccount.CurrentAccount = BAccount.GetAccountByAccountId(node.DBKey, BUser.CurrentUser.AccountID);

            DBKey dbkey = node.DBKey;
            switch (node.NodeType)
            {
                //计划
                case MyTreeNode.MelrorixType.PLAN:
                    // A plan selection sets the plan and clears the group. IsShowSelect will
                    // therefore ask the user before keywords, ideas or extra ideas are added.
                    BPlan.CurrentPlan = BPlan.GetModelTree(dbkey, node.NodeID);
                    BGroup.CurrentGroup = null;

                    string accuuid = BAccount.CurrentAccount.Accountuuid; ;
                    // Re-reads the plan and reformats its node (name, group count, pause color,
                    // state and tag), so the node reflects edits made elsewhere.
                    NodesPlanUpdate(node.DBKey, accuuid, new List<string> { node.NodeID });
                    break;
                //推广组
                case MyTreeNode.MelrorixType.GROUP:
                    // A group node's parent is its plan node, and the parent's NodeID is the plan
                    // uuid.
                    BPlan.CurrentPlan = BPlan.GetModelTree(dbkey, ((MyTreeNode)e.Node.Parent).NodeID);
                    BGroup.CurrentGroup = BGroup.GetModelTree(dbkey, node.NodeID);

                    string accuuid2 = BAccount.CurrentAccount.Accountuuid;
                    // Reformats the group node and then refreshes its plan's group count through
                    // the public NodesGroupUpdate.
                    NodesGroupUpdate(node.DBKey, accuuid2, new List<string> { BGroup.CurrentGroup.Groupuuid });
                    break;
                default:
                    break;
            }
             MyApplication.Loading();

            //账户组织架构树改变，清空原账户树新账户树双击tab下item缓存
             switch (MyApplication.GetTabItem)
             {
                 case Melrorix.MyControl.MyControl.TabItem.Tab_Plan: MyApplication.C_Plan.ClearUi(); break;
                 case Melrorix.MyControl.MyControl.TabItem.Tab_Group: MyApplication.C_Group.ClearUi(); break;
                 case Melrorix.MyControl.MyControl.TabItem.Tab_Keyword: MyApplication.C_KeyWord.ClearUi(); break;
                 case Melrorix.MyControl.MyControl.TabItem.Tab_Idea: MyApplication.C_Idea.ClearUi(); break;
                 case Melrorix.MyControl.MyControl.TabItem.Tab_ExtIdea: MyApplication.C_Extraidea.ClearUi(); break;
                 case Melrorix.MyControl.MyControl.TabItem.Tab_Account: MyApplication.C_Tab_Account.ClearSearchUi(); break;
             }
             MyApplication.C_Search.SetSelectChange();

             // Every tab control that exists recomputes its error info for the new current
             // objects.
             UpdateTabErrorsInfo();

            if (OnNodeSelectedEvent != null)
            {
                // Raised last, so subscribers already see the updated BUser, BAccount, BPlan and
                // BGroup.
                OnNodeSelectedEvent(node.NodeType);
            }
        }


        #region 账户树右键操作

        /// <summary>
        /// 右键点击账户树弹出快捷菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_plan_MouseClick(object sender, MouseEventArgs e)
        {
            //右键弹出树右键菜单添加计划，推广组，关键词，创意
            if (e.Button == MouseButtons.Right)
            {
                // Hit-tests the click point. A right-click on empty space yields null and returns
                // before the current objects or menu items change. The direct cast assumes every
                // node in the tree is a MyTreeNode.
                SelectedNode = (MyTreeNode)treeView_plan.GetNodeAt(e.X, e.Y);
                if (SelectedNode == null)
                {
                    return;
                }

                // Menu items follow the node type: on a plan, Add Plan is hidden and Add Group is
                // shown; on a group, both are hidden; any other type keeps the previous
                // visibility. The current objects are also loaded here, so the menu actions act on
                // the right-clicked node without going through AfterSelect.
                switch (SelectedNode.NodeType)
                {
                    case MyTreeNode.MelrorixType.PLAN:
                        // Reloads the account for the node's key while keeping the current
                        // Accountuuid.
                        BAccount.CurrentAccount = BAccount.GetModelSimple(SelectedNode.DBKey, BAccount.CurrentAccount.Accountuuid);
                        BPlan.CurrentPlan = BPlan.GetModelTree(SelectedNode.DBKey, SelectedNode.NodeID);
                        TSMI_AddPlan.Visible = false;
                        TSMI_AddGroup.Visible = true;
                        break;

                    case MyTreeNode.MelrorixType.GROUP:
                        // The parent of a group node is its plan node, whose NodeID becomes
                        // BPlan.CurrentPlan.
                        MyTreeNode parentNode = SelectedNode.Parent as MyTreeNode;

                        BAccount.CurrentAccount = BAccount.GetModelSimple(SelectedNode.DBKey, BAccount.CurrentAccount.Accountuuid);
                        BPlan.CurrentPlan = BPlan.GetModelTree(SelectedNode.DBKey, parentNode.NodeID);
                        BGroup.CurrentGroup = BGroup.GetModelTree(SelectedNode.DBKey, SelectedNode.NodeID);
                        TSMI_AddPlan.Visible = false;
                        TSMI_AddGroup.Visible = false;
                        break;
                    default:
                        break;
                }
                // Items[5] is TSMI_Paste, by the order of the designer's AddRange. It is enabled
                // only when MyApplication.EditModel is not empty.
                if (MyApplication.EditModel.IsEmpty)
                {
                    contextMenuRight.Items[5].Enabled = false;
                }
                else
                {
                    contextMenuRight.Items[5].Enabled = true;
                }
                // Once attached, the strip stays on the tree for later right-clicks. Its items
                // keep whatever visibility the last right-click set.
                this.treeView_plan.ContextMenuStrip = contextMenuRight;
            }
        }

        /// <summary>
        /// 双击表示添加计划、推广组界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_plan_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on empty space gives null and does nothing. Otherwise only the node
            // type, not the node itself, is passed to subscribers.
            MyTreeNode node = (MyTreeNode)treeView_plan.GetNodeAt(e.X, e.Y);
            if (node == null)
            {
                return;
            }
            if (OnNodeDoubleClickedEvent != null)
            {
                OnNodeDoubleClickedEvent(node.NodeType);
            }
        }

        private bool IsShowSelect(PasteType type)
        {
            // A current plan and a current group are both required, whatever type is passed; the
            // type is only handed to the MyPaste dialog. Example: Add Group with a plan selected
            // and no group still opens the dialog, and any answer other than Yes cancels the add.
            // With both set, no dialog appears.
            if (BPlan.CurrentPlan == null || BGroup.CurrentGroup == null)
            {
                //弹出 "添加关键词、创意前"弹出，没有选择计划、推广组，是否去选择界面

                MyPaste msg = new MyPaste(type);
                if (DialogResult.Yes != msg.ShowDialog())
                {
                    return false;
                }
            }
           // A Yes from the dialog also lets the action go ahead, with the current objects
           // unchanged.
           return true;
        }

        /// <summary>
        /// 添加计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TSMI_AddPlan_Click(object sender, EventArgs e)
        {
            // Adding a plan needs no current plan or group, so no IsShowSelect check is made.
            MyApplication.C_Plan.PlanAdd();
        }

        /// <summary>
        /// 添加推广组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TSMI_AddGroup_Click(object sender, EventArgs e)
        {
            // Goes through IsShowSelect, which requires a current group as well as a plan, even
            // for this action.
            if (!IsShowSelect(PasteType.SelectPlan)) return;
            MyApplication.C_Group.GroupAdd();
        }

        /// <summary>
        /// 添加关键词
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TSMI_AddKeyword_Click(object sender, EventArgs e)
        {
            // KeywordAdd runs only when a current plan and group exist, or when the user answers
            // Yes in the dialog.
            if (!IsShowSelect(PasteType.SelectGroup)) return;
            MyApplication.C_KeyWord.KeywordAdd();
        }


        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TSMI_AddIdea_Click(object sender, EventArgs e)
        {
            // Same precondition as adding keywords.
            if (IsShowSelect(PasteType.SelectGroup) == false) return;
            MyApplication.C_Idea.IdeaAdd();
        }

        /// <summary>
        /// 粘贴操作
        /// </summary>
        private void TSMI_Paste_Click(object sender, EventArgs e)
        {
            //状态栏提示当前粘贴操作
            if (MyApplication.EditModel.EditType == Melrorix.MyControl.MyControl.TabItem.Tab_Group)
            {
                // The status text depends on what EditModel holds: groups, plans, or any other
                // material.
                MyApplication.EditModel.myStateMessage = "粘贴推广组...";
            }
            else if (MyApplication.EditModel.EditType == Melrorix.MyControl.MyControl.TabItem.Tab_Plan)
            {
                // The cut source's DBKey.Key is compared with the current user's AccountID as a
                // string. A cut plan pasted into its own account returns here, without pasting and
                // without reloading.
                if (MyApplication.EditModel.OperateType == RENNOTIA.Model.OperateType.Cut
                    && MyApplication.EditModel.DataBaseKey.Key.Equals(BUser.CurrentUser.AccountID.ToString())
                    )
                {
                    //同账户内级联剪切到原位置
                    return;
                }
                MyApplication.EditModel.myStateMessage = "粘贴推广计划...";
            }
            else
            {
                MyApplication.EditModel.myStateMessage = "粘贴物料...";
            }

            // Paste receives the control's parent form. ParentForm is null when the control is not
            // hosted on a form.
            MyApplication.EditModel.Paste(this.ParentForm);

            //涉及到其它账户树节点变化,需要重新加载。
            MyApplication.Loading();
        }
        #endregion

        #region 根据账户树节点获取指定账户计划组
        /// <summary>
        /// 选择账户树节点
        /// </summary>
        public void SelectNode()
        {
            // Missing current objects become empty strings, which the private overload treats as
            // nothing to select.
            string planuuid = string.Empty;
            string groupuuid = string.Empty;
            string UserUUid = string.Empty;
            if (BUser.CurrentUser != null)
            {
                UserUUid = BUser.CurrentUser.Useruuid;
            }
            if (BPlan.CurrentPlan != null)
            {
                planuuid = BPlan.CurrentPlan.Planuuid;
            }
            if (BGroup.CurrentGroup != null)
            {
                groupuuid = BGroup.CurrentGroup.Groupuuid;
            }
            
            // The current user's Useruuid is passed in the Accountuuid position and used as the
            // MyNodesAll key.
            SelectNode(UserUUid, planuuid, groupuuid);
        }

        /// <summary>
        /// 没种tab刷新错误状态
        /// </summary>
        private void UpdateTabErrorsInfo()
        {
            // A tab control that is still null is skipped.
            if (MyApplication.C_Plan != null) MyApplication.C_Plan.UpdateTabErrorInfo();
            if (MyApplication.C_Group != null) MyApplication.C_Group.UpdateTabErrorInfo();
            if (MyApplication.C_KeyWord != null) MyApplication.C_KeyWord.UpdateTabErrorInfo();
            if (MyApplication.C_Idea != null) MyApplication.C_Idea.UpdateTabErrorInfo();
            if (MyApplication.C_Extraidea != null) MyApplication.C_Extraidea.UpdateTabErrorInfo();
        }

        /// <summary>
        /// 选择账户树节点
        /// </summary>
        /// <param name="Accountuuid"></param>
        /// <param name="planuuid"></param>
        /// <param name="groupuuid"></param>
        private void SelectNode(string Accountuuid, string planuuid, string groupuuid)
        {
            // The delegate reads these fields rather than the parameters, so it acts on whatever
            // targets were stored last by the time it runs.
            CurrentAccountuuid = Accountuuid;
            CurrentPlanuuid = planuuid;
            CurrentGroupuuid = groupuuid;
            // Without an account key, the selection is neither changed nor cleared.
            if (string.IsNullOrEmpty(Accountuuid)) return;
            MyTreeNode myPlan = null, myGroup = null;
            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                // The selection is cleared first, so a missing plan leaves nothing selected.
                // Assigning a node below is then always a change, which raises BeforeSelect and
                // AfterSelect with TreeViewAction.Unknown.
                treeView_plan.SelectedNode = null;
                if (string.IsNullOrEmpty(CurrentAccountuuid)) return;
                if (MyNodesAll.ContainsKey(CurrentAccountuuid) == false) return;
                if (string.IsNullOrEmpty(CurrentPlanuuid)) return;
                if (MyNodesAll[CurrentAccountuuid].MyNodesPlan.ContainsKey(CurrentPlanuuid))
                {
                    myPlan = MyNodesAll[CurrentAccountuuid].MyNodesPlan[CurrentPlanuuid];
                }

                // An empty group uuid is simply not found here, leaving myGroup null.
                if (MyNodesAll[CurrentAccountuuid].MyNodesGroup.ContainsKey(CurrentGroupuuid))
                {
                    myGroup = MyNodesAll[CurrentAccountuuid].MyNodesGroup[CurrentGroupuuid];
                }

                if (myPlan == null) return;
                // Expand raises BeforeExpand, which runs SetBeforeExpand behind the modal progress
                // dialog. On a plan's first expansion that loads its groups into MyNodesGroup,
                // so myGroup is looked up again below.
                if (myPlan.IsExpanded == false)
                {
                    myPlan.Expand();
                }

                // Falls back to the plan when there is no group uuid or the group is still not
                // cached after the expansion. Example: plan P never expanded, group G requested;
                // Expand loads P's groups, G is now cached, and G gets selected. Assigning
                // SelectedNode runs treeView_plan_AfterSelect, which reloads the current objects
                // and clears the open tab.
                if (string.IsNullOrEmpty(CurrentGroupuuid) || MyNodesAll[CurrentAccountuuid].MyNodesGroup.ContainsKey(CurrentGroupuuid) == false)
                {
                    treeView_plan.SelectedNode = myPlan;
                    return;
                }
                myGroup = MyNodesAll[CurrentAccountuuid].MyNodesGroup[CurrentGroupuuid];
                if (myGroup == null) return;
                treeView_plan.SelectedNode = myGroup;
            });
        }

        /// <summary>
        /// 控件自动展开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_plan_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Every expansion, not only the first, goes through the modal progress dialog.
            // LoadingPlan decides from IsFirstLoading whether to build the group nodes or only
            // refresh them. Because the dialog is modal, Expand() calls made from code return only
            // after it closes. The dialog's owner is this control's Parent.
            MyTreeNode node = (MyTreeNode)e.Node;
            ShowStateProgress sp = new ShowStateProgress("账户内物料量大时，需要较长时间，请耐心等待...", () => { SetBeforeExpand(node); });
            sp.ShowDialog(this.Parent);
        }

        /// <summary>
        /// 控件自动选定第一个节点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_plan_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // TreeViewAction.Unknown marks a selection made in code or by the tree itself, not by
            // mouse or keyboard. Such a selection is cancelled while neither a plan nor a group is
            // current, so the tree does not pick a node on its own. Clicks and key presses always
            // pass.
            if (e.Action.Equals(TreeViewAction.Unknown))
            {
                if (BPlan.CurrentPlan == null && BGroup.CurrentGroup == null)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 账户子节点展开赋值
        /// </summary>
        /// <param name="aMyTreeNode"></param>
        private void SetBeforeExpand(MyTreeNode aMyTreeNode)
        {
            // Only plan nodes load children here; a group node's expansion does no work.
            switch (aMyTreeNode.NodeType)
            {
                case MyTreeNode.MelrorixType.PLAN:
                    //加载推广计划
                    LoadingPlan(aMyTreeNode);
                    break;
                case MyTreeNode.MelrorixType.GROUP:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 控件左侧树展开
        /// </summary>
        public void ExpendLeftPlan()
        {
            // Gathers the current objects the same way SelectNode() does, then calls ExpandPlan on
            // MyApplication.C_Account rather than on this instance.
            string planuuid = string.Empty;
            string groupuuid = string.Empty;
            string userUUId = string.Empty;

            if (BUser.CurrentUser != null)
            {
                userUUId = BUser.CurrentUser.Useruuid;
            }
            if (BPlan.CurrentPlan != null)
            {
                planuuid = BPlan.CurrentPlan.Planuuid;
            }
            if (BGroup.CurrentGroup != null)
            {
                groupuuid = BGroup.CurrentGroup.Groupuuid;
            }

            MyApplication.C_Account.ExpandPlan(userUUId, planuuid, groupuuid);
            
        }

        /// <summary>
        /// 快速工具栏展开账户树
        /// </summary>
        /// <param name="accuuid"></param>
        /// <param name="planuuid"></param>
        /// <param name="groupuuid"></param>
        public void ExpandPlan(string accuuid, string planuuid, string groupuuid)
        {
            // Returns without effect when no plan uuid is given or the plan is not cached for
            // accuuid. These checks run on the calling thread.
            if (string.IsNullOrEmpty(planuuid)) return;
            MyDelegate eventhandler = null;
            MyTreeNode myPlan = null;
            if (MyNodesAll.ContainsKey(accuuid)
                && (MyNodesAll[accuuid].MyNodesPlan != null)
                && (MyNodesAll[accuuid].MyNodesPlan.Count > 0)
                && (MyNodesAll[accuuid].MyNodesPlan.ContainsKey(planuuid)))
            {
                myPlan = MyNodesAll[accuuid].MyNodesPlan[planuuid];
            }
            if (myPlan == null) return;

            if (eventhandler == null)
            {
                // The work is queued by BeginInvoke at the end, so ExpandPlan returns before the
                // plan is expanded or selected.
                eventhandler = new MyDelegate(() =>
                {
                    // CurrentPlan is set before any node is selected, so BeforeSelect, which
                    // cancels code-driven selections while no plan and no group are current, lets
                    // the selection through.
                    BPlan.CurrentPlan = BPlan.GetModelTree(myPlan.DBKey, planuuid);
                    if (myPlan.IsExpanded == false)
                    {
                        // Expanding may run LoadingPlan behind the progress dialog, which fills
                        // MyNodesGroup for this plan before the group lookup below.
                        myPlan.Expand();
                    }
                    if (MyNodesAll == null) return;
                    if (MyNodesAll.ContainsKey(accuuid) == false) return;//账户切换后，账户内存对象会重新new,导致外面判断失效
                    if (string.IsNullOrEmpty(groupuuid) == false)
                    {
                        MyTreeNode myGroup = null;
                        // When the group is not cached, the plan is selected instead, and
                        // EnsureVisible scrolls it into view.
                        if (MyNodesAll[accuuid].MyNodesGroup.ContainsKey(groupuuid) == false)
                        {
                            treeView_plan.SelectedNode = myPlan;
                            myPlan.EnsureVisible();
                            return;
                        }
                        myGroup = MyNodesAll[accuuid].MyNodesGroup[groupuuid];
                        // The group record is loaded with the cached node's DBKey and stored in
                        // BGroup.CurrentGroup before its node is selected.
                        BGroup.CurrentGroup = BGroup.GetModelTree(myGroup.DBKey, groupuuid);
                        treeView_plan.SelectedNode = myGroup;
                        myGroup.EnsureVisible();
                        return;
                    }
                    treeView_plan.SelectedNode = myPlan;
                    myPlan.EnsureVisible();
                });
            }
            treeView_plan.BeginInvoke(eventhandler);
        }

        /// <summary>
        /// 加载计划推广组
        /// </summary>
        /// <param name="aMyTreeNode"></param>
        private void LoadingPlan(MyTreeNode aMyTreeNode)
        {
            // Runs as two separate MyDelegateEvent calls. The first removes the child whose Name
            // equals the node type's text, such as PLAN for a plan node. RemoveByKey drops only
            // the first such child and leaves the children unchanged when none exists.
            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                //清楚推广计划下的推广组节点
                aMyTreeNode.Nodes.RemoveByKey(aMyTreeNode.NodeType.ToString());
            });

            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                List<MyTreeNode> nodeList = new List<MyTreeNode>();
                // The account uuid comes from BAccount.CurrentAccount, so the nodes go into the
                // cache entry of the current account.
                string accuuid = BAccount.CurrentAccount.Accountuuid;

                //获取该计划下的所有推广组
                List<MGroup> groups = BGroup.GetListTree(aMyTreeNode.DBKey, aMyTreeNode.NodeID, SortMode, SortAscending);
                //获取该计划下所有推广组关键词的个数
                Dictionary<string, int> groupsKwdCounts = BKeyWord.GetCountGroupByColumnGroupuuid2(aMyTreeNode.DBKey, EKeyWord.Planuuid, new string[] { aMyTreeNode.NodeID }.ToArray());
                //获取该计划下所有本地错误状态的推广组
                Dictionary<string, int> groupsLocalState = BOther.GetAllErrorCodeGroup(aMyTreeNode.DBKey, aMyTreeNode.NodeID);
                //获取该计划下所有有效状况的推广组
                Dictionary<string, int> groupsTag = BOther.GetAllOnlineTypeGroup(aMyTreeNode.DBKey, aMyTreeNode.NodeID);
                int count = 0;
                // DBKey.Key holds the account id as text. Convert.ToInt64 turns it into the id
                // each new group node is built with, and throws FormatException if the key is not
                // numeric.
                long key = Convert.ToInt64(aMyTreeNode.DBKey.Key);
                // IsFirstLoading is true once the groups have been built, so this branch handles a
                // later expansion. Only cached groups whose keyword count differs from the fresh
                // count are reformatted; only groups listed in the fresh counts are checked. A
                // listed group missing from groups makes Find return null, and SetMyTreeNodeGroup
                // then removes its node.
                if (aMyTreeNode.IsFirstLoading)
                {
                    foreach (KeyValuePair<string, int> pair in groupsKwdCounts)
                    {
                        if (MyNodesAll[accuuid].MyNodesGroup.ContainsKey(pair.Key)
                           && MyNodesAll[accuuid].MyNodesGroup[pair.Key].Count != pair.Value)
                        {
                            SetMyTreeNodeGroup(aMyTreeNode.DBKey, MyNodesAll[accuuid].MyNodesGroup[pair.Key], groups.Find((group) => { return group.Groupuuid.Equals(pair.Key); }), pair.Value, groupsLocalState, groupsTag);
                        }
                    }
                }
                else
                {
                    // On the first expansion, a node is created for each group not cached yet.
                    // Example: group A with 3 keywords and group B absent from the counts give
                    // A.Count = 3 and, because TryGetValue sets count to 0 on a miss, B.Count = 0.
                    foreach (MGroup group in groups)
                    {
                        groupsKwdCounts.TryGetValue(group.Groupuuid, out count);
                        MyTreeNode nodeGroup = new MyTreeNode(MyTreeNode.MelrorixType.GROUP, group.Groupuuid, group.Pause, key);

                        if (!MyNodesAll[accuuid].MyNodesGroup.ContainsKey(nodeGroup.NodeID))
                        {
                            MyNodesAll[accuuid].MyNodesGroup.Add(nodeGroup.NodeID, nodeGroup);

                            SetMyTreeNodeGroup(aMyTreeNode.DBKey, nodeGroup, group, count, groupsLocalState, groupsTag);
                            nodeList.Add(nodeGroup);
                        }
                    }

                    // All new children are added in one AddRange. The flag makes the next
                    // expansion take the refresh branch.
                    aMyTreeNode.Nodes.AddRange(nodeList.ToArray());
                    aMyTreeNode.IsFirstLoading = true;
                }
            });
        }
        #endregion

        #region 账户树加载指定账户树节点
        /// <summary>
        /// 界面显示账户树
        /// </summary>
        /// <param name="acc"></param>
        public void LoadNodes(MAccount acc)
        {
            // Switches the current account to acc and looks up the user by the account's
            // Accountuuid. It then reselects the tree node from those current objects.
            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                BAccount.CurrentAccount = acc;
                BUser.CurrentUser = BUser.GetModelByUseruuid(acc.Accountuuid);
                SelectNode();
            });
        }
        #region 账户全部加载
        /// <summary>
        /// 加载账户树
        /// 初始加载账户树，查找账户下的子节点结构，
        /// </summary>
        public void NodesAccountLoading()
        {
            try
            {
                MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
               {
                   // The tree is emptied first; with no logged-in user, nothing else happens.
                   this.treeView_plan.Nodes.Clear();
                   if (BUser.CurrentUser == null)
                   {
                       return;
                   }
                   // The current account is loaded from the user's AccountID only when none is set
                   // yet.
                   if (BAccount.CurrentAccount == null)
                   {
                       DBKey dataBaseKey = new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
                       BAccount.CurrentAccount = BAccount.GetModelSimple(dataBaseKey, BUser.CurrentUser.AccountID);
                   }
                   // The lock guards the static cache while the account entry is created or
                   // emptied. Both plan and group caches are cleared each time, so the loop below
                   // starts from an empty cache.
                   lock (MyNodesAll)
                   {
                       if (!MyNodesAll.ContainsKey(BAccount.CurrentAccount.Accountuuid))
                       {
                           MyNodesAll.Add(BAccount.CurrentAccount.Accountuuid, new MyNodesModel());
                       }

                       if (MyNodesAll.ContainsKey(BAccount.CurrentAccount.Accountuuid))
                       {
                           MyNodesAll[BAccount.CurrentAccount.Accountuuid].MyNodesGroup.Clear();
                           MyNodesAll[BAccount.CurrentAccount.Accountuuid].MyNodesPlan.Clear();
                       }
                   }

                   // Plan data is read with a key built from the user's AccountID, while the cache
                   // entry is keyed by the current account's uuid.
                   DBKey plankey = new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
                   //获取所有的账户物料组织架构树的有效状况
                   Dictionary<string, int> plansTag = BOther.GetAllOnlineTypePlan(plankey);
                   //获取所有的账户物料组织架构树的本地状态
                   Dictionary<string, int> plansLocalState = BOther.GetAllErrorCodePlan(plankey);
                   string accuuid = BAccount.CurrentAccount.Accountuuid;
                   List<MyTreeNode> TresViewPlanNodes = new List<MyTreeNode>();
                   //获取每个计划中推广组的个数
                   Dictionary<string, int> plansGCount = BGroup.GetCountGroupByColumnPlanuuid(plankey);
                   //查询账户树下的物料计划信息
                   List<MPlan> plans = BPlan.GetListTree(plankey, SortMode, SortAscending);
                   //零时变量
                   int proCount = 0;
                   int grpCount = 0;
                   foreach (MPlan p in plans)
                   {
                       // TryGetValue leaves proCount at 0 for a plan missing from the counts, so
                       // that plan shows a count of 0.
                       plansGCount.TryGetValue(p.Planuuid, out proCount);
                       MyTreeNode node;
                       // A plan not in the cache gets a fresh node registered there. A cached plan
                       // keeps its node object and, when that node is expanded, has its group
                       // children rebuilt from fresh queries.
                       if (!MyNodesAll[accuuid].MyNodesPlan.ContainsKey(p.Planuuid))
                       {
                           node = new MyTreeNode(MyTreeNode.MelrorixType.PLAN, p.Planuuid, p.Pause, p.AccountID);
                           if (!MyNodesAll[accuuid].MyNodesPlan.ContainsKey(node.NodeID))
                           {
                               MyNodesAll[accuuid].MyNodesPlan.Add(node.NodeID, node);
                           }
                           SetMyTreeNodePlan(plankey, node, p, proCount, plansLocalState, plansTag);
                       }
                       else
                       {
                           node = MyNodesAll[accuuid].MyNodesPlan[p.Planuuid];
                           SetMyTreeNodePlan(plankey, node, p, proCount, plansLocalState, plansTag);
                           if (node.IsExpanded)//保持原账户树中已打开的计划保持原状态
                           {
                               Dictionary<string, int> groupsCount = BKeyWord.GetCountGroupByColumnGroupuuid2(plankey, EKeyWord.Planuuid, new string[] { p.Planuuid }.ToArray());
                               List<MyTreeNode> nodeGroupList = new List<MyTreeNode>();
                               List<MGroup> groups = BGroup.GetListTree(plankey, p.Planuuid, SortMode, SortAscending);
                               var groupsLocalState = BOther.GetAllErrorCodeGroup(plankey, p.Planuuid);
                               var groupsTag = BOther.GetAllOnlineTypeGroup(plankey, p.Planuuid);

                               foreach (MGroup group in groups)
                               {
                                   groupsCount.TryGetValue(group.Groupuuid, out grpCount);
                                   MyTreeNode nodeGroup;
                                   if (!MyNodesAll[accuuid].MyNodesGroup.ContainsKey(group.Groupuuid))
                                   {
                                       nodeGroup = new MyTreeNode(MyTreeNode.MelrorixType.GROUP, group.Groupuuid, group.Pause, p.AccountID);
                                       if (!MyNodesAll[accuuid].MyNodesGroup.ContainsKey(nodeGroup.NodeID))
                                       {
                                           MyNodesAll[accuuid].MyNodesGroup.Add(nodeGroup.NodeID, nodeGroup);
                                       }
                                       SetMyTreeNodeGroup(plankey, nodeGroup, group, grpCount, groupsLocalState, groupsTag);
                                   }
                                   else
                                   {
                                       nodeGroup = MyNodesAll[accuuid].MyNodesGroup[group.Groupuuid];
                                       SetMyTreeNodeGroup(plankey, nodeGroup, group, grpCount, groupsLocalState, groupsTag);
                                   }
                                   nodeGroupList.Add(nodeGroup);
                               }
                               // Old children are cleared before the rebuilt list is added, so no
                               // group appears twice.
                               node.Nodes.Clear();
                               node.Nodes.AddRange(nodeGroupList.ToArray());
                           }
                       }
                       TresViewPlanNodes.Add(node);
                   }

                   // BeginUpdate and EndUpdate keep the tree from repainting per node. SelectNode
                   // then restores the selection of the current plan or group, if it is cached.
                   treeView_plan.BeginUpdate();
                   treeView_plan.Nodes.AddRange(TresViewPlanNodes.ToArray());
                   treeView_plan.EndUpdate();
                   SelectNode();
               });
            }
            catch (Exception ex)
            {
                // Exceptions that reach here are logged by message only and not rethrown, leaving
                // the tree as the failing step left it.
                MyLog.Windows.Print.Info(ex.Message);
            }
        }
        #endregion
        #region 账户树新增推广计划
        /// <summary>
        /// 账户树新增计划账户树添加计划节点
        /// </summary>
        /// <param name="adbkey"></param>
        /// <param name="accuuid"></param>
        /// <param name="planuuids"></param>
        public void NodesPlanAppend(DBKey adbkey, string accuuid, List<string> planuuids)
        {
            // An empty or null uuid list does nothing. All queries run before the UI delegate. The
            // per-plan group counts go into the shared field grpCountInPlanDics, which the private
            // overload reads, so this assignment must come first.
            if (planuuids == null || planuuids.Count == 0)
            {
                return;
            }
            grpCountInPlanDics = BGroup.GroupCountByPlanuuid(adbkey, planuuids.ToArray());
            var plansLocalState = BOther.GetAllErrorCodePlan(adbkey);
            var plansTag = BOther.GetAllOnlineTypePlan(adbkey);
            var plans = BPlan.GetPlanByUuids(adbkey, planuuids);
            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                treeView_plan.BeginUpdate();
                foreach (string planuuid in planuuids)
                {
                    NodesPlanAppend(adbkey, accuuid, plans.Find((p) => { return p.Planuuid.Equals(planuuid); }), plansLocalState, plansTag);
                }
                treeView_plan.EndUpdate();
            });
        }

        /// <summary>
        /// 账户历史计划不包含的新增计划
        /// </summary>
        /// <param name="accuuid"></param>
        /// <param name="adbkey"></param>
        /// <param name="p"></param>
        private void NodesPlanAppend(DBKey adbkey, string accuuid, MPlan p, Dictionary<string, int> plansLocalState, Dictionary<string, int> plansTags)
        {
            // Only plans not yet cached get a node. It is appended after the existing root nodes,
            // outside the SortMode order used by full loads. Example: appending P3 to a tree
            // holding P1 and P2 shows P3 last, with its group count from grpCountInPlanDics, or 0
            // when absent.
            if (string.IsNullOrEmpty(p.Planuuid)) return;
            int count = 0;
            if (!MyNodesAll[accuuid].MyNodesPlan.ContainsKey(p.Planuuid))
            {
                grpCountInPlanDics.TryGetValue(p.Planuuid, out count);
                MyTreeNode planNode = new MyTreeNode(MyTreeNode.MelrorixType.PLAN, p.Planuuid, p.Pause, p.AccountID);
                if (!MyNodesAll[accuuid].MyNodesPlan.ContainsKey(planNode.NodeID))
                {
                    MyNodesAll[accuuid].MyNodesPlan.Add(planNode.NodeID, planNode);
                }
                SetMyTreeNodePlan(adbkey, planNode, p, count, plansLocalState, plansTags);
                treeView_plan.Nodes.Add(planNode);
            }
        }
        #endregion
        #region 账户树修改推广计划
        /// <summary>
        /// 账户树修改计划账户树添加计划节点
        /// </summary>
        /// <param name="adbkey"></param>
        /// <param name="accuuid"></param>
        public void NodesPlanUpdateAll(DBKey adbkey, string accuuid)
        {
            // The public form refreshes existing plans as well as adding new ones.
            NodesPlanUpdateAll(adbkey, accuuid, false);
        }

        /// <summary>
        /// 修改账户树中所有的计划
        /// </summary>
        /// <param name="dbkey"></param>
        /// <param name="accuuid"></param>
        private void NodesPlanUpdateAll(DBKey dbkey, string accuuid, bool IsOnlyAdd)
        {
            // With IsOnlyAdd true, only plans missing from the cache are added; with false, each
            // cached plan and its loaded group children are also reformatted. Nothing happens
            // while no account is current.
            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                if (BAccount.CurrentAccount == null)
                {
                    return;
                }

                //获取每个计划包含推广组的个数
                Dictionary<string, int> plansGCount = BGroup.GetCountGroupByColumnPlanuuid(dbkey);
                //查询账户树下的物料计划信息
                List<MPlan> plans = BPlan.GetListTree(dbkey, SortMode, SortAscending);
                //获取所有的账户物料组织架构树的本地状态
                Dictionary<string, int> plansLocalState = BOther.GetAllErrorCodePlan(dbkey);
                //获取所有的账户物料组织架构树的有效状况
                Dictionary<string, int> plansTag = BOther.GetAllOnlineTypePlan(dbkey);
                List<MyTreeNode> TresViewPlanNodes = new List<MyTreeNode>();

                //零时变量
                int proCount = 0;
                foreach (MPlan p in plans)
                {
                    plansGCount.TryGetValue(p.Planuuid, out proCount);
                    // Missing plans are collected into a list that is added after the loop, so
                    // they land after the existing roots.
                    if (!MyNodesAll[accuuid].MyNodesPlan.ContainsKey(p.Planuuid))
                    {
                        MyTreeNode aMyTreeNode = new MyTreeNode(MyTreeNode.MelrorixType.PLAN, p.Planuuid, p.Pause, p.AccountID);
                        if (!MyNodesAll[accuuid].MyNodesPlan.ContainsKey(aMyTreeNode.NodeID))
                        {
                            MyNodesAll[accuuid].MyNodesPlan.Add(aMyTreeNode.NodeID, aMyTreeNode);
                        }
                        SetMyTreeNodePlan(dbkey, aMyTreeNode, p, proCount, plansLocalState, plansTag);
                        TresViewPlanNodes.Add(aMyTreeNode);
                    }
                    else if (!IsOnlyAdd)//有则修改
                    {
                        MyTreeNode node = MyNodesAll[accuuid].MyNodesPlan[p.Planuuid];
                        SetMyTreeNodePlan(dbkey, node, p, proCount, plansLocalState, plansTag);

                        //下面为修改其中推广组保留原节点
                        List<string> groupuuids = new List<string>();
                        // Only groups currently under the node are refreshed, by their uuids.
                        // Their keyword counts come from kwdCountInGroupDics as it was last
                        // filled, since this path does not refill it.
                        foreach (var nodetemp in node.Nodes)
                        {
                            MyTreeNode tempnode = nodetemp as MyTreeNode;
                            if (tempnode.NodeID != null)
                            {
                                groupuuids.Add(tempnode.NodeID);
                            }
                        }
                        List<MGroup> groups = BGroup.GetGroupByIDs(dbkey, groupuuids);
                        NodesGroupUpdate(dbkey, accuuid, groups);
                    }
                }

                treeView_plan.BeginUpdate();
                treeView_plan.Nodes.AddRange(TresViewPlanNodes.ToArray());
                treeView_plan.EndUpdate();
            });
        }

        /// <summary>
        /// 修改账户树上的推广计划，账户树设置MyTreeNode为推广计划样式
        /// </summary>
        /// <param name="planuuids"></param>
        public void NodesPlanUpdate(DBKey dbkey, string accuuid, List<string> planuuids)
        {
            // Refreshes name, state and group count of cached plans; group changes call it to
            // update their plans' counts. Queries run before the delegate, and grpCountInPlanDics
            // must be filled before the private overload reads it.
            if (planuuids == null || planuuids.Count == 0)
            {
                return;
            }
            grpCountInPlanDics = BGroup.GroupCountByPlanuuid(dbkey, planuuids.ToArray());
            var plansLocalState = BOther.GetAllErrorCodePlan(dbkey);
            var plansTag = BOther.GetAllOnlineTypePlan(dbkey);
            var plans = BPlan.GetPlanByUuids(dbkey, planuuids);
            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                treeView_plan.BeginUpdate();
                foreach (string planuuid in planuuids)
                {
                    NodesPlanUpdate(dbkey, accuuid, plans.Find((p)=>{return p.Planuuid.Equals(planuuid);}), plansLocalState, plansTag);
                }
                treeView_plan.EndUpdate();
            });
        }

        /// <summary>
        /// 修改计划原账户树节点
        /// </summary>
        /// <param name="dbkey"></param>
        /// <param name="accuuid"></param>
        /// <param name="p"></param>
        private void NodesPlanUpdate(DBKey dbkey, string accuuid, MPlan p, Dictionary<string, int> plansLocalState, Dictionary<string, int> plansTags)
        {
            // Each guard turns a missing piece into a silent no-op. A uuid with no record gives p
            // == null from Find, which returns here instead of reaching SetMyTreeNodePlan, so the
            // node is kept rather than removed.
            if (string.IsNullOrEmpty(accuuid)) return;
            if (p == null) return;
            if (string.IsNullOrEmpty(p.Planuuid)) return;
            int count = 0;
            if (MyNodesAll == null) return;
            if (MyNodesAll.ContainsKey(accuuid) == false) return;
            if (MyNodesAll[accuuid].MyNodesPlan == null) return;
            if (MyNodesAll[accuuid].MyNodesPlan.ContainsKey(p.Planuuid) == false) return;
            MyTreeNode node = MyNodesAll[accuuid].MyNodesPlan[p.Planuuid];
            // A plan absent from the counts gets 0.
            grpCountInPlanDics.TryGetValue(p.Planuuid, out count);

            SetMyTreeNodePlan(dbkey, node, p, count, plansLocalState, plansTags);
        }
        #endregion

        #region 账户树移除推广计划
        /// <summary>
        /// 删除计划账户树移除计划节点
        /// </summary>
        /// <param name="dbkey"></param>
        /// <param name="accuuid"></param>
        /// <param name="planuuids"></param>
        public void NodesPlanRemove(DBKey dbkey, string accuuid, List<string> planuuids)
        {
            // Does nothing for an empty or null list. For each cached plan, its child group uuids
            // leave the group cache, its root node is removed by Name, and its cache entry goes.
            // Uncached uuids are skipped.
            if (planuuids == null || planuuids.Count == 0)
            {
                return;
            }
            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                bool islocalstateselect = false;
                treeView_plan.BeginUpdate();
                foreach (string p in planuuids)
                {
                    if (MyNodesAll[accuuid].MyNodesPlan.ContainsKey(p) == false) continue;
                    MyTreeNode node = MyNodesAll[accuuid].MyNodesPlan[p];
                    if (node.Nodes != null && node.Nodes.Count > 0)
                    {
                        foreach (MyTreeNode tempnode in node.Nodes)
                        {
                            if (tempnode.NodeID != null && MyNodesAll[accuuid].MyNodesGroup != null && MyNodesAll[accuuid].MyNodesGroup.Count >= 1)
                            {
                                if (MyNodesAll[accuuid].MyNodesGroup.ContainsKey(tempnode.NodeID))
                                {
                                    MyNodesAll[accuuid].MyNodesGroup.Remove(tempnode.NodeID);
                                }
                            }
                        }
                    }
                    // RemoveByKey searches only the root collection, where plan nodes live.
                    treeView_plan.Nodes.RemoveByKey(node.Name);
                    MyNodesAll[accuuid].MyNodesPlan.Remove(p);

                    // BPlan.CurrentPlan is not cleared. The SelectNode call below therefore no
                    // longer finds that plan in the cache and ends with nothing selected.
                    if (BPlan.CurrentPlan != null && BPlan.CurrentPlan.Planuuid == p)
                    {
                        islocalstateselect = true;
                    }
                }
                treeView_plan.EndUpdate();
                if (islocalstateselect)
                {
                    SelectNode();
                }
            });
        }
        #endregion
        #region 账户树新增推广组
        /// <summary>
        /// Call order matters. Keyword counts for all groups of the listed plans are loaded into
        /// kwdCountInGroupDics before the private overload reads them. NodesPlanUpdate runs after
        /// the nodes are added, to refresh each plan's group count.
        /// </summary>
        public void NodesGroupAppend(DBKey dbkey, string accuuid, List<string> planuuids)
        {
            if (planuuids == null || planuuids.Count == 0)
            {
                return;
            }
            //该推广计划下各推广组的关键词个数
            kwdCountInGroupDics = BKeyWord.GetCountGroupByColumnGroupuuid2(dbkey, EKeyWord.Planuuid, planuuids.ToArray());
            //刷新所有添加上推广组的计划节点
            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                treeView_plan.BeginUpdate();
                foreach (string planuuid in planuuids)
                {
                    NodesGroupAppend(dbkey, accuuid, planuuid);

                }
                treeView_plan.EndUpdate();
            });

            NodesPlanUpdate(dbkey, accuuid, planuuids);
        }

        /// <summary>
        /// 添加一个计划下新增推广组
        /// </summary>
        /// <param name="dbkey"></param>
        /// <param name="accuuid"></param>
        /// <param name="planuuid"></param>
        private void NodesGroupAppend(DBKey dbkey, string accuuid, string planuuid)
        {
            if (string.IsNullOrEmpty(planuuid))
            {
                return;
            }
            // Plans that are not cached or are collapsed are skipped, so a collapsed plan gets no
            // new nodes here.
            if (!MyNodesAll.ContainsKey(accuuid) || !MyNodesAll[accuuid].MyNodesPlan.ContainsKey(planuuid))
            {
                return;
            }
            MyTreeNode node = MyNodesAll[accuuid].MyNodesPlan[planuuid];
            if (!node.IsExpanded)
            {
                return;
            }
            // The whole group list of the plan is read again. Only groups missing from the cache
            // become new nodes, appended after the existing children.
            List<MGroup> groups = BGroup.GetListTree(dbkey, planuuid, SortMode, SortAscending);
            long key = Convert.ToInt64(dbkey.Key);
            int count = 0;
            List<MyTreeNode> nodeList = new List<MyTreeNode>();
            //获取该计划下所有本地错误状态的推广组
            var groupsLocalState = BOther.GetAllErrorCodeGroup(dbkey, planuuid);
            //获取该计划下所有有效状况的推广组
            var groupsTag = BOther.GetAllOnlineTypeGroup(dbkey, planuuid);

            foreach (MGroup group in groups)
            {
                if (!MyNodesAll[accuuid].MyNodesGroup.ContainsKey(group.Groupuuid))
                {
                    kwdCountInGroupDics.TryGetValue(group.Groupuuid, out count);//账户新增一个计划下无推广组所以统计个数应为0
                    MyTreeNode nodeGroup = new MyTreeNode(MyTreeNode.MelrorixType.GROUP, group.Groupuuid, group.Pause, key);

                    MyNodesAll[accuuid].MyNodesGroup.Add(nodeGroup.NodeID, nodeGroup);

                    SetMyTreeNodeGroup(dbkey, nodeGroup, group, count, groupsLocalState, groupsTag);
                    nodeList.Add(nodeGroup);
                }
            }
            node.Nodes.AddRange(nodeList.ToArray());
        }

        #endregion
        #region 账户树修改推广组

        /// <summary>
        /// 账户树修改计划账户树添加计划节点
        /// </summary>
        /// <param name="dbkey"></param>
        /// <param name="accuuid"></param>
        /// <param name="groupUuids"></param>
        public void NodesGroupUpdate(DBKey dbkey, string accuuid, List<string> groupUuids)
        {
            // Empty input does nothing. Group records are fetched inside the delegate, and a group
            // whose plan is not cached for accuuid is ignored. Otherwise its plan is queued for a
            // count refresh, and the group itself is queued for a node update only when that plan
            // is expanded.
            if (groupUuids == null || groupUuids.Count == 0)
            {
                return;
            }

            List<MGroup> groups = new List<MGroup>();
            Dictionary<string, List<MGroup>> needAppendGroupsInPlanDics = new Dictionary<string, List<MGroup>>();
            List<MGroup> needUpdateGroups = new List<MGroup>();
            HashSet<string> needUpdateGroupUuids = new HashSet<string>();
            HashSet<string> planuuids = new HashSet<string>();

            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                groups = BGroup.GetGroupByIDs(dbkey, groupUuids);
                foreach (MGroup group in groups)
                {
                    if (MyNodesAll.ContainsKey(accuuid) && MyNodesAll[accuuid].MyNodesPlan.ContainsKey(group.Planuuid))//账户切换情况或者修改原树中存在的推广组
                    {
                        if (MyNodesAll[accuuid].MyNodesPlan[group.Planuuid].IsExpanded)//计划未展开，只是对计划下全部数据统计进行修改，不需要对MyNodes组装
                        {
                            needUpdateGroupUuids.Add(group.Groupuuid);
                            needUpdateGroups.Add(group);
                        }
                        planuuids.Add(group.Planuuid);
                    }
                }
                //获取各推广组的关键词个数
                kwdCountInGroupDics = BKeyWord.GetCountGroupByColumnGroupuuid2(dbkey, EKeyWord.Groupuuid, new List<string>(needUpdateGroupUuids).ToArray());

                //刷新所有添加上推广组的计划节点
                NodesGroupUpdate(dbkey, accuuid, needUpdateGroups);

                //刷新对应计划下的推广组个数
                NodesPlanUpdate(dbkey, accuuid, new List<string>(planuuids));

            });
        }

        /// <summary>
        /// 修改账户树推广组节点
        /// </summary>
        /// <param name="dbkey"></param>
        /// <param name="accuuid"></param>
        /// <param name="groups"></param>
        private void NodesGroupUpdate(DBKey dbkey, string accuuid, List<MGroup> groups)
        {
            // Empty input does nothing. States and tags are read for the plan of groups[0] only. A
            // group of another plan finds no entry there, so it keeps its own LocalState and, with
            // a Default tag, gets the OnlineType value 0.
            if (groups == null || groups.Count == 0)
            {
                return;
            }
            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                int count = 0;
                Dictionary<string, List<MGroup>> needAppendGroupsInPlanDics = new Dictionary<string, List<MGroup>>();
                //获取该计划下所有本地错误状态的推广组
                var groupsLocalState = BOther.GetAllErrorCodeGroup(dbkey, groups[0].Planuuid);
                //获取该计划下所有有效状况的推广组
                var groupsTag = BOther.GetAllOnlineTypeGroup(dbkey, groups[0].Planuuid);
                List<MGroup> groupsInTree = new List<MGroup>();
                treeView_plan.BeginUpdate();
                // Groups are split into two sets. Cached ones are reformatted in place. Uncached
                // ones are grouped by plan and handed to NodesGroupAppend, which reloads that
                // plan's group list and adds every missing group.
                foreach (MGroup group in groups)
                {
                    if (string.IsNullOrEmpty(group.Groupuuid))
                    {
                        return;
                    }
                    if (MyNodesAll.ContainsKey(accuuid) == false)
                    {
                        return;
                    }
                    if (!MyNodesAll[accuuid].MyNodesGroup.ContainsKey(group.Groupuuid))
                    {
                        if (!needAppendGroupsInPlanDics.ContainsKey(group.Planuuid))
                        {
                            needAppendGroupsInPlanDics.Add(group.Planuuid, new List<MGroup>());
                        }
                        needAppendGroupsInPlanDics[group.Planuuid].Add(group);
                    }
                    else
                    {
                        groupsInTree.Add(group);
                    }
                }
                foreach (MGroup group in groupsInTree)
                {
                    MyTreeNode nodeGroup = MyNodesAll[accuuid].MyNodesGroup[group.Groupuuid];
                    // Keyword counts come from kwdCountInGroupDics as the caller left it; a
                    // missing uuid gives 0.
                    kwdCountInGroupDics.TryGetValue(group.Groupuuid, out count);
                    SetMyTreeNodeGroup(dbkey, nodeGroup, group, count, groupsLocalState, groupsTag);


                }
                foreach (KeyValuePair<string, List<MGroup>> kItem in needAppendGroupsInPlanDics)
                {
                    NodesGroupAppend(dbkey, accuuid, kItem.Key);
                }
                treeView_plan.EndUpdate();
            });
        }
        #endregion
        #region 账户树移除推广组
        /// <summary>
        /// 删除推广组账户树移除推广组节点
        /// </summary>
        /// <param name="dbkey"></param>
        /// <param name="accuuid"></param>
        /// <param name="planuuids"></param>
        /// <param name="groupuuids"></param>
        public void NodesGroupRemove(DBKey dbkey, string accuuid, List<string> planuuids, List<string> groupuuids)
        {
            // Groups are removed only under plans that are cached and expanded. A group uuid
            // already removed under an earlier plan in the list is skipped by the ContainsKey
            // check.
            MyControlDelegate.MyDelegateEvent(treeView_plan, () =>
            {
                bool islocalstateselect = false;
                treeView_plan.BeginUpdate();
                foreach (var p in planuuids)
                {
                    if (MyNodesAll[accuuid].MyNodesPlan.ContainsKey(p) && MyNodesAll[accuuid].MyNodesPlan[p].IsExpanded)
                    {
                        foreach (var g in groupuuids)
                        {
                            if (MyNodesAll[accuuid].MyNodesGroup.ContainsKey(g) == false) continue;
                            MyTreeNode node = MyNodesAll[accuuid].MyNodesGroup[g];
                            // The node is removed from its plan's children by Name, then dropped
                            // from the group cache.
                            MyNodesAll[accuuid].MyNodesPlan[p].Nodes.RemoveByKey(node.Name);
                            MyNodesAll[accuuid].MyNodesGroup.Remove(g);

                            if (BGroup.CurrentGroup != null && BGroup.CurrentGroup.Groupuuid == g)
                            {
                                islocalstateselect = true;
                            }
                        }
                    }
                }
                treeView_plan.EndUpdate();
                //如果account树刷新前是在当前选择的计划推广组下，则刷新后也应该选中刷新后的计划推广组
                if (islocalstateselect)
                {
                    // Example: removing G2 under expanded plan P1 while G2 is current. SelectNode
                    // finds P1 cached but not G2, so it selects P1.
                    SelectNode();
                }
            });

            // Runs after the delegate call, to refresh each listed plan's group count.
            NodesPlanUpdate(dbkey, accuuid, planuuids);
        }
        #endregion

        #region 账户树节点格式设置
        /// <summary>
        /// 账户树节点格式
        /// </summary>
        /// <param name="aMyTreeNode"></param>
        /// <param name="p"></param>
        private void SetMyTreeNodePlan(DBKey dbkey, MyTreeNode aMyTreeNode, MPlan p, int groupcount, Dictionary<string, int> errors, Dictionary<string, int> tags)
        {
            // A null record removes the node from the tree, though its MyNodesAll entry stays.
            if (p == null)
            {
                // 如果找不到记录，则移除
                aMyTreeNode.Remove();
                return;
            }

            aMyTreeNode.NodeFont = aFont;
            aMyTreeNode.MyText = p.CpcPlanName;
            aMyTreeNode.Count = groupcount;
            aMyTreeNode.Pause = p.Pause;
            // Paused plans are drawn red; Color.Empty restores the tree's default text color.
            if (p.Pause)
            {
                aMyTreeNode.ForeColor = Color.Red;
            }
            else
            {
                aMyTreeNode.ForeColor = Color.Empty;
            }
            // A record's own error state wins unless it is Succeed. In that case the aggregated
            // state from errors, keyed by plan uuid, is shown if present. Example: a plan stored
            // as Succeed with an entry in errors shows that entry's ErrorCode.
            if (p.LocalState == ErrorCode.Succeed)
            {
                int state = 0;
                if (errors.TryGetValue(p.Planuuid, out state))
                {
                    aMyTreeNode.LocalType = (ErrorCode)state;
                }
                else
                {
                    aMyTreeNode.LocalType = p.LocalState;
                }
            }
            else
            {
                aMyTreeNode.LocalType = p.LocalState;
            }

            // The same rule applies to the online tag: an explicit Tag on the record wins, and
            // only Default is replaced by the entry in tags, when there is one.
            if (p.Tag == OnlineType.Default)
            {
                int state = 0;
                if (tags.TryGetValue(p.Planuuid, out state))
                {
                    aMyTreeNode.OnlineType = (OnlineType)state;
                }
                else
                {
                    aMyTreeNode.OnlineType = p.Tag;
                }
            }
            else
            {
                aMyTreeNode.OnlineType = p.Tag;
            }
        }

        private void SetMyTreeNodeGroup(DBKey aDBkey, MyTreeNode aMyTreeNode, MGroup g, int count, Dictionary<string, int> errors, Dictionary<string, int> tags)
        {
            // As with plans, a null record removes the node from the tree only.
            if (g == null)
            {
                // 如果找不到，则移除
                aMyTreeNode.Remove();
                return;
            }

            aMyTreeNode.NodeFont = aFont;
            aMyTreeNode.MyText = g.GroupName;
            aMyTreeNode.Count = count;
            // Error state follows the plan rule: a non-Succeed state on the group wins; otherwise
            // the entry in errors is used, if any.
            if (g.LocalState == ErrorCode.Succeed)
            {
                int state = 0;
                if (errors.TryGetValue(g.Groupuuid, out state))
                {
                    aMyTreeNode.LocalType = (ErrorCode)state;
                }
                else
                {
                    aMyTreeNode.LocalType = g.LocalState;
                }
            }
            else
            {
                aMyTreeNode.LocalType = g.LocalState;
            }

            // Pause is stored on the node, but unlike plans no text color is set here.
            aMyTreeNode.Pause = g.Pause;
            switch (g.Tag)
            {
                // Unlike plans, a Default tag always takes the tags value. A missing entry leaves
                // state at 0, which is then cast to OnlineType.
                case OnlineType.Default:
                    int state = 0;
                    tags.TryGetValue(g.Groupuuid, out state);
                    aMyTreeNode.OnlineType = (OnlineType)state;
                    break;
                case OnlineType.Add:
                case OnlineType.Update:
                case OnlineType.Delete:
                    aMyTreeNode.OnlineType = g.Tag;
                    break;
                // Any other tag value leaves the node's OnlineType unchanged.
                default:
                    break;
            }
        }
        #endregion

        private void treeView_plan_AfterExpand(object sender, TreeViewEventArgs e)
        {

        }

        private void treeView_plan_AfterCollapse(object sender, TreeViewEventArgs e)
        {

        }


        /// <summary>
        /// 右键添加附加创意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TSMI_AddExtraIdea_Click(object sender, EventArgs e)
        {
            // Same precondition as for keywords and ideas: a current plan and group, or a Yes in
            // the MyPaste dialog.
            if (IsShowSelect(PasteType.SelectGroup) == false) return;
            MyApplication.C_Extraidea.ExtraideaAdd();
        }


        #endregion
    }
}
