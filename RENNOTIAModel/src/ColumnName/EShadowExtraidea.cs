namespace RENNOTIA.Model
{
    /// <summary>
    /// Column names of the ExtraShadowIdea table (local copies of extra ideas). The DAL builds its SQL from the member names,
    /// so each name must match its column.
    /// </summary>
    public enum EShadowExtraidea
    {
        Extraideauuid = 0,
        ExtraideaId = 1,
        Planuuid = 2,
        CpcPlanId = 3,
        Groupuuid = 4,
        GroupId = 5,
        IsNew = 6,
        Tag = 7,
        LocalState = 8,
        Pause = 9,
        SubchainStatus = 10,
        PicStatus = 11,
        CreateTime = 12,
        UpdateTime = 13,
        DeviceType = 14,
        Validity = 15
    }
}
