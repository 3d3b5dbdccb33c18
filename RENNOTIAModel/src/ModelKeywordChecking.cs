/*
 * Carries the outcome of checking keywords one by one. Each ModelKeywordChecking names a keyword
 * with its plan and group and an Error code, and ModelKeywordCheckings groups passed checks,
 * failed checks and MKeyWord records into lists that are created empty.
 */
using System.Collections.Generic;

namespace RENNOTIA.Model
{
    public class ModelKeywordChecking
    {
        public long PlanID { get; set; }
        public string PlanUuid { get; set; }
        public long GroupID { get; set; }
        public string GroupUuid { get; set; }
        public string PlanName { get; set; }
        public string GroupName { get; set; }
        public string Keyword { get; set; }
        public Error ErrorReason { get; set; }
        public bool IsTrue
        {
            get
            {
                // Derived from ErrorReason. Because Succeed is 0, the default enum value, a new
                // instance whose ErrorReason was never set reports true.
                return ErrorReason == Error.Succeed;
            }
        }
        public enum Error
        {
            /// <summary>
            /// 检查通过
            /// </summary>
            Succeed = 0,
            /// <summary>
            /// 推广计划名为空
            /// </summary>
            PlanIsNull = 1,
            /// <summary>
            /// 推广计划名少于1字或者是大于25字
            /// </summary>
            PlanLengthError = 2,
            /// <summary>
            /// 推广组名为空
            /// </summary>
            GroupIsNull = 3,
            /// <summary>
            /// 推广组名少于1字或者大于25字
            /// </summary>
            GroupLengthError = 4,
            /// <summary>
            /// 关键词为空
            /// </summary>
            CpcIsNull = 5,
            /// <summary>
            /// 关键词已经存在
            /// </summary>
            CpcExists = 6,
            /// <summary>
            /// 出价不在0.05-500之内
            /// </summary>
            PriceError = 7,
            /// <summary>
            /// 如果是修改，则关键词不存在
            /// </summary>
            CpcNotExists = 8
        }

    }
    public class ModelKeywordCheckings
    {
        public ModelKeywordCheckings()
        {
            // All three lists are created here, so a new instance starts with empty, non-null
            // lists.
            Keywords = new List<ModelKeywordChecking>();
            Errors =new List<ModelKeywordChecking>();
            KeyList = new List<MKeyWord>();
        }
        /// <summary>
        /// 检查成功的
        /// </summary>
        public List<ModelKeywordChecking> Keywords { get; set; }
        /// <summary>
        /// MKeyWord records alongside the checking results; nothing in this class fills it or links
        /// it to Keywords.
        /// </summary>
        public List<MKeyWord> KeyList { get; set; }
        /// <summary>
        /// 检查失败的集合
        /// </summary>
        public List<ModelKeywordChecking> Errors { get; set; }
    }
}
