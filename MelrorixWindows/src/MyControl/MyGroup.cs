using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melrorix.Language;
using Melrorix.MyControl;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using RENNOTIA.Model.ModelService;

namespace Melrorix.Windows.MyControl
{
    /// <summary>
    /// 推广组标签页: the groups of the current plan in a grid, with adding, batch adding or
    /// updating, deleting and restoring groups.
    /// </summary>
    public class MyGroup : UserControl
    {
        public DataGridView myDGV_group;
        private readonly Label label_count = new Label { Dock = DockStyle.Bottom, Height = 20 };
        private readonly Panel panel_top = new Panel { Dock = DockStyle.Top, Height = 25, Padding = new Padding(20, 0, 0, 0), BackColor = Color.FromArgb(242, 250, 255) };
        private readonly MyButton button_delete, button_restore;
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
            myDGV_group.Columns.Add(new DataGridViewImageColumn { Name = "C_Img", HeaderText = "", DataPropertyName = "Tag", Width = 24 });
            myDGV_group.Columns.Add(new DataGridViewTextBoxColumn { Name = "C_GroupName", HeaderText = "推广组名称", DataPropertyName = "GroupName", Width = 200 });
            myDGV_group.Columns.Add(new DataGridViewTextBoxColumn { Name = "C_MaxPrice", HeaderText = "出价", DataPropertyName = "MaxPrice" });
            myDGV_group.Columns.Add(new DataGridViewTextBoxColumn { Name = "C_Status", HeaderText = "状态", DataPropertyName = "Status" });
            myDGV_group.Columns.Add(new DataGridViewTextBoxColumn { Name = "C_RClick", HeaderText = "点击", DataPropertyName = "RClick" });
            myDGV_group.Columns.Add(new DataGridViewTextBoxColumn { Name = "C_RCost", HeaderText = "消费", DataPropertyName = "RCost" });
            myDGV_group.CellFormatting += myDGV_group_CellFormatting;
            myDGV_group.SelectionChanged += (s, e) => UpdateButtonState();
            AddButton("添加", Properties.Resources.icon_add, (s, e) => GroupAdd());
            AddButton("批量添加/更新", Properties.Resources.icon_adds, (s, e) => GroupAdds());
            button_delete = AddButton("删除", Properties.Resources.icon_delete, (s, e) => GroupDelete());
            button_restore = AddButton("还原", Properties.Resources.icon_restore, (s, e) => GroupRestore());
            // Cut or copy keeps the selected groups for the tree's 粘贴 into another plan.
            myDGV_group.ContextMenuStrip = new ContextMenuStrip();
            myDGV_group.ContextMenuStrip.Items.Add("剪切", null, (s, e) => PutOnClipboard(OperateType.Cut));
            myDGV_group.ContextMenuStrip.Items.Add("复制", null, (s, e) => PutOnClipboard(OperateType.Copy));
            Controls.Add(myDGV_group);
            Controls.Add(label_count);
            Controls.Add(panel_top);
        }

        private void PutOnClipboard(OperateType type)
        {
            List<MGroup> selected = SelectedGroups();
            if (selected.Count == 0) return;
            MyApplication.EditModel.OperateType = type;
            MyApplication.EditModel.EditType = Melrorix.MyControl.MyControl.TabItem.Plan;
            MyApplication.EditModel.SetDataValue(selected);
        }

        /// <summary>A toolbar button in the other tabs' style, placed right of the ones before it.</summary>
        private MyButton AddButton(string text, Image image, EventHandler click)
        {
            MyButton button = new MyButton { AutoSize = true, Dock = DockStyle.Left, FlatStyle = FlatStyle.Flat, Padding = new Padding(3), TabStop = false, Cursor = Cursors.Hand,
                Text = text, Image = image, TextImageRelation = TextImageRelation.ImageBeforeText, BackGroundColor = Color.FromArgb(242, 250, 255),
                BorderColor = Color.FromArgb(172, 200, 221), MouseOverColor = Color.FromArgb(156, 211, 250) };
            button.FlatAppearance.BorderSize = 0;
            button.Click += click;
            panel_top.Controls.Add(button);
            button.BringToFront();
            return button;
        }

        private static DBKey Key()
        {
            return BUser.CurrentUser == null ? null : new DBKey { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
        }

        /// <summary>Loads the current plan's groups, or the account's when no plan is current.</summary>
        public void Loading()
        {
            DBKey key = Key();
            groups = key == null ? new List<MGroup>() : BPlan.CurrentPlan != null ? BGroup.GetGroupByPlanuuid(key, BPlan.CurrentPlan.Planuuid) : BGroup.GetGroupByIDs(key, null);
            myDGV_group.DataSource = groups;
            SetDisplayDataCount();
            UpdateTabErrorInfo();
            UpdateButtonState();
        }

        /// <summary>The groups of the selected rows.</summary>
        private List<MGroup> SelectedGroups()
        {
            return myDGV_group.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as MGroup).Where(g => g != null).ToList();
        }

        /// <summary>Enables deleting for a selection and restoring for a selection with a local change.</summary>
        private void UpdateButtonState()
        {
            List<MGroup> selected = SelectedGroups();
            button_delete.Enabled = selected.Count > 0;
            button_restore.Enabled = selected.Any(g => g.Tag != MelrorixEnum.OnlineType.Default);
        }

        /// <summary>Shows the online state as an icon, struck out when deleted, and the status as text.</summary>
        private void myDGV_group_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            MGroup group = e.RowIndex >= 0 && e.RowIndex < groups.Count ? groups[e.RowIndex] : null;
            if (group == null) return;
            e.CellStyle.Font = new Font(myDGV_group.Font, MyClass.Common.GetTreeViewFontStyle(group.Tag));
            switch (myDGV_group.Columns[e.ColumnIndex].Name)
            {
                case "C_Img":
                    e.Value = group.Tag == MelrorixEnum.OnlineType.Add ? Properties.Resources.gridview_add
                        : group.Tag == MelrorixEnum.OnlineType.Update ? Properties.Resources.gridview_update
                        : group.Tag == MelrorixEnum.OnlineType.Delete ? Properties.Resources.gridview_delete
                        : Properties.Resources.gridview_none;
                    e.FormattingApplied = true;
                    break;
                case "C_Status":
                    e.Value = GetValue.StatusValue(group.Status);
                    e.FormattingApplied = true;
                    break;
            }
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

        /// <summary>The group tab has no search or filter strip to clear: the groups just loaded stay listed.</summary>
        public void ClearUi()
        {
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
            // The dialog makes the added group the current one; its plan's node lists it.
            MyApplication.C_Account.NodesGroupAppend(Key(), BUser.CurrentUser.Useruuid, new List<string> { BGroup.CurrentGroup.Planuuid });
            Loading();
            return true;
        }

        /// <summary>Adds or updates several groups through the batch dialog, which updates the tree itself.</summary>
        public void GroupAdds()
        {
            using (MyGroupAdds form = new MyGroupAdds())
            {
                if (form.ShowDialog(ParentForm) != DialogResult.OK) return;
            }
            Loading();
        }

        /// <summary>
        /// Groups added here and not yet uploaded are removed; the others are marked deleted, so
        /// the upload deletes them on the platform.
        /// </summary>
        public void GroupDelete()
        {
            List<MGroup> selected = SelectedGroups();
            if (selected.Count == 0) return;
            MyMessageDialog ask = new MyMessageDialog(AppErrors.System_Title_Ask, "确定要删除选中的推广组吗？", DialogType.QUESTION, MessageBoxButtons.OKCancel);
            if (ask.ShowDialog(this) != DialogResult.OK) return;
            DBKey key = Key();
            List<MGroup> marked = RemoveAdded(key, selected).FindAll(g => g.Tag != MelrorixEnum.OnlineType.Delete);
            if (marked.Count > 0) BGroup.UpdateStateByIDs(key, marked, MelrorixEnum.OnlineType.Delete, null);
            MyApplication.C_Account.NodesGroupUpdate(key, BUser.CurrentUser.Useruuid, marked.Select(g => g.Groupuuid).ToList());
            Loading();
        }

        /// <summary>
        /// Puts the selected groups back as they were downloaded; groups added here are removed.
        /// </summary>
        public void GroupRestore()
        {
            List<MGroup> selected = SelectedGroups().FindAll(g => g.Tag != MelrorixEnum.OnlineType.Default);
            if (selected.Count == 0) return;
            DBKey key = Key();
            List<MGroup> restored = RemoveAdded(key, selected);
            BGroup.Restore(key, restored, null);
            MyApplication.C_Account.NodesGroupUpdate(key, BUser.CurrentUser.Useruuid, restored.Select(g => g.Groupuuid).ToList());
            Loading();
        }

        /// <summary>
        /// Removes the groups added locally, with their keywords and ideas, from the database and
        /// the tree; returns the other groups.
        /// </summary>
        private List<MGroup> RemoveAdded(DBKey key, List<MGroup> selected)
        {
            List<MGroup> added = selected.FindAll(g => g.Tag == MelrorixEnum.OnlineType.Add || g.Tag == MelrorixEnum.OnlineType.CutAdd);
            if (added.Count > 0)
            {
                string[] uuids = added.Select(g => g.Groupuuid).ToArray();
                BIdea.DeleteByGroupuuids(key, uuids, null);
                BShadowIdea.DeleteByGroupuuids(key, uuids, null);
                BExtraidea.DeleteByGroupuuids(key, uuids, null);
                BExtraShadowIdea.DeleteByGroupuuids(key, uuids, null);
                BKeyWord.DeleteByGroupuuids(key, uuids, null);
                BGroup.DeleteByGroupuuid(key, uuids, null);
                MyApplication.C_Account.NodesGroupRemove(key, BUser.CurrentUser.Useruuid, added.Select(g => g.Planuuid).Distinct().ToList(), uuids.ToList());
            }
            return selected.Except(added).ToList();
        }
    }
}
