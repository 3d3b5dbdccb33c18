/*
 * Holds report figures for one row, keyed by account, plan, group, keyword and idea ids, together
 * with cost, cpc, click, impression, ctr, rank and other metric values.
 */
namespace RENNOTIA.Model.Common
{
    public class MyReportall
    {
        /// <summary>
        /// A new instance starts with every id and metric at zero, which matches the properties'
        /// default values.
        /// </summary>
        public MyReportall()
        {
            AccountID = 0;
            PlanID = 0;
            GroupID = 0;
            KeywordID = 0;
            IdeaID = 0;

            RCost = 0.0;
            RCpc = 0.0;
            RClick = 0;
            RImpression = 0;
            RCtr = 0.0;
            RAvgRank = 0.0;
            RKeyCount = 0.0;
            RTs = 0.0;
        }

        public long AccountID { get; set; }

        public long PlanID { get; set; }

        public long GroupID { get; set; }

        public long KeywordID { get; set; }

        public long IdeaID { get; set; }

        public double RCost { get; set; }

        public double RCpc { get; set; }

        public int RClick { get; set; }

        public int RImpression { get; set; }

        public double RCtr { get; set; }

        public double RAvgRank { get; set; }

        public double RKeyCount { get; set; }

        public double RTs { get; set; }
    }
}
