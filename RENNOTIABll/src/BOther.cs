/*
 * Passes a DBKey, and a plan uuid or a group uuid list, straight through to the data layer and
 * returns the results unchanged, with no caching or checks. The getters call the Setting.iOther
 * instance, while the two count updates call static DOther methods directly.
 */
using System.Collections.Generic;
using RENNOTIA.Model;
using RENNOTIA.DalSqlite;

namespace RENNOTIA.Bll
{
    public class BOther
    {

        /// <summary>
        /// Returns the set exactly as the DAL builds it. Null handling is left to the caller.
        /// </summary>
        public static HashSet<string> GetErrorGroups(DBKey key)
        {
            return Setting.iOther.GetErrorGroups(key);

        }
        public static HashSet<string> GetUpdateGroups(DBKey key)
        {
            return Setting.iOther.GetUpdateGroups(key);

        }
        public static Dictionary<string, int> GetAllOnlineTypePlan(DBKey key)
        {
            return Setting.iOther.GetAllOnlineTypePlan(key);

        }



        /// <summary>
        /// The planuuid limits the per-group lookup to one plan, while the matching plan-level
        /// getter takes only the key.
        /// </summary>
        public static Dictionary<string, int> GetAllOnlineTypeGroup(DBKey key, string planuuid)
        {
            return Setting.iOther.GetAllOnlineTypeGroup(key, planuuid);

        }


        public static Dictionary<string, int> GetAllErrorCodePlan(DBKey key)
        {
            return Setting.iOther.GetAllErrorCodePlan(key);

        }



        public static Dictionary<string, int> GetAllErrorCodeGroup(DBKey key, string planuuid)
        {
            return Setting.iOther.GetAllErrorCodeGroup(key, planuuid);

        }

        /// <summary>
        /// Goes to the static DOther method, not Setting.iOther, so it does not follow whatever
        /// implementation Setting provides.
        /// </summary>
        public static void UpdateLocalStateCount(DBKey key, List<string> grpuuids)
        {
            DOther.updateLocalStateCount(key, grpuuids);

        }

        /// <summary>
        /// Like UpdateLocalStateCount, it passes the group uuid list unchanged to a static DOther
        /// method.
        /// </summary>
        public static void UpdateTagCount(DBKey key, List<string> grpuuids)
        {
            DOther.updateTagCount(key, grpuuids);

        }
    }
}
