using System;
using System.Collections.Generic;

namespace RENNOTIA.Model
{
    /// <summary>
    /// 创意扩展表
    /// </summary>
    [Serializable]
    public class MExtraShadowIdea
    {
        public MExtraShadowIdea()
        {
        }

        /// <summary>
        /// Limits per extended ad: five sublinks and one picture on PC, four sublinks and one
        /// picture on mobile.
        /// </summary>
        public static readonly int PC_CHAIN_COUNT = 5;
        public static readonly int PC_PIC_COUNT = 1;
        public static readonly int MOBILE_CHAIN_COUNT = 4;
        public static readonly int MOBILE_PIC_COUNT = 1;

        /// <summary>
        /// 获取或设置 创意扩展UUID
        /// </summary>
        public virtual string Extraideauuid { get; set; }

        /// <summary>
        /// 获取或设置 扩展创意ID
        /// </summary>
        public virtual long ExtraideaId { get; set; }

        /// <summary>
        /// 获取或设置 推广计划UUID
        /// </summary>
        public virtual string Planuuid { get; set; }

        /// <summary>
        /// 获取或设置 推广计划名称
        /// </summary>
        public virtual string PlanName { get; set; }

        /// <summary>
        /// 获取或设置 搜狗推广计划ID
        /// </summary>
        public virtual long CpcPlanId { get; set; }

        /// <summary>
        /// 获取或设置 所属创意UUID
        /// </summary>
        public virtual string Groupuuid { get; set; }

        /// <summary>
        /// 获取或设置 创意名称
        /// </summary>
        public virtual string GroupName { get; set; }

        /// <summary>
        /// 获取或设置 创意id
        /// </summary>
        public virtual long GroupId { get; set; }

        /// <summary>
        ///  编辑状态（1：新建，0：未修改，2：修改）
        /// </summary>
        public virtual int IsNew { get; set; }

        /// <summary>
        /// 获取或设置 上线状态
        /// </summary>
        public virtual MelrorixEnum.OnlineType Tag { get; set; }

        /// <summary>
        /// 获取或设置 本地状态
        /// </summary>
        public virtual MelrorixEnum.ErrorCode LocalState { get; set; }

        /// <summary>
        /// 获取或设置 暂停
        /// </summary>
        public virtual Boolean Pause { get; set; }

        /// <summary>
        /// 获取或设置 子链状态=》推广副标题状态
        /// </summary>
        public virtual MelrorixEnum.StatusAll SubchainStatus { get; set; }

        /// <summary>
        /// 获取或设置 图片状态
        /// </summary>
        public virtual MelrorixEnum.StatusAll PicStatus { get; set; }

        /// <summary>
        /// 获取或设置 创建时间
        /// </summary>
        public virtual DateTime CreateTime { get; set; }

        /// <summary>
        /// 获取或设置 更新时间
        /// </summary>
        public virtual DateTime UpdateTime { get; set; }
        public virtual int DeviceType { get; set; }
        /// <summary>
        /// 有效性
        /// </summary>
        public virtual int Validity { get; set; }
        /// <summary>
        /// 子链列表
        /// </summary>
        public virtual IList<MExtraShadowIdeaSubchain> SubchainList { get; set; }
        /// <summary>
        /// 图片列表
        /// </summary>
        public virtual IList<MExtraShadowIdeaPic> PicList { get; set; }
    }

    /// <summary>
    /// 创意扩展之 子链表
    /// </summary>
    [Serializable]
    public class MExtraShadowIdeaSubchain
    {
        public MExtraShadowIdeaSubchain()
        {
        }

        /// <summary>
        ///创意子链UUID
        /// </summary>
        public virtual string Subchainuuid { get; set; }

        /// <summary>
        /// 获取或设置 所属创意UUID
        /// </summary>
        public virtual MExtraShadowIdea ShadowExtraidea { get; set; }

        /// <summary>
        /// 获取或设置 子链id
        /// </summary>
        public virtual long SubchainId { get; set; }

        /// <summary>
        /// 获取或设置 推广副标题名称
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// 获取或设置 推广副标题目标网址
        /// </summary>
        public virtual string Url { get; set; }

        /// <summary>
        ///  排序
        /// </summary>
        public virtual int Rank { get; set; }
    }

    /// <summary>
    /// 创意扩展之图片表
    /// </summary>
    [Serializable]
    public class MExtraShadowIdeaPic
    {
        public MExtraShadowIdeaPic()
        {
        }

        /// <summary>
        ///创意扩展图片UUID
        /// </summary>
        public virtual string Picuuid { get; set; }

        /// <summary>
        /// 创意扩展图片ID
        /// </summary>
        public virtual long PicId { get; set; }

        /// <summary>
        /// 扩展创意UUID
        /// </summary>
        public virtual MExtraShadowIdea ShadowExtraidea { get; set; }

        /// <summary>
        /// 获取或设置 上传标识
        /// </summary>
        public virtual string Pic { get; set; }

        /// <summary>
        /// 获取或设置 图片URL
        /// </summary>
        public virtual string PicUrl { get; set; }

        /// <summary>
        /// 获取或设置 图片CDN URL
        /// </summary>
        public virtual string PicCdnUrl { get; set; }
    }
    
}
