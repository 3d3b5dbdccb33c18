namespace RENNOTIA.Model
{
    /// <summary>
    /// Column names of the ReportDay table (day report). The DAL builds its SQL from the member names,
    /// so each name must match its column; members after the table's columns are names
    /// callers use beyond it.
    /// </summary>
    public enum EReportDay
    {
        ReportDayuuid = 0,
        Accountuuid = 1,
        RType = 2,
        RDateTime = 3,
        AccountID = 4,
        PlanID = 5,
        GroupID = 6,
        KeywordID = 7,
        IdeaID = 8,
        RCost = 9,
        RCpc = 10,
        RClick = 11,
        RImpression = 12,
        RCtr = 13,
        AccountName = 14,
        PlanName = 15,
        GroupName = 16,
        KeywordName = 17,
        IdeaTitle = 18,
        IdeaDes1 = 19,
        IdeaDes2 = 20,
        IdeaVisitUrl = 21,
        IdeaShowUrl = 22,
        RAvgRank = 23,
        RKeyCount = 24,
        RTs = 25,
        IdeaVisitUrl4Mobile = 26,
        IdeaShowUrl4Mobile = 27,
        RIndex = 28
    }
}
