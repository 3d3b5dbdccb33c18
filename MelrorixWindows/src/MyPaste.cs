/*
 * Lets the user choose a target plan, and in most modes a group within it, as a paste destination.
 * Load fills the plan combo for the current account with a placeholder at index 0 and preselects
 * the current plan. Each plan change refills the group combo through SetGroupItems. On confirm the
 * choice is written to BPlan.CurrentPlan and BGroup.CurrentGroup and the dialog closes with
 * DialogResult.Yes; cancel closes with No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using Melrorix.MyControl;
using Melrorix.Present;
using Melrorix.Language;

namespace Melrorix.Windows
{
    public partial class MyPaste : MyDialogForm
    {
        /// <summary>
        /// Set only in Load after the user check passes; commit and SetGroupItems query with it.
        /// </summary>
        private DBKey aDbkey;
        private PlanPresenter _planPresenter;
        private GroupPresenter _groupPresenter;
        private PasteType _type;

        #region 属性
        /// <summary>
        /// When CampaignSetting, Load hides the group row, so commit skips the group step because
        /// cmbGroup is not visible.
        /// </summary>
        public Melrorix.MyControl.MyControl.TabItem EditType
        {
            get;set;
        }
        #endregion
        /// <summary>
        /// This constructor creates no presenters, and Load needs them.
        /// </summary>
        public MyPaste()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SelectPlan hides the group row for good; SelectGroup only retitles. Any other type keeps
        /// the designer header.
        /// </summary>
        public MyPaste(PasteType type)
            : this()
        {
            this._type = type;
            if (type == PasteType.SelectGroup)
            {
                this.HeaderText = "选择推广组";
            }
            else if (type == PasteType.SelectPlan)
            {
                this.HeaderText = "选择推广计划";
                this.lb_Group.Visible = false;
                this.cmbGroup.Visible = false;
            }
            _planPresenter = new PlanPresenter();
            _groupPresenter = new GroupPresenter();
        }

        #region 事件
        private void MyPaste_Load(object sender, EventArgs e)
        {
            if (BUser.CurrentUser == null)
            {
                // With no user, the combos stay empty and aDbkey stays unset.
                return;
            }
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BAccount.CurrentAccount.AccountID.ToString() };
            var planList = BPlan.GetPlanByAccountuuid(aDbkey, BAccount.CurrentAccount.Accountuuid);
            // Placeholder entry with an empty Planuuid; commit rejects it by that empty value.
            var embty = new MPlan();
            embty.CpcPlanName = AppErrors.MyGroupAdds2_SelPlan_Ver;
            embty.Planuuid = string.Empty;
            planList.Insert(0, embty);
            _planPresenter.ShowPlan(planList).ShowDropDownView(this.cmbPlan);
            if (BPlan.CurrentPlan != null)
            {
                // The index comes from planList including the placeholder, so a plan stored first
                // gets index 1. Setting SelectedIndex raises SelectedIndexChanged, which loads
                // that plan's groups.
                if (planList.Exists((mplan) => { return mplan.Planuuid.Equals(BPlan.CurrentPlan.Planuuid); }))
                {
                    this.cmbPlan.SelectedIndex = planList.FindIndex((mplan) => { return mplan.Planuuid.Equals(BPlan.CurrentPlan.Planuuid); });
                }
            }
            if (Melrorix.MyControl.MyControl.TabItem.CampaignSetting == EditType)
            {
                this.lb_Group.Visible = false;
                this.cmbGroup.Visible = false;
                // 125 is the full height of 170 minus the hidden group row.
                this.Size = new System.Drawing.Size(344, 125);
                return;
            }
            this.Size = new System.Drawing.Size(344, 170);

            // Loads groups for a preselected plan only when no group is current.
            if ((BGroup.CurrentGroup == null) && (this.cmbPlan.SelectedItem != null))
            {
                SetGroupItems();
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            FormCloseError();
        }

        private void FormCloseError()
        {
            //如果需要验证，发生错误，返回报错状态，关闭窗体
            this.DialogResult = DialogResult.No;
            RENNOTIA.Common.MyTools.FormClose(this);
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            var mplan = this.cmbPlan.SelectedItem as MPlan;
            if (mplan == null || string.Empty == mplan.Planuuid)
            {
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt
                    , "请先选择一个推广计划", DialogType.MESSAGE, MessageBoxButtons.OK);
                return;
            }
            BPlan.CurrentPlan = BPlan.GetPlanByID(aDbkey, mplan.Planuuid);
            // SelectPlan mode, or a hidden group row, confirms with the plan alone.
            if (PasteType.SelectPlan != _type && this.cmbGroup.Visible)
            {
                // A count of 1 means only the placeholder, so the plan has no groups. After a
                // successful GroupAdd the list is reloaded and index 1, the first real group, is
                // selected.
                if (this.cmbGroup.Items.Count == 1)
                {
                    if (new MyMessageDialog("询问", "目标计划下没有所需要的推广组，需要添加一个新的推广组吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel).ShowDialog() == DialogResult.OK)
                    {
                        if (!MyApplication.C_Group.GroupAdd()) return;
                        SetGroupItems();
                        this.cmbGroup.SelectedIndex = 1;
                    }
                    else
                    {
                        return;
                    }
                }
                var mgroup = this.cmbGroup.SelectedItem as MGroup;
                if (mgroup == null || string.IsNullOrEmpty(mgroup.Groupuuid))
                {
                    MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt
                    , "请先选择一个推广组", DialogType.MESSAGE, MessageBoxButtons.OK);
                    return;
                }
                // Reloaded by uuid; a null result stops the commit and keeps the dialog open.
                BGroup.CurrentGroup = BGroup.GetGroupByID(aDbkey, mgroup.Groupuuid);
                if (BGroup.CurrentGroup == null)
                {
                    MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt
                   , "对不起，没有推广组，请先创建推广组", DialogType.MESSAGE, MessageBoxButtons.OK);
                    return;
                }
            }
            this.DialogResult = DialogResult.Yes;
            RENNOTIA.Common.MyTools.FormClose(this);
        }

        private void cmbPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetGroupItems();
        }


        #endregion

        #region 函数
        private void SetGroupItems()
        {
            // SelectedValue is read as the plan id, so a plan must be selected before this runs.
            string id = this.cmbPlan.SelectedValue.ToString();
            var glist = BGroup.GetGroupByPlanuuid(aDbkey, id);  
            var embty = new MGroup();
            embty.GroupName = AppErrors.MyKeywordAdd_SelGroup_Ver;
            embty.GroupID = 0;
            embty.Groupuuid = string.Empty;
            glist.Insert(0, embty);
            _groupPresenter.ShowGroup(glist).ShowDropDownView(this.cmbGroup);
            // glist always holds at least the placeholder, so this resets to it before any current
            // group is matched.
            if (glist.Count > 0)
            {
                this.cmbGroup.SelectedIndex = 0;
            }
            if (BGroup.CurrentGroup != null)
            {
                // The placeholder's empty uuid is skipped so it never matches the current group.
                if (glist.Exists((group) => { return string.IsNullOrEmpty(group.Groupuuid) ?  false:group.Groupuuid.Equals(BGroup.CurrentGroup.Groupuuid); }))
                {
                    this.cmbGroup.SelectedIndex = glist.FindIndex((group) => { return !string.IsNullOrEmpty(group.Groupuuid)? group.Groupuuid.Equals(BGroup.CurrentGroup.Groupuuid):false; });
                }
            }
        }
        #endregion

    }
}
