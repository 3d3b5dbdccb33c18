/*
 * Holds one keyword result row: the word, its BroadPV and Competition ratings, the plan and group
 * it belongs to by both uuid and numeric id, their names, a seed word, price settings and a match
 * type. The two Explain properties turn the ratings 1, 2 and 3 into display text, and Flag creates
 * its list on demand so reading it never gives null. MyEventArgs is an empty class with no
 * members.
 */
using System.Collections.Generic;

namespace RENNOTIA.Model.Common
{
    public class KRResultType
    {
        string word;

        public string Word
        {
            get { return word; }
            set { word = value; }
        }
        int broadPV;

        public int BroadPV
        {
            get { return broadPV; }
            set { broadPV = value; }
        }

        public string BroadPVExplain
        {
            get
            {
                // Maps rating 1, 2 or 3 to a label; any other value, including the default 0,
                // gives an empty string. For example, BroadPV 2 returns 中 and BroadPV 5 returns
                // "".
                switch (BroadPV)
                {
                    case 1:
                        return "低";
                    case 2:
                        return "中";
                    case 3:
                        return "高";
                    default:
                        return string.Empty;
                }
            }
        }

        int competition;

        public int Competition
        {
            get { return competition; }
            set { competition = value; }
        }

        public string CompetitionExplain
        {
            get
            {
                // Uses the same mapping as BroadPVExplain, so the two stay consistent only if both
                // switches are edited together.
                switch (Competition)
                {
                    case 1:
                        return "低";
                    case 2:
                        return "中";
                    case 3:
                        return "高";
                    default:
                        return string.Empty;
                }
            }
        }
        List<MelrorixEnum.KRFilterType> flag;

        /// <summary>
        /// The getter creates an empty list on first read, so callers can Add to Flag without a
        /// null check.
        /// </summary>
        public List<MelrorixEnum.KRFilterType> Flag
        {
            get
            {
                if (flag == null)
                {
                    flag = new List<MelrorixEnum.KRFilterType>();
                }
                return flag;
            }
            set
            {
                // A null assignment is ignored, so setting Flag to null keeps the current list
                // instead of clearing it.
                if (value != null)
                {
                    flag = value;
                }
            }
        }
        string planuuid;
        /// <summary>
        /// 计划uuid
        /// </summary>
        public string Planuuid
        {
            get { return planuuid; }
            set { planuuid = value; }
        }
        /// <summary>
        /// The plan is kept both as a uuid and as this numeric id; nothing in this class ties the
        /// two together, so a caller that changes one must set the other.
        /// </summary>
        long planId;

        public long PlanId
        {
            get { return planId; }
            set { planId = value; }
        }
        string groupuuid;
        /// <summary>
        /// 单元uuid
        /// </summary>
        public string Groupuuid
        {
            get { return groupuuid; }
            set { groupuuid = value; }
        }
        /// <summary>
        /// As with the plan, the group's uuid and id are separate fields that nothing here keeps in
        /// agreement.
        /// </summary>
        long groupId;

        public long GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }
        string cpcPlanName;
        /// <summary>
        /// 计划名
        /// </summary>
        public string CpcPlanName
        {
            get { return cpcPlanName; }
            set { cpcPlanName = value; }
        }

        string cpcGrpName;
        /// <summary>
        /// 单元名
        /// </summary>
        public string CpcGrpName
        {
            get { return cpcGrpName; }
            set { cpcGrpName = value; }
        }
        /// <summary>
        /// 种子词
        /// </summary>
        string seedWord;

        public string SeedWord
        {
            get { return seedWord; }
            set { seedWord = value; }
        }
        /// <summary>
        /// 选中状态
        /// </summary>
        public bool Checked { get; set; }
        /// <summary>
        /// 是否使用单元出价
        /// </summary>
        bool isGroupPrice;

        public bool IsGroupPrice
        {
            get { return isGroupPrice; }
            set { isGroupPrice = value; }
        }
        /// <summary>
        /// 出价
        /// </summary>
        double price;

        /// <summary>
        /// Stored independently of IsGroupPrice; this class does not check one against the other.
        /// </summary>
        public double Price
        {
            get { return price; }
            set { price = value; }
        }

        public MelrorixEnum.MatchType MatchType { get; set; }
    }

    /// <summary>
    /// Has no access modifier, so it is internal to its assembly, and it carries no data.
    /// </summary>
    class MyEventArgs
    {
    }
}
