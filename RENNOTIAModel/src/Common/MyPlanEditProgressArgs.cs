using System;

namespace RENNOTIA.Model.Common
{
    /// <summary>
    /// Progress of a plan edit; CurrentProgress counts items done out of TotalProgress.
    /// </summary>
    public class MyPlanEditProgressArgs : EventArgs
    {
        /// <summary>
        /// 账户uuid
        /// </summary>
        public string AccountUuid { get; set; }
        /// <summary>
        /// 计划uuid
        /// </summary>
        public string PlanUuid { get; set; }
        /// <summary>
        /// 当前数量
        /// </summary>
        public int CurrentProgress { get; set; }
        /// <summary>
        /// 总数量
        /// </summary>
        public int TotalProgress { get; set; }
    }
}
