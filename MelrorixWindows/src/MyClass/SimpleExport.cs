/*
 * Writes a names-only, tab-separated listing of one account's selected plans and groups. The
 * constructor loads the account once. Export then writes a three-column header, the account name
 * on its own, and for each plan a two-column plan row followed by a three-column row per group.
 * Rows are not padded, so shorter rows simply end early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using static Melrorix.Windows.MyControl.MyExportTreeView;
using RENNOTIA.Model;
using RENNOTIA.Bll;
using RENNOTIA.Common;

namespace Melrorix.Windows.MyClass
{
    /// <summary>
    /// Names-only export: one column each for account, plan and group, with each row repeating its
    /// parents' names.
    /// </summary>
    class SimpleExport : IExport
    {
        /// <summary>
        /// Same selection model as the full export: the account id, the chosen plan uuids, and the
        /// chosen group uuids for each plan.
        /// </summary>
        private Model _m;
        private MAccount _account;
        private DBKey aDbkey;

        private string AccountName = string.Empty;

        private string PlanName = string.Empty;
        /// <summary>
        /// Unlike the other two headers, this one is not localized.
        /// </summary>
        protected string GroupName = "推广组名称";

        /// <summary>
        /// Only the account and plan headers come from the language resources here.
        /// </summary>
        public SimpleExport(Melrorix.Windows.MyControl.MyExportTreeView.Model m)
        {
            this.AccountName = Melrorix.Language.AppLanguage.MyExport_AccountName;
            this.PlanName = Melrorix.Language.AppLanguage.MyExport_PlanName;

            this._m = m;
            this.aDbkey = new DBKey
            {
                Type = DBType.Melrorix,
                Key = _m.AccountID.ToString()
            };
            this._account = BAccount.GetAccountByAccountId(aDbkey, _m.AccountID);
        }
        /// <summary>
        /// Writes lines only; the caller owns flushing and closing sw.
        /// </summary>
        public void Export(StreamWriter sw)
        {
            sw.WriteLine(GetTitle());
            sw.WriteLine(GetAccount());

            List<MPlan> plans = BPlan.GetPlanByUuids(aDbkey, _m.Planuuids);
            foreach (var plan in plans)
            {                
                sw.WriteLine(GetPlan(plan));

                // As in the full export, every selected plan needs an entry in _m.Groupuuids, or
                // this lookup throws.
                List<MGroup> groups = BGroup.GetGroupByIDs(aDbkey, _m.Groupuuids[plan.Planuuid]);
                // Group rows follow their plan row directly, in the order the group query returns
                // them.
                foreach (var group in groups)
                {
                    sw.WriteLine(GetGroup(plan, group));
                }
            }
        }

        private string GetTitle()
        {
            return this.AccountName + "\t" + 
                   this.PlanName + "\t" +
                   this.GroupName;
        }

        /// <summary>
        /// A single column with no tabs, under the account-name header.
        /// </summary>
        private string GetAccount()
        {
            return this._account.AccountName;
        }

        private string GetPlan(MPlan plan)
        {
            return this._account.AccountName+ "\t" +
                    plan.CpcPlanName;
        }

        private string GetGroup(MPlan plan, MGroup group)
        {
            return this._account.AccountName + "\t" +
                    plan.CpcPlanName + "\t" +
                    group.GroupName;
        }
    }
}
