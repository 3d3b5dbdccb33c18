namespace RENNOTIA.Model
{
    /// <summary>
    /// Column names of the Group table (group). The DAL builds its SQL from the member names,
    /// so each name must match its column; members after the table's columns are names
    /// callers use beyond it.
    /// </summary>
    public enum EGroup
    {
        Groupuuid = 0,
        Planuuid = 1,
        CpcPlanId = 2,
        GroupID = 3,
        IsNew = 4,
        LocalState = 5,
        Tag = 6,
        RepeatTag = 7,
        GroupNameTag = 8,
        MaxPriceTag = 9,
        PauseTag = 10,
        NegativeWordsTag = 11,
        ExactNegativeWordsTag = 12,
        GroupName = 13,
        MaxPrice = 14,
        NegativeWords = 15,
        ExactNegativeWords = 16,
        Status = 17,
        Pause = 18,
        CreateTime = 19,
        UpdateTime = 20,
        RCost = 21,
        RCpc = 22,
        RClick = 23,
        RImpression = 24,
        RCtr = 25,
        GroupNameBackup = 26,
        TagBackup = 27,
        NegativeWordsBackup = 28,
        ExactNegativeWordsBackup = 29,
        MaxPriceBackup = 30,
        PauseBackup = 31,
        CpcGrpId = 32,
        GroupType = 33,
        Memo = 34
    }
}
