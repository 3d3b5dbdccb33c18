namespace RENNOTIA.Model
{
    /// <summary>
    /// Kind of database a DBKey names. The name is part of the file name (see DBKey.ToString), so
    /// renaming a member moves the data. Local is the program's own config database, Baidu the
    /// platform's shared data, Melrorix the data of one account, Active a database whose schema
    /// is checked when it is opened.
    /// </summary>
    public enum DBType
    {
        Local,
        Baidu,
        Melrorix,
        Active
    }

    /// <summary>
    /// How a SqlWhere joins the one before it; the name is written into the SQL text.
    /// </summary>
    public enum ConnectionSign
    {
        And,
        Or
    }

    /// <summary>
    /// Which list an advanced search or a column filter works on.
    /// </summary>
    public enum EMAdvanceSearchType
    {
        Plan,
        Group,
        Keyword,
        Idea,
        Extraidea,
        ExtraideaList,
        ConditionFilter
    }

    /// <summary>
    /// Steps of an account download and of saving it locally, reported through AsyncDownEventArgs.
    /// The download dialog shows a step's value as its position on a 0–1000 scale: the steps that
    /// 007 (fetching the account file) and 008 (saving it) report have theirs, in the order they come.
    /// </summary>
    public enum EnumProgressType
    {
        START_CANCEL,
        UserCancel,
        OpenDataBase = 650,
        Download = 640,
        UpdateAccountStart = 700,
        UpdateAccountEnd = 710,
        UpdatePlanStart = 720,
        UpdatePlanEnd = 760,
        UpdateGroupStart = 770,
        UpdateGroupEnd = 800,
        UpdateKeywordStart = 810,
        UpdateKeywordEnd = 860,
        UpdateIdeaStart = 870,
        UpdateIdeaEnd = 920,
        UpdateExtraIdeaStart = 930,
        UpdateExtraIdeaEnd = 980,
        Complete = 1000,
        获取文件ID尝试 = 100,
        检查公共物料数据生成状态 = 200,
        获取下载文件 = 300,
        下载文件或更新公共物料数据 = 400,
        下载文件重试 = 450,
        解压文件 = 500,
        应用下载文件 = 600,
        网络连接900,
        账户下载请求900911,
        下载成功90911,
        整账户数据生成1001114,
        获取文件1001114900,
        下载整账户数据1001114901,
        另存为整账户数据压缩包1001114930,
        导入账户数据1001114940,
        解析账号950,
        删除历史数据955,
        解析推广计划960,
        保存计划961,
        解析推广组970,
        保存推广组971,
        解析创意981,
        保存创意981,
        解析附加创意982,
        保存附加创意982,
        解析关键词991,
        保存关键词999,
        下载成功1000
    }
}

namespace RENNOTIA.Model
{
    /// <summary>
    /// Comparison a column filter makes; the DAL's ColumnSearch builders turn each into SQL
    /// (Xes is "between", its first two values being the bounds).
    /// </summary>
    public enum ColumnSearchCondition
    {
        In,
        Equal,
        Unequal,
        Xes,
        MoreOrEq,
        LessOrEq,
        Like,
        NotLike
    }

    /// <summary>
    /// What the next paste does with the plans, groups, ideas or extra ideas held for it.
    /// </summary>
    public enum OperateType
    {
        Cut,
        Copy
    }

    /// <summary>
    /// Which level the paste dialog asks the user to pick: a plan to paste groups into, or a group
    /// to paste keywords, ideas or extra ideas into.
    /// </summary>
    public enum PasteType
    {
        SelectPlan,
        SelectGroup
    }
}
