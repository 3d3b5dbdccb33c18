using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melrorix.Present.ViewInterface;
using RENNOTIA.Bll;
using RENNOTIA.Bll.ModelService;
using RENNOTIA.Log;
using RENNOTIA.Model;
using RENNOTIA.Model.Common;

namespace Melrorix.Present
{
    /// <summary>
    /// Shows plans in the screens that pick plans, and stores the plans the add-plan dialog
    /// queues.
    /// </summary>
    public class PlanPresenter
    {
        private readonly IPlanAddView _planAddView;

        private readonly DBKey _dbKey;

        /// <summary>
        /// Raised once for every plan AddPlans has stored.
        /// </summary>
        public event EventHandler<MyPlanAddArgs> OnPlanAdded;

        public PlanPresenter()
        {
        }

        public PlanPresenter(IPlanAddView planAddView, DBKey dbKey)
        {
            _planAddView = planAddView;
            _dbKey = dbKey;
        }

        public PlanListView ShowPlan(List<MPlan> plans)
        {
            return new PlanListView(plans);
        }

        /// <summary>
        /// Stores the plans of the view's PlansToAdd in the account database. Each plan gets its
        /// repeat tag and its validation result in LocalState, as every local edit does; a name
        /// another plan of the account already has is reported as PlanNameRepeat. The stored plans
        /// leave the queue and OnPlanAdded is raised for each. False when the queue is empty or
        /// the save failed.
        /// </summary>
        public bool AddPlans()
        {
            List<MPlan> plans = _planAddView.PlansToAdd;
            if (plans == null || plans.Count == 0)
            {
                return false;
            }
            try
            {
                foreach (MPlan plan in plans)
                {
                    plan.RepeatTag = PlanValue.GetPlanRepeatTag(plan.CpcPlanName);
                    plan.LocalState = PlanValue.Validate(plan);
                    MelrorixEnum.ErrorCode nameState = BCommon.GetPlanCount(_dbKey, plan, false);
                    if (nameState != MelrorixEnum.ErrorCode.Succeed)
                    {
                        plan.LocalState = nameState;
                    }
                }
                BPlan.Insert(_dbKey, plans, null);
            }
            catch (Exception ex)
            {
                MyLog.Bll.Print.Error("推广计划添加失败", ex);
                return false;
            }
            List<MPlan> added = new List<MPlan>(plans);
            plans.Clear();
            foreach (MPlan plan in added)
            {
                OnPlanAdded?.Invoke(this, new MyPlanAddArgs { Accountuuid = plan.Accountuuid, Planuuid = plan.Planuuid });
            }
            return true;
        }
    }

    /// <summary>
    /// The plans of one ShowPlan call, ready to be put into a control.
    /// </summary>
    public class PlanListView
    {
        private readonly List<MPlan> _plans;

        internal PlanListView(List<MPlan> plans)
        {
            _plans = plans ?? new List<MPlan>();
        }

        /// <summary>
        /// Lists the plans by name in the given order, so the callers' list indexes are the combo
        /// box indexes; SelectedValue is the Planuuid.
        /// </summary>
        public void ShowDropDownView(ComboBox comboBox)
        {
            comboBox.DisplayMember = nameof(MPlan.CpcPlanName);
            comboBox.ValueMember = nameof(MPlan.Planuuid);
            comboBox.DataSource = _plans;
        }

        /// <summary>
        /// Replaces the tree's nodes with one node per plan.
        /// </summary>
        public void ShowTreeViewView(TreeView treeView)
        {
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            treeView.Nodes.AddRange(CreateNodes());
            treeView.EndUpdate();
        }

        /// <summary>
        /// Adds one child node per plan under the given (account) node.
        /// </summary>
        public void ShowTreeNodeView(TreeNode parentNode)
        {
            parentNode.Nodes.AddRange(CreateNodes());
        }

        /// <summary>
        /// A plan node is named "Plan_" + Planuuid (the part after the underscore names the plan)
        /// and tagged with a TagModel of the plan, like the account and group nodes beside it.
        /// </summary>
        private TreeNode[] CreateNodes()
        {
            TreeNode[] nodes = new TreeNode[_plans.Count];
            for (int i = 0; i < _plans.Count; i++)
            {
                MPlan plan = _plans[i];
                nodes[i] = new TreeNode
                {
                    Name = "Plan_" + plan.Planuuid,
                    Text = plan.CpcPlanName,
                    Tag = new TagModel { Stype = MelrorixType.Plan, Id = plan.Planuuid },
                    ImageKey = "Plan",
                    SelectedImageKey = "PlanSelect"
                };
            }
            return nodes;
        }
    }
}
