using RENNOTIA.API.Melrorix;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.Model;
using Melrorix;
using Melrorix.Language;
using Melrorix.Present.ViewInterface;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Melrorix.Windows.MyControl
{
	public partial class MyPlan : UserControl, IPlanListView, IPlanUpdateView, IPlanDeleteView
	{
		private enum MessageType
		{
			Update,
			Restore,
			RestoreGroup,
			RestoreIdea,
			RestoreKeyword
		}

		private delegate void DisplayHandler();

		private static string searchwhere = null;

		private static Dictionary<string, Dictionary<string, string>> filtersDisplayValuesMaps = new Dictionary<string, Dictionary<string, string>>();

		private static object ojblock = new object();

		private static object loadLock = new object();

		/// <summary>
		/// Reverts the selected plans: locally added ones are deleted with their ideas, keywords
		/// and groups, and recovered ones are saved again, then the account tree is refreshed.
		/// </summary>
		private void re()
		{
			List<MPlan> list2 = BPlan.GetPlanByUuids(this.aDbKey, this.selectedUuids);
			List<MPlan> list3 = new List<MPlan>();
			List<string> list4 = new List<string>();
			List<string> list5 = new List<string>();
			foreach (MPlan current in list2)
			{
				switch (current.Tag)
				{
				case MelrorixEnum.OnlineType.Add:
				case MelrorixEnum.OnlineType.CutAdd:
					list4.Add(current.Planuuid);
					this.isDeleteLoadData = true;
					break;
				case MelrorixEnum.OnlineType.Update:
				case MelrorixEnum.OnlineType.Delete:
					// A uuid that appears more than once is saved only once, though every copy
					// still gets its tag changed.
					if (!list5.Contains(current.Planuuid))
					{
						list5.Add(current.Planuuid);
						list3.Add(current);
					}
					current.Tag = MelrorixEnum.OnlineType.Default;
					// The plan takes back its downloaded values, and is checked again.
					current.CpcPlanName = current.CpcPlanNameBackup; current.Budget = current.BudgetBackup; current.Regions = current.RegionsBackup;
					current.NegativeWords = current.NegativeWordsBackup; current.ExactNegativeWords = current.ExactNegativeWordsBackup; current.Schedule = current.ScheduleBackup;
					current.MobilePriceRate = current.MobilePriceRateBackUp; current.Pause = current.PauseBackup; current.JoinUnion = current.JoinUnionBackup;
					current.LocalState = RENNOTIA.Bll.ModelService.PlanValue.Validate(current);
					// bindingDataKey is shared static state, so entries are removed under its
					// lock.
					lock (BPlan.bindingDataKey)
					{
						BPlan.bindingDataKey.Remove(current.Planuuid);
					}
					this.isDeleteLoadData = false;
					break;
				}
				this.DissetRepeat(list5, current);
			}
			// Ideas, keywords and groups are deleted before the plans themselves, so none of them
			// is left under a missing plan.
			BIdea.DeleteByCpcPlanuuid(this.aDbKey, list4.ToArray(), null);
			BShadowIdea.DeleteByCpcPlanuuid(this.aDbKey, list4.ToArray(), null);
			BExtraidea.DeleteByCpcPlanuuid(this.aDbKey, list4.ToArray(), null);
			BShadowIdea.DeleteByCpcPlanuuid(this.aDbKey, list4.ToArray(), null);
			BKeyWord.DeleteByCpcPlanuuid(this.aDbKey, list4.ToArray(), null);
			BGroup.DeleteByCpcPlanuuid(this.aDbKey, list4.ToArray(), null);
			// This saves the reverted plans and their Default tag set in the loop.
			BPlan.Update(this.aDbKey, list3, null);
			BPlan.DeleteByPlanuuids(this.aDbKey, list4.ToArray());
			// The tree drops deleted plans and updates the recovered ones.
			MyApplication.C_Account.NodesPlanRemove(this.aDbKey, BUser.CurrentUser.Useruuid, list4);
			MyApplication.C_Account.NodesPlanUpdate(this.aDbKey, BUser.CurrentUser.Useruuid, list5);
		}
	}
}
