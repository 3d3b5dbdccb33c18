using System;

namespace RENNOTIA.Model.Common
{
    /// <summary>
    /// Progress of a group edit; Plan and Group identify where the change is applied, and
    /// CurrentProgress runs up to TotalProgress.
    /// </summary>
    public class MyGroupEditProgressArgs : EventArgs
    {
        /// <summary>
        /// 账户Uuid
        /// </summary>
        public string AccountUuid { get; set; }
        /// <summary>
        /// 计划
        /// </summary>
        public MPlan Plan { get; set; }
        /// <summary>
        /// 单元
        /// </summary>
        public MGroup Group { get; set; }
        /// <summary>
        /// 当前进度
        /// </summary>
        public int CurrentProgress { get; set; }
        /// <summary>
        /// 总进度
        /// </summary>
        public int TotalProgress { get; set; }
    }
}
