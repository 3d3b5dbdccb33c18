/*
 * Describes an edit applied to plans: Type chooses the field and Value holds a scalar new value,
 * while the typed members carry schedules, regions, mobile price rate, negative words and offline
 * times for list-shaped cases, and SelectedPlans holds the plans involved.
 */
using System.Collections.Generic;

namespace RENNOTIA.Model.Common
{
    public class PlanUpdateValue
    {
        /// <summary>
        /// The three lists are created here so callers can add items straight away; Regions and
        /// both word arrays are not created and stay null until set.
        /// </summary>
        public PlanUpdateValue()
        {
            Schedules = new List<MPlan.MSchedule>();
            BudgetOfflineTime = new List<MPlan.MOfflineTime>();
            SelectedPlans = new List<MPlan>();
        }

        public enum EType
        {
            Name,
            Budget,
            Schedule,
            Regions,
            MobilePriceRate,
            JoinUnion,
            NegativeWords,
            Pause,
            BudgetOfflineTime
        }

        public EType Type { get; set; }

        public object Value { get; set; }

        public List<MPlan.MSchedule> Schedules { get; set; }

        public int[] Regions { get; set; }

        public double MobilePriceRate { get; set; }

        public string[] NegativeWords { get; set; }

        public string[] ExactNegativeWords { get; set; }

        public List<MPlan.MOfflineTime> BudgetOfflineTime { get; set; }

        public bool IsAccountRegions { get; set; }

        public List<MPlan> SelectedPlans { get; set; }
    }
}
