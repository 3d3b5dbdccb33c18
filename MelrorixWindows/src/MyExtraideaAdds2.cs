/*
 * Finishes a bulk add of extra ideas against the current account's database. resetParams fills the
 * fields and the summary, error grid and Finish button, and the constructor calls it too. Save
 * works in a fixed order. SavePlans creates the missing plans, and SaveGroups creates groups under
 * those plans. The ideas without a group then take a created group's ids, and with replaceAll the
 * old ideas of the affected groups are removed. Only after that are the new ideas inserted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.Windows.MyClass;
using RENNOTIA.Bll;
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    /// <summary>
    /// Last step of adding extra ideas in bulk: shows what the check found (the rows that pass,
    /// those in error with their reason, the plans and groups still to create) and on Finish
    /// saves the passing extra ideas, creating their missing plans and groups first. With
    /// "replace all", the extra ideas already in the affected groups go away: local-only ones
    /// are deleted, uploaded ones marked for deletion. One dialog is kept in instance and reused
    /// through resetParams.
    /// </summary>
    public class MyExtraideaAdds2 : MyDialogForm
    {
        /// <summary>
        /// Set by each constructor and cleared on close only if it still points at this dialog, so
        /// an older dialog closing late does not clear a newer one.
        /// </summary>
        public static MyExtraideaAdds2 instance { get; set; }

        private readonly Label lbSummary = new Label();
        private readonly DataGridView dgvErrors = new DataGridView();
        private readonly MyButton btFinish = new MyButton();
        private List<MExtraidea> extraideaAddList;
        private List<MyExtraideaModel> successList;
        private List<MyExtraideaModel> errorList;
        private List<MyExtraideaModel> newGroupList;
        private HashSet<string> affectedGroupUuidSet;
        private bool replaceAll;

        public MyExtraideaAdds2(List<MExtraidea> extraideaAddList, List<MyExtraideaModel> successList, List<MyExtraideaModel> errorList,
            List<MyExtraideaModel> newGroupList, HashSet<string> affectedGroupUuidSet, bool replaceAll)
        {
            instance = this;
            HeaderText = "批量添加附加创意";
            CloseButton = true;
            ClientSize = new Size(600, 380);
            // The controls start below HeaderHeight, the header area of MyDialogForm, and the
            // buttons sit 34 pixels above the bottom edge.
            lbSummary.Bounds = new Rectangle(12, HeaderHeight + 8, 576, 36);
            dgvErrors.Bounds = new Rectangle(12, lbSummary.Bottom + 4, 576, 260);
            dgvErrors.ReadOnly = true;
            dgvErrors.AllowUserToAddRows = false;
            dgvErrors.RowHeadersVisible = false;
            dgvErrors.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvErrors.Columns.Add("PlanName", "推广计划");
            dgvErrors.Columns.Add("GroupName", "推广组");
            dgvErrors.Columns.Add("Reason", "错误原因");
            btFinish.Text = "完成";
            btFinish.Bounds = new Rectangle(428, ClientSize.Height - 34, 72, 24);
            btFinish.Click += (s, e) => Save();
            MyButton cancel = new MyButton();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Bounds = new Rectangle(516, ClientSize.Height - 34, 72, 24);
            Controls.AddRange(new Control[] { lbSummary, dgvErrors, btFinish, cancel });
            CancelButton = cancel;
            FormClosed += (s, e) => { if (instance == this) instance = null; };
            resetParams(extraideaAddList, successList, errorList, newGroupList, affectedGroupUuidSet, replaceAll);
        }

        public void resetParams(List<MExtraidea> extraideaAddList, List<MyExtraideaModel> successList, List<MyExtraideaModel> errorList,
            List<MyExtraideaModel> newGroupList, HashSet<string> affectedGroupUuidSet, bool replaceAll)
        {
            // Null arguments become empty collections, so the counts, loops and Save need no null
            // checks.
            this.extraideaAddList = extraideaAddList ?? new List<MExtraidea>();
            this.successList = successList ?? new List<MyExtraideaModel>();
            this.errorList = errorList ?? new List<MyExtraideaModel>();
            this.newGroupList = newGroupList ?? new List<MyExtraideaModel>();
            this.affectedGroupUuidSet = affectedGroupUuidSet ?? new HashSet<string>();
            this.replaceAll = replaceAll;
            // The group count includes only rows with a group name, matching what SaveGroups
            // skips. For example, three new-group rows, one of them without a group name, show 2.
            lbSummary.Text = string.Format("可添加的附加创意：{0} 条；有错误的：{1} 条；需新建的推广组：{2} 个{3}",
                this.successList.Count, this.errorList.Count, this.newGroupList.Count(g => !string.IsNullOrEmpty(g.GroupName)),
                replaceAll ? "\r\n推广组中原有的附加创意将被替换。" : string.Empty);
            // Clearing the rows first keeps a reused dialog from showing the previous run's
            // errors.
            dgvErrors.Rows.Clear();
            foreach (MyExtraideaModel error in this.errorList)
                dgvErrors.Rows.Add(error.PlanName, error.GroupName, error.Reason);
            // Finish depends on extraideaAddList, the ideas Save inserts, rather than on
            // successList.
            btFinish.Enabled = this.extraideaAddList.Count > 0;
        }

        private void Save()
        {
            // The key selects the account's database by AccountID, and every read and write in
            // Save goes through it.
            DBKey key = new DBKey { Type = DBType.Melrorix, Key = BAccount.CurrentAccount.AccountID.ToString() };
            // Plans are saved first because each new group takes its plan's Planuuid and
            // CpcPlanId.
            Dictionary<string, MGroup> createdGroups = SaveGroups(key, SavePlans(key));
            foreach (MExtraidea extraidea in extraideaAddList)
            {
                MGroup group;
                // An idea that already has a group uuid keeps it. The others look up a created
                // group by plan name, a newline and group name, which is the same key SaveGroups
                // builds; for plan A and group B, that is A, newline, B.
                if (string.IsNullOrEmpty(extraidea.Groupuuid)
                    && createdGroups.TryGetValue(extraidea.PlanName + "\n" + extraidea.GroupName, out group))
                {
                    extraidea.Planuuid = group.Planuuid;
                    extraidea.CpcPlanId = group.CpcPlanId;
                    extraidea.Groupuuid = group.Groupuuid;
                }
            }
            // Ideas still without a group uuid are left out of the insert, because their group was
            // neither given nor created.
            List<MExtraidea> toInsert = extraideaAddList.FindAll(x => !string.IsNullOrEmpty(x.Groupuuid));

            // Removal happens before the insert, so the ideas added here are not among those
            // removed.
            if (replaceAll && affectedGroupUuidSet.Count > 0)
            {
                List<string> deleteIds = new List<string>();
                List<MExtraidea> markDeleted = new List<MExtraidea>();
                foreach (MExtraidea old in BExtraidea.GetExtraideaByGroupuuids(key, affectedGroupUuidSet.ToArray()))
                {
                    // Rows tagged Add are deleted by id. Every other row gets tag Delete and is
                    // written back in one Update.
                    if (old.Tag == MelrorixEnum.OnlineType.Add)
                        deleteIds.Add(old.Extraideauuid);
                    else
                    {
                        old.Tag = MelrorixEnum.OnlineType.Delete;
                        markDeleted.Add(old);
                    }
                }
                if (deleteIds.Count > 0)
                    BExtraidea.DeleteById(key, deleteIds.ToArray());
                if (markDeleted.Count > 0)
                    BExtraidea.Update(key, markDeleted, null);
            }
            BExtraidea.Insert(key, toInsert, null);
            // OK tells the caller that the add was saved.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Creates the plans named by rows whose plan does not exist; returns all plans by name.</summary>
        private Dictionary<string, MPlan> SavePlans(DBKey key)
        {
            // A plan is needed only for rows with a plan name and no PlanUuid. Distinct ensures
            // that several rows naming one new plan create it once.
            List<string> names = newGroupList.Where(g => string.IsNullOrEmpty(g.PlanUuid) && !string.IsNullOrEmpty(g.PlanName))
                .Select(g => g.PlanName).Distinct().ToList();
            // Plans that already exist under these names are reused, and a null result counts as
            // none found.
            Dictionary<string, MPlan> plans = BPlan.GetPlansByNames(key, names.ToArray()) ?? new Dictionary<string, MPlan>();
            List<MPlan> newPlans = new List<MPlan>();
            foreach (string name in names)
            {
                if (plans.ContainsKey(name))
                    continue;
                MPlan plan = new MPlan();
                plan.AccountID = BAccount.CurrentAccount.AccountID;
                plan.Accountuuid = BAccount.CurrentAccount.Accountuuid;
                // Each new plan takes the current account's id, uuid and regions, with an empty
                // schedule and tag Add.
                plan.Planuuid = BPlan.NewUUID(key);
                plan.CpcPlanName = name;
                plan.JoinUnion = true;
                plan.MobilePriceRate = 1;
                plan.Tag = MelrorixEnum.OnlineType.Add;
                plan.IsAccountRegions = 1;
                plan.Regions = BAccount.CurrentAccount.Regions;
                plan.Schedule = new List<MPlan.MSchedule>();
                plan.CreateTime = plan.UpdateTime = DateTime.Now;
                newPlans.Add(plan);
                // The new plan also goes into the map, so SaveGroups finds new and existing plans
                // the same way.
                plans[name] = plan;
            }
            if (newPlans.Count > 0)
                BPlan.Insert(key, newPlans, null);
            // The map holds only the names asked for above, so SaveGroups skips a row whose plan
            // name is not among them.
            return plans;
        }

        /// <summary>Creates the missing groups; returns them by plan name and group name.</summary>
        private Dictionary<string, MGroup> SaveGroups(DBKey key, Dictionary<string, MPlan> plans)
        {
            Dictionary<string, MGroup> groups = new Dictionary<string, MGroup>();
            foreach (MyExtraideaModel row in newGroupList)
            {
                string groupKey = row.PlanName + "\n" + row.GroupName;
                MPlan plan;
                // Skipped rows are those without a group name, repeats of a plan and group already
                // made in this loop, and rows whose plan is not in plans.
                if (string.IsNullOrEmpty(row.GroupName) || groups.ContainsKey(groupKey) || !plans.TryGetValue(row.PlanName ?? string.Empty, out plan))
                    continue;
                MGroup group = new MGroup();
                group.Planuuid = plan.Planuuid;
                group.CpcPlanId = plan.CpcPlanId;
                group.Groupuuid = BGroup.NewUUID(key);
                group.GroupName = row.GroupName;
                group.Tag = MelrorixEnum.OnlineType.Add;
                group.CreateTime = group.UpdateTime = DateTime.Now;
                groups.Add(groupKey, group);
            }
            // All new groups go in a single Insert, and only when there is at least one.
            if (groups.Count > 0)
                BGroup.Insert(key, groups.Values.ToList(), null);
            return groups;
        }
    }
}
