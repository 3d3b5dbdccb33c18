/*
 * Holds one row of report metrics under a single MyID, the same metric set MyReportall carries but
 * without its five separate ids.
 */
namespace RENNOTIA.Model.Common
{
    public class MyReportModel
    {
        /// <summary>
        /// MyID and every metric start at zero, so an unfilled row reads as no cost, clicks or
        /// impressions.
        /// </summary>
        public MyReportModel()
        {
            MyID = 0;
            RCost = 0.0;
            RCpc = 0.0;
            RClick = 0;
            RImpression = 0;
            RCtr = 0.0;
            RAvgRank = 0.0;
            RKeyCount = 0.0;
            RTs = 0.0;
        }

        public long MyID { get; set; }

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
