/*
 * Holds one daily report row as flagged properties, fills its numeric figures from report text
 * through the Set methods, and merges rows of the same item with Add. Each Set method runs its
 * text through ParseFigure, then assigns through the matching property, so that figure's
 * IsEnabled_ flag is raised too. Add reads the old click and impression counts of both rows as
 * weights before it overwrites them, so it can be called again and again to fold many days into
 * one accumulating row.
 */
using System;
using System.Globalization;

namespace RENNOTIA.Model
{
    /// <summary>
    /// One row of the ReportDay table: the figures of one account, plan, group, keyword or idea
    /// (RType) on one day. As in the other models, a setter marks its IsEnabled_ flag, and the DAL
    /// writes only the flagged columns on update.
    /// </summary>
    public class MReportDay
    {
        private string _reportDayuuid;
        /// <summary>
        /// Every setter below raises its flag on any assignment, even of the value already held or
        /// of null; a property never assigned keeps its flag false and its field default (null, 0
        /// or DateTime.MinValue).
        /// </summary>
        public string ReportDayuuid {
            get { return _reportDayuuid; }
            set {
                _reportDayuuid = value;
                IsEnabled_ReportDayuuid = true;
            }
        }
        /// <summary>
        /// The flag is public and writable, so code can clear it or raise it without touching the
        /// value.
        /// </summary>
        public bool IsEnabled_ReportDayuuid { get; set; }

        private string _accountuuid;
        public string Accountuuid {
            get { return _accountuuid; }
            set {
                _accountuuid = value;
                IsEnabled_Accountuuid = true;
            }
        }
        public bool IsEnabled_Accountuuid { get; set; }

        private long _rType;
        public long RType {
            get { return _rType; }
            set {
                _rType = value;
                IsEnabled_RType = true;
            }
        }
        public bool IsEnabled_RType { get; set; }

        private DateTime _rDateTime;
        public DateTime RDateTime {
            get { return _rDateTime; }
            set {
                _rDateTime = value;
                IsEnabled_RDateTime = true;
            }
        }
        public bool IsEnabled_RDateTime { get; set; }

        private long _accountID;
        public long AccountID {
            get { return _accountID; }
            set {
                _accountID = value;
                IsEnabled_AccountID = true;
            }
        }
        public bool IsEnabled_AccountID { get; set; }

        private long _planID;
        public long PlanID {
            get { return _planID; }
            set {
                _planID = value;
                IsEnabled_PlanID = true;
            }
        }
        public bool IsEnabled_PlanID { get; set; }

        private long _groupID;
        public long GroupID {
            get { return _groupID; }
            set {
                _groupID = value;
                IsEnabled_GroupID = true;
            }
        }
        public bool IsEnabled_GroupID { get; set; }

        private long _keywordID;
        public long KeywordID {
            get { return _keywordID; }
            set {
                _keywordID = value;
                IsEnabled_KeywordID = true;
            }
        }
        public bool IsEnabled_KeywordID { get; set; }

        private long _ideaID;
        public long IdeaID {
            get { return _ideaID; }
            set {
                _ideaID = value;
                IsEnabled_IdeaID = true;
            }
        }
        public bool IsEnabled_IdeaID { get; set; }

        private double _rCost;
        public double RCost {
            get { return _rCost; }
            set {
                _rCost = value;
                IsEnabled_RCost = true;
            }
        }
        public bool IsEnabled_RCost { get; set; }

        private double _rCpc;
        public double RCpc {
            get { return _rCpc; }
            set {
                _rCpc = value;
                IsEnabled_RCpc = true;
            }
        }
        public bool IsEnabled_RCpc { get; set; }

        private long _rClick;
        public long RClick {
            get { return _rClick; }
            set {
                _rClick = value;
                IsEnabled_RClick = true;
            }
        }
        public bool IsEnabled_RClick { get; set; }

        private long _rImpression;
        public long RImpression {
            get { return _rImpression; }
            set {
                _rImpression = value;
                IsEnabled_RImpression = true;
            }
        }
        public bool IsEnabled_RImpression { get; set; }

        /// <summary>
        /// Held as a long, not as the percent itself; SetRCtr gives the scale.
        /// </summary>
        private long _rCtr;
        public long RCtr {
            get { return _rCtr; }
            set {
                _rCtr = value;
                IsEnabled_RCtr = true;
            }
        }
        public bool IsEnabled_RCtr { get; set; }

        private double _rAvgRank;
        public double RAvgRank {
            get { return _rAvgRank; }
            set {
                _rAvgRank = value;
                IsEnabled_RAvgRank = true;
            }
        }
        public bool IsEnabled_RAvgRank { get; set; }

        private long _rKeyCount;
        public long RKeyCount {
            get { return _rKeyCount; }
            set {
                _rKeyCount = value;
                IsEnabled_RKeyCount = true;
            }
        }
        public bool IsEnabled_RKeyCount { get; set; }

        private long _rTs;
        public long RTs {
            get { return _rTs; }
            set {
                _rTs = value;
                IsEnabled_RTs = true;
            }
        }
        public bool IsEnabled_RTs { get; set; }

        private string _accountName;
        public string AccountName {
            get { return _accountName; }
            set {
                _accountName = value;
                IsEnabled_AccountName = true;
            }
        }
        public bool IsEnabled_AccountName { get; set; }

        private string _planName;
        public string PlanName {
            get { return _planName; }
            set {
                _planName = value;
                IsEnabled_PlanName = true;
            }
        }
        public bool IsEnabled_PlanName { get; set; }

        private string _groupName;
        public string GroupName {
            get { return _groupName; }
            set {
                _groupName = value;
                IsEnabled_GroupName = true;
            }
        }
        public bool IsEnabled_GroupName { get; set; }

        private string _keywordName;
        public string KeywordName {
            get { return _keywordName; }
            set {
                _keywordName = value;
                IsEnabled_KeywordName = true;
            }
        }
        public bool IsEnabled_KeywordName { get; set; }

        private string _ideaTitle;
        public string IdeaTitle {
            get { return _ideaTitle; }
            set {
                _ideaTitle = value;
                IsEnabled_IdeaTitle = true;
            }
        }
        public bool IsEnabled_IdeaTitle { get; set; }

        private string _ideaDes1;
        public string IdeaDes1 {
            get { return _ideaDes1; }
            set {
                _ideaDes1 = value;
                IsEnabled_IdeaDes1 = true;
            }
        }
        public bool IsEnabled_IdeaDes1 { get; set; }

        private string _ideaDes2;
        public string IdeaDes2 {
            get { return _ideaDes2; }
            set {
                _ideaDes2 = value;
                IsEnabled_IdeaDes2 = true;
            }
        }
        public bool IsEnabled_IdeaDes2 { get; set; }

        private string _ideaVisitUrl;
        public string IdeaVisitUrl {
            get { return _ideaVisitUrl; }
            set {
                _ideaVisitUrl = value;
                IsEnabled_IdeaVisitUrl = true;
            }
        }
        public bool IsEnabled_IdeaVisitUrl { get; set; }

        private string _ideaShowUrl;
        public string IdeaShowUrl {
            get { return _ideaShowUrl; }
            set {
                _ideaShowUrl = value;
                IsEnabled_IdeaShowUrl = true;
            }
        }
        public bool IsEnabled_IdeaShowUrl { get; set; }

        /// <summary>
        /// Unlike the fields above, the two mobile URLs are plain auto-properties with no
        /// IsEnabled_ flag, so setting them marks nothing.
        /// </summary>
        public string IdeaVisitUrl4Mobile { get; set; }

        public string IdeaShowUrl4Mobile { get; set; }

        /// <summary>
        /// The Set methods take a figure as the report file writes it. Thousands separators, a
        /// percent sign and blanks are dropped; text that is still no number gives 0.
        /// </summary>
        private static double ParseFigure(string text)
        {
            // Null and empty both give 0, as does any leftover text that TryParse rejects.
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            // Commas are removed anywhere in the text, because NumberStyles.Float accepts no group
            // separator; the trim removes only leading and trailing blanks, tabs, NULs and quotes.
            // Example: "1,234.5%" becomes "1234.5" and then 1234.5.
            string s = text.Replace(",", "").Replace("%", "").Trim(' ', '\t', '\0', '"');
            double d;
            // The invariant culture fixes '.' as the decimal point whatever the machine's culture;
            // when parsing fails, d is discarded and 0 is returned.
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        public void SetRCost(string text) { RCost = ParseFigure(text); }

        public void SetRCpc(string text) { RCpc = ParseFigure(text); }

        /// <summary>
        /// Counts are rounded with Math.Round's default to-even rule, so "12.6" gives 13 but "2.5"
        /// gives 2.
        /// </summary>
        public void SetRClick(string text) { RClick = (long)Math.Round(ParseFigure(text)); }

        public void SetRImpression(string text) { RImpression = (long)Math.Round(ParseFigure(text)); }

        /// <summary>The click rate in percent is kept times 1000000, as the daily report writer reads it.</summary>
        public void SetRCtr(string text) { RCtr = (long)Math.Round(ParseFigure(text) * 1000000); }

        /// <summary>
        /// RTs, like RKeyCount below, is rounded to a whole count the same way.
        /// </summary>
        public void SetRTs(string text) { RTs = (long)Math.Round(ParseFigure(text)); }

        /// <summary>
        /// Average rank keeps its fraction, as cost and cost per click do.
        /// </summary>
        public void SetRAvgRank(string text) { RAvgRank = ParseFigure(text); }

        public void SetRKeyCount(string text) { RKeyCount = (long)Math.Round(ParseFigure(text)); }

        /// <summary>
        /// Adds another row of the same item (another day) into this one: cost, clicks and
        /// impressions are summed; cost per click is weighted by clicks, click rate and average
        /// rank by impressions, so they keep the unit the report gave them in.
        /// </summary>
        public void Add(MReportDay other)
        {
            // A null row adds nothing and leaves this row and its flags unchanged.
            if (other == null)
            {
                return;
            }
            // The new totals are held in locals first: the weighted averages below need the old
            // RClick and RImpression of both rows, so those must not be overwritten until the end.
            long clicks = RClick + other.RClick;
            long impressions = RImpression + other.RImpression;
            // With no clicks on either row, a weighted cost per click has no divisor, so RCpc
            // keeps this row's value and Add does not raise its flag. Example: 10 clicks at 2.0
            // plus 30 at 1.0 give (20 + 30) / 40 = 1.25.
            if (clicks > 0)
            {
                RCpc = (RCpc * RClick + other.RCpc * other.RClick) / clicks;
            }
            if (impressions > 0)
            {
                // Click rate stays in its scaled form: 100 impressions at 2000000 plus 300 at
                // 4000000 give 1400000000 / 400 = 3500000, rounded back to a long. With zero
                // impressions, RCtr and RAvgRank stay as they were.
                RCtr = (long)Math.Round((double)(RCtr * RImpression + other.RCtr * other.RImpression) / impressions);
                RAvgRank = (RAvgRank * RImpression + other.RAvgRank * other.RImpression) / impressions;
            }
            // Cost is a plain sum; RKeyCount, RTs, the IDs and the names are left as this row had
            // them.
            RCost += other.RCost;
            RClick = clicks;
            // These last assignments raise the cost, click and impression flags on every non-null
            // call.
            RImpression = impressions;
        }
    }
}
