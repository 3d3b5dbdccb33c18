/*
 * Reverts the selected plans to their downloaded state. Plans tagged Add or CutAdd are deleted
 * along with their child records. Plans tagged Update or Delete get their backup values back, are
 * revalidated and saved with the Default tag. The account tree is then told which plans were
 * removed and which changed.
 */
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

		private void RestorePlans()
		{
			List<MPlan> plans = BPlan.GetPlanByUuids(this.aDbKey, this.selectedUuids);
			List<MPlan> recoveredPlans = new List<MPlan>();
			List<string> addedUuids = new List<string>();
			List<string> recoveredUuids = new List<string>();
			foreach (MPlan current in plans)
			{
				// Plans with any other tag are left unchanged here, but still go through
				// DissetRepeat.
				switch (current.Tag)
				{
				case MelrorixEnum.OnlineType.Add:
				case MelrorixEnum.OnlineType.CutAdd:
					addedUuids.Add(current.Planuuid);
					// This flag and the false set below are overwritten per plan, so the last
					// matching plan decides it; for example, an Add plan followed by an Update
					// plan leaves it false.
					this.isDeleteLoadData = true;
					break;
				case MelrorixEnum.OnlineType.Update:
				case MelrorixEnum.OnlineType.Delete:
					// Tracking uuids keeps a plan returned twice from being saved twice.
					if (!recoveredUuids.Contains(current.Planuuid))
					{
						recoveredUuids.Add(current.Planuuid);
						recoveredPlans.Add(current);
					}
					current.Tag = MelrorixEnum.OnlineType.Default;
					// The plan takes back its downloaded values, and is checked again.
					current.CpcPlanName = current.CpcPlanNameBackup; current.Budget = current.BudgetBackup; current.Regions = current.RegionsBackup;
					current.NegativeWords = current.NegativeWordsBackup; current.ExactNegativeWords = current.ExactNegativeWordsBackup; current.Schedule = current.ScheduleBackup;
					current.MobilePriceRate = current.MobilePriceRateBackUp; current.Pause = current.PauseBackup; current.JoinUnion = current.JoinUnionBackup;
					current.LocalState = RENNOTIA.Bll.ModelService.PlanValue.Validate(current);
					lock (BPlan.bindingDataKey)
					{
						// The plan's key is dropped from the shared binding map under that map's
						// own lock.
						BPlan.bindingDataKey.Remove(current.Planuuid);
					}
					this.isDeleteLoadData = false;
					break;
				}
				// This runs for every plan, added ones included, with only the uuids recovered so
				// far.
				this.DissetRepeat(recoveredUuids, current);
			}
			// Child rows of added plans are removed by plan uuid before the plans themselves are
			// deleted below.
			BIdea.DeleteByCpcPlanuuid(this.aDbKey, addedUuids.ToArray(), null);
			BShadowIdea.DeleteByCpcPlanuuid(this.aDbKey, addedUuids.ToArray(), null);
			BExtraidea.DeleteByCpcPlanuuid(this.aDbKey, addedUuids.ToArray(), null);
			BShadowIdea.DeleteByCpcPlanuuid(this.aDbKey, addedUuids.ToArray(), null);
			BKeyWord.DeleteByCpcPlanuuid(this.aDbKey, addedUuids.ToArray(), null);
			BGroup.DeleteByCpcPlanuuid(this.aDbKey, addedUuids.ToArray(), null);
			// This saves the reverted plans and their Default tag set in the loop.
			BPlan.Update(this.aDbKey, recoveredPlans, null);
			BPlan.DeleteByPlanuuids(this.aDbKey, addedUuids.ToArray());
			// Each node update passes the current user's uuid along with the affected plan uuids.
			MyApplication.C_Account.NodesPlanRemove(this.aDbKey, BUser.CurrentUser.Useruuid, addedUuids);
			MyApplication.C_Account.NodesPlanUpdate(this.aDbKey, BUser.CurrentUser.Useruuid, recoveredUuids);
		}
	}
}
