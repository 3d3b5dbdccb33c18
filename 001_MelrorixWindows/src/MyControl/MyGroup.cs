using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// 推广组标签页: the groups of the current plan in a grid, with adding a group.
    /// </summary>
    public class MyGroup : UserControl
    {
        public DataGridView myDGV_group;
        private readonly Label label_count = new Label { Dock = DockStyle.Bottom, Height = 20 };
        private List<MGroup> groups = new List<MGroup>();

        public MyGroup()
        {
            myDGV_group = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AutoGenerateColumns = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            myDGV_group.Columns.Add(new DataGridViewTextBoxColumn { Name = "C_GroupName", HeaderText = "推广组名称", DataPropertyName = "GroupName", Width = 200 });
            myDGV_group.Columns.Add(new DataGridViewTextBoxColumn { Name = "C_MaxPrice", HeaderText = "出价", DataPropertyName = "MaxPrice" });
            myDGV_group.Columns.Add(new DataGridViewTextBoxColumn { Name = "C_Status", HeaderText = "状态", DataPropertyName = "Status" });
            myDGV_group.Columns.Add(new DataGridViewTextBoxColumn { Name = "C_RClick", HeaderText = "点击", DataPropertyName = "RClick" });
            myDGV_group.Columns.Add(new DataGridViewTextBoxColumn { Name = "C_RCost", HeaderText = "消费", DataPropertyName = "RCost" });
            Controls.Add(myDGV_group);
            Controls.Add(label_count);
        }

        private static DBKey Key()
        {
            return BUser.CurrentUser == null ? null : new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
        }

        /// <summary>Loads the current plan's groups.</summary>
        public void Loading()
        {
            DBKey key = Key();
            groups = (key != null && BPlan.CurrentPlan != null) ? BGroup.GetGroupByPlanuuid(key, BPlan.CurrentPlan.Planuuid) : new List<MGroup>();
            myDGV_group.DataSource = groups;
            SetDisplayDataCount();
            UpdateTabErrorInfo();
        }

        /// <summary>Shows how many groups the grid lists.</summary>
        public void SetDisplayDataCount()
        {
            label_count.Text = string.Format("共 {0} 个推广组", myDGV_group.RowCount);
        }

        /// <summary>Marks the group tab when a listed group has a local error.</summary>
        public void UpdateTabErrorInfo()
        {
            if (MyApplication.C_TabBar == null) return;
            bool error = groups.Any(g => g.LocalState != MelrorixEnum.ErrorCode.Succeed);
            MyApplication.C_TabBar.UpdateTabError(Melrorix.MyControl.MyControl.TabItem.Group, error);
        }

        /// <summary>Forgets the listed groups.</summary>
        public void ClearUi()
        {
            groups = new List<MGroup>();
            myDGV_group.DataSource = null;
            SetDisplayDataCount();
        }

        /// <summary>
        /// Adds a group to the current plan through the group dialog; true when one was added.
        /// continueVisible shows the dialog's "continue" choice.
        /// </summary>
        public bool GroupAdd(bool continueVisible = false)
        {
            using (MyGroupAdd form = new MyGroupAdd(continueVisible))
            {
                if (form.ShowDialog(ParentForm) != DialogResult.OK) return false;
            }
            Loading();
            return true;
        }
    }
}
