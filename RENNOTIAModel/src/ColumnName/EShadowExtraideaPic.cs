namespace RENNOTIA.Model
{
    /// <summary>
    /// Column names of the ExtraShadowIdeaPic table (pictures of the local extra idea copies). The DAL builds its SQL from the member names,
    /// so each name must match its column.
    /// </summary>
    public enum EShadowExtraideaPic
    {
        Picuuid = 0,
        Pic = 1,
        PicUrl = 2,
        PicCdnUrl = 3,
        PicId = 4
    }
}
