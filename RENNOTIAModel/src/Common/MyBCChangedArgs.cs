using System;

namespace RENNOTIA.Model.Common
{
    /// <summary>
    /// Raised after a single plan has been updated.
    /// </summary>
    public class MySinglePlanUpdateArgs : EventArgs
    {
        /// <summary>
        /// 更新后的计划
        /// </summary>
        public MPlan UpdatedPlan { get; set; }
    }

    /// <summary>
    /// Raised after a single group changes; UpdatePlan is its parent plan.
    /// </summary>
    public class MySingleGroupUpdateArgs : EventArgs
    {
        /// <summary>
        /// 计划
        /// </summary>
        public MPlan UpdatePlan { get; set; }

        /// <summary>
        /// 更新后的单元
        /// </summary>
        public MGroup UpdatedGroup { get; set; }
    }

    /// <summary>
    /// Raised after a single idea changes, with its parent plan and group.
    /// </summary>
    public class MySingleIdeaUpdateArgs : EventArgs
    {
        /// <summary>
        /// 计划
        /// </summary>
        public MPlan UpdatePlan { get; set; }

        /// <summary>
        ///单元
        /// </summary>
        public MGroup UpdateGroup { get; set; }

        /// <summary>
        /// 更新后的创意
        /// </summary>
        public MIdea UpdatedIdea { get; set; }
    }

    /// <summary>
    /// Raised after a single keyword changes; note the property is UpdateKeyword, not
    /// UpdatedKeyword as in the sibling classes.
    /// </summary>
    public class MySingleKeywordUpdateArgs : EventArgs
    {
        /// <summary>
        /// 计划
        /// </summary>
        public MPlan UpdatePlan { get; set; }

        /// <summary>
        ///单元
        /// </summary>
        public MGroup UpdateGroup { get; set; }

        /// <summary>
        /// 更新后的关键词
        /// </summary>
        public MKeyWord UpdateKeyword { get; set; }
    }

    /// <summary>
    /// One notice can carry both deleted plans and plans whose device setting changed; the lists
    /// are not initialized, so either may be null.
    /// </summary>
    public class MyPlanDeleteArgs : EventArgs
    {
        /// <summary>
        /// 账户Uuid
        /// </summary>
        public string Accountuuid { get; set; }
        /// <summary>
        /// 修改了设备的计划uuid
        /// </summary>
        public System.Collections.Generic.List<string> UpdatePlanuuids { get; set; }
        /// <summary>
        /// 被删除的计划uuid
        /// </summary>
        public System.Collections.Generic.List<string> DeletePlanuuids { get; set; }
    }

    /// <summary>
    /// Raised when a plan is added to an account.
    /// </summary>
    public class MyPlanAddArgs : EventArgs
    {
        /// <summary>
        /// 账户Uuid
        /// </summary>
        public string Accountuuid { get; set; }
        /// <summary>
        /// 计划Uuid
        /// </summary>
        public string Planuuid { get; set; }
    }

    /// <summary>
    /// Carries the keyword research query the user built.
    /// </summary>
    public class MyKRQueryArgs : EventArgs
    {
        /// <summary>
        /// 获取/设置KR查询数据(KR文件夹->smart kr)
        /// </summary>
        public MyKRQueryModel QueryModel { get; set; }
    }

    /// <summary>
    /// General-purpose args; Num holds the count of selected keywords for smart keyword research,
    /// while Obj and Str are untyped and their meaning depends on the sender.
    /// </summary>
    public class MyCommonArgs : EventArgs
    {
        /// <summary>
        /// 获取/设置数量(KR文件夹->smart kr)全选的关键词数量
        /// </summary>
        public int Num { get; set; }
        public object Obj { get; set; }
        public string Str { get; set; }
    }

    /// <summary>
    /// Raised when an account download has refreshed an account.
    /// </summary>
    public class MyAccountDownloadArgs : EventArgs
    {
        /// <summary>
        /// 获取/设置更新的账户
        /// </summary>
        public MUser UpdateUser { get; set; }
    }

    /// <summary>
    /// Keyword research query; the list properties start as null, so readers must check them before
    /// use.
    /// </summary>
    public class MyKRQueryModel
    {
        /// <summary>
        /// 获取/设置包含的关键词
        /// </summary>
        public System.Collections.Generic.List<string> IncludeKeywords { get; set; }
        /// <summary>
        /// 获取/设置不包含的关键词
        /// </summary>
        public System.Collections.Generic.List<string> ExcludeKeywords { get; set; }
        /// <summary>
        /// 获取/设置选择的过滤条件
        /// </summary>
        public System.Collections.Generic.List<MelrorixEnum.KRFilterType> KRFilterTypes { get; set; }
        /// <summary>
        /// 获取/设置是否查询城市词
        /// </summary>
        public bool IsRegionWord { get; set; }
        /// <summary>
        /// 获取/设置关键词推荐有关键词才返回
        /// </summary>
        public bool IsKeyRecommendHasKeys { get; set; }
        /// <summary>
        /// 获取/设置默认设备类型
        /// </summary>
        public int DeviceType { get; set; }
    }
}
