namespace RENNOTIA.Model
{
    /// <summary>
    /// Column names of the User table (user). The DAL builds its SQL from the member names,
    /// so each name must match its column; members after the table's columns are names
    /// callers use beyond it.
    /// </summary>
    public enum EUser
    {
        Useruuid = 0,
        PlatformType = 1,
        UserType = 2,
        Role = 3,
        Use = 4,
        AccountID = 5,
        AgentName = 6,
        Name = 7,
        LoginNumber = 8,
        LoginTime = 9,
        CreateTime = 10,
        Company = 11,
        AddTime = 12,
        Address = 13,
        CookieStr = 14,
        LastUseTime = 15,
        Nickname = 16,
        Password = 17,
        Sex = 18,
        UserState = 19
    }
}
