using System.Runtime.Remoting.Messaging;

namespace RENNOTIA.Model.ColumnName
{
    /// <summary>
    /// Values are column positions in an idea row, so reordering breaks column lookups.
    /// </summary>
    public enum EShadowIdea
    {
        Ideauuid = 0, //唯一UUID
        Groupuuid = 1, //关联单元唯一UUID
        Planuuid = 2, //关联计划唯一UUID
        CpcPlanId = 3, //关联计划搜狗ID
        GroupID = 4, //关联单元搜狗ID
        IdeaID = 5, //关联创意搜狗ID
        IsNew = 6, //是否新建创意
        Tag = 7, //标签
        LocalState = 8, //操作状态
        Pause = 9, //暂停推广
        Status = 10, // 搜狗状态
        Title = 11, //标题
        Description1 = 12, //描述第一行
        Description2 = 13, //描述第二行
        VisitUrl = 14, //访问URL
        ShowUrl = 15, //显示URL
        MobileVisitUrl = 16, //移动访问URL
        MobileShowUrl = 17, //移动显示URL
        CreateTime = 18, //创建时间
        UpdateTime = 19, //更新时间
        /// <summary>
        /// RCost to RCtr occupy the last positions, 20 to 24, after the descriptive columns.
        /// </summary>
        RCost = 20,
        RCpc = 21,
        RClick = 22,
        RImpression = 23,
        RCtr = 24
    }
}
