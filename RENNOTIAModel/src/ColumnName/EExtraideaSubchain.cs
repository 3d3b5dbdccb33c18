namespace RENNOTIA.Model
{
    /// <summary>
    /// Column names of the ExtraideaSubchain table (extra idea sub-link). The DAL builds its SQL from the member names,
    /// so each name must match its column; members after the table's columns are names
    /// callers use beyond it.
    /// </summary>
    public enum EExtraideaSubchain
    {
        Subchainuuid = 0,
        Name = 1,
        NameBackup = 2,
        NameTag = 3,
        Url = 4,
        UrlBackup = 5,
        UrlTag = 6,
        Rank = 7,
        Extraideauuid = 8,
        SubchainId = 9
    }
}
