namespace RENNOTIA.Model
{
    /// <summary>
    /// Column names of the ExtraideaPic table (extra idea picture). The DAL builds its SQL from the member names,
    /// so each name must match its column; members after the table's columns are names
    /// callers use beyond it.
    /// </summary>
    public enum EExtraideaPic
    {
        Picuuid = 0,
        Pic = 1,
        PicBackup = 2,
        PicTag = 3,
        PicUrl = 4,
        PicUrlBackup = 5,
        PicUrlTag = 6,
        PicCdnUrl = 7,
        Extraideauuid = 8,
        PicId = 9
    }
}
