namespace RENNOTIA.Model
{
    /// <summary>
    /// Column names of the Extraidea table (extra idea). The DAL builds its SQL from the member names,
    /// so each name must match its column; members after the table's columns are names
    /// callers use beyond it.
    /// </summary>
    public enum EExtraidea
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
        PauseTag = 10,
        PauseBackup = 11,
        SubchainStatus = 12,
        PicStatus = 13,
        CreateTime = 14,
        UpdateTime = 15,
        DeviceType = 16,
        Validity = 17,
        ShadowPicStatus = 18,
        ShadowSubchainStatus = 19,
        SubchainAuditFailedReason = 20,
        PicAuditFailedReason = 21,
        Status = 22,
        Valid = 23
    }
}
