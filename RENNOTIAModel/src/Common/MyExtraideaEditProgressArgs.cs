using System;

namespace RENNOTIA.Model.Common
{
    /// <summary>
    /// Progress of an extra idea edit, keyed by IdeaUuid within one plan and group; CurrentProgress
    /// runs up to TotalProgress.
    /// </summary>
    public class MyExtraideaEditProgressArgs : EventArgs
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
        /// 创意Uuid
        /// </summary>
        public string IdeaUuid { get; set; }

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
