namespace RENNOTIA.Model
{
    /// <summary>
    /// Column names of the ExtraShadowIdeaSubchain table (sub-links of the local extra idea copies). The DAL builds its SQL from the member names,
    /// so each name must match its column.
    /// </summary>
    public enum EShadowExtraideaSubchain
    {
        Subchainuuid = 0,
        Name = 1,
        Url = 2,
        Rank = 3,
        SubchainId = 4
    }
}
