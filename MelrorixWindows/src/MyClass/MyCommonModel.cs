/*
 * Fills in missing plan and group IDs for a batch of rows that carry plan and group names.
 * UpdateID gathers the distinct non-empty names, makes one plan lookup and one group lookup under
 * a key built from the current user's account, then walks the rows in order, reusing the last
 * resolved plan and group while names repeat. The static key is shared by every caller and rebuilt
 * on each call.
 */
using System.Collections.Generic;
using RENNOTIA.Bll;
using RENNOTIA.Model;

using RENNOTIA.Common;
using RENNOTIA.DalSqlite;

namespace Melrorix.Windows.MyClass
{
    public class MyCommonModel
    {
        #region 属性
        /// <summary>
        /// Static, so one value serves all instances and subclasses; UpdateID overwrites it on
        /// every call before any lookup uses it.
        /// </summary>
        protected static DBKey aDbkey;


        public long PlanID { get; set; }
        public long GroupID { get; set; }
        public string PlanName { get; set; }
        public string GroupName { get; set; }

        #endregion

        public static void UpdateID(List<MyCommonModel> list)
        {
            aDbkey = new DBKey() { Type = DBType.Melrorix, Key = BUser.CurrentUser.AccountID.ToString() };
            MPlan tempPlan = new MPlan();
            MGroup tempGroup = new MGroup();

            HashSet<string> planNames = new HashSet<string>();
            HashSet<string> groupNames = new HashSet<string>();
            foreach (MyCommonModel info in list)
            {
                if (!string.IsNullOrEmpty(info.PlanName))
                {
                    planNames.Add(info.PlanName);
                }
                if (!string.IsNullOrEmpty(info.GroupName))
                {
                    groupNames.Add(info.GroupName);
                }
            }

            Dictionary<string, MPlan> plans = BPlan.GetPlansByNames(aDbkey, new List<string>(planNames).ToArray()); 
            List<string> planIds = new List<string>();
            foreach (string name in plans.Keys)
            {
                MPlan plan;
                plans.TryGetValue(name, out plan);
                planIds.Add(plan.Planuuid);
            }
            // The group lookup is limited to the Planuuid values of the plans found, and each name
            // maps to a list of groups, which is narrowed below to the one under the row's plan.
            Dictionary<string, List<MGroup>> groups = BGroup.GetGroupsByNames(aDbkey, new List<string>(groupNames).ToArray(), planIds.ToArray());

            // tempPlan and tempGroup carry over between rows with the same names; a row whose
            // plan or group name is not found gets zero for that ID.
            foreach (MyCommonModel info in list)
            {
                MPlan oldPlan = tempPlan;
                if (info.PlanName != null && info.PlanName != tempPlan.CpcPlanName)
                {
                    MPlan plan;
                    plans.TryGetValue(info.PlanName, out plan);
                    tempPlan = plan ?? new MPlan();
                }

                // The row's plan name is compared with the plan before this row, so a plan change
                // forces the group to be resolved again even when the group name repeats: for rows
                // (P1, G1) then (P2, G1), the second row looks G1 up again under P2's Planuuid.
                if (info.PlanName != oldPlan.CpcPlanName || info.GroupName != tempGroup.GroupName)
                {
                    // A null GroupName is skipped here, because Dictionary keys cannot be null.
                    if (info.GroupName != null && groups.ContainsKey(info.GroupName))
                    {
                        List<MGroup> grps;
                        groups.TryGetValue(info.GroupName, out grps);

                        // The plan's Planuuid picks the group because one group name can map to
                        // several groups.
                        MGroup group = grps.Find(grp => grp.Planuuid == tempPlan.Planuuid);
                        tempGroup = group ?? new MGroup();
                    }
                    else
                    {
                        tempGroup = new MGroup();
                    }
                }

                // A non-zero ID already on the row is left as it is; only zero IDs take the
                // resolved value.
                info.PlanID = info.PlanID != 0 ? info.PlanID : tempPlan.CpcPlanId;
                info.GroupID = info.GroupID != 0 ? info.GroupID : tempGroup.GroupID;
            }
        }
    }
}
