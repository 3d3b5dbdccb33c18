namespace RENNOTIA.Model
{
    /// <summary>
    /// Column names of the Account table (account). The DAL builds its SQL from the member names,
    /// so each name must match its column; members after the table's columns are names
    /// callers use beyond it.
    /// </summary>
    public enum EAccount
    {
        Accountuuid = 0,
        AccountSID = 1,
        AccountID = 2,
        LocalState = 3,
        BudgetTag = 4,
        RegionsTag = 5,
        ExcludeIpsTag = 6,
        Tag = 7,
        Type = 8,
        AccountName = 9,
        Balance = 10,
        TotalCost = 11,
        TotalPay = 12,
        Budget = 13,
        Regions = 14,
        ExcludeIps = 15,
        domains = 16,
        CreateTime = 17,
        UpdateTime = 18,
        DailyPriceModTimes = 19,
        TagBackup = 20,
        BudgetBackup = 21,
        RegionsBackup = 22,
        ExcludeIpsBackup = 23,
        RCost = 24,
        RCpc = 25,
        RClick = 26,
        RCtr = 27,
        RAvgRank = 28,
        RKeyCount = 29,
        RTs = 30,
        RImpression = 31,
        Company = 32,
        SmallAccount = 33,
        CostCurrent = 34,
        CostYestoday = 35,
        CostBeforeYesterday = 36,
        CostUpdateTime = 37,
        ClickType = 38,
        Clusters = 39,
        Product = 40,
        TransIndustry = 41,
        TransIndustryTag = 42
    }
}
