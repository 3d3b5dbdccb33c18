/*
 * Holds one offline-time entry for a plan, keyed by ID and PlanId, with equality and hashing based
 * only on Flag and Time.
 */
using System;
using System.Linq;

namespace RENNOTIA.Model
{
    public class ModelPlanOfflineTimeType
    {
        public int ID
        {
            get;
            set;
        }
        public long PlanId
        {
            get;
            set;
        }
        /// <summary>
        /// 状态(具体含义见定义部分)
        /// </summary>
        public int Flag
        {
            get;
            set;
        }
        public DateTime Time
        {
            get;
            set;
        }

        public DateTime UpdateTime
        {
            get;
            set;
        }

        /// <summary>
        /// ID, PlanId and UpdateTime are ignored, and the exact runtime types must match, so null
        /// or a subclass instance is never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            ModelPlanOfflineTimeType m = (ModelPlanOfflineTimeType)obj;
            if (!this.Flag.Equals(m.Flag))
            {
                return false;
            }
            if (!this.Time.Equals(m.Time))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Hashes the text of Flag joined to Time, so entries that are equal under Equals
            // produce the same string and the same hash; for example Flag 1 gives "1" followed by
            // Time's formatted text.
            return string.Concat(this.Flag, this.Time).GetHashCode();
        }
    }
}
