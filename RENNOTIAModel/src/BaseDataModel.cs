namespace RENNOTIA.Model
{
    public enum Order
    {
        Asc,
        Desc
    }

    /// <summary>
    /// Operators for search filters; the trailing Chinese comments give each meaning, and None
    /// means the filter is ignored.
    /// </summary>
    public enum SearchSign
    {
        None,//忽略
        Equal,//等于
        Contain,//包含
        Like,//左包含右包含
        NotLike,//左不包含右不包含
        Greater,//大于
        Lesser,//小于
        GreaterEqual,//大于等于
        LesserEqual,//小于等于
        BetweenAnd,//介于

        /// <summary>
        /// UnEqual and NotContain sit after BetweenAnd, so existing members keep their implicit
        /// numbers 0 to 9.
        /// </summary>
        UnEqual, //不等于

        NotContain, //不包含
    }

    /// <summary>
    /// Explicit values rank hierarchy levels from User 0 down to Group 3.
    /// </summary>
    public enum MelrorixType
    {
        User = 0,
        /// <summary>
        /// 账户
        /// </summary>
        Account = 1,
        /// <summary>
        /// 计划
        /// </summary>
        Plan = 2,
        /// <summary>
        /// 单元
        /// </summary>
        Group = 3
    }

    /// <summary>
    /// 状态
    /// </summary>
    public enum EnumState
    {
        Ready = 0,
        Failure = 1,
        Success = 2,
        Active = 3,
        /// <summary>
        /// Cancel means the task's result no longer needs to be checked.
        /// </summary>
        Cancel = 4,//取消，无需关心执行结果
        /// <summary>
        /// Stages of the account file download (RENNOTIA.API.Melrorix ServiceAccountDownload).
        /// </summary>
        Start = 5,
        End = 6,
        Failed = 7,
        Updating = 8,
    }
}
