/*
 * Pairs a field selector with a loosely typed value, so one object describes a single field edit:
 * Type picks the field and Value carries its new content.
 */
namespace RENNOTIA.Model.Common
{
    public class ExtraideaUpdateValue
    {
        public enum EType
        {
            Pause,
            SubchainStatus,
            PicStatus,
            DeviceType,
            Validity,

            CpcPlanName,
            GroupName,

            /// <summary>
            /// Members take implicit sequential values, so inserting an entry here renumbers every
            /// later one, including PicUrl.
            /// </summary>
            Subchain1Name,
            Subchain1Url,
            Subchain2Name,
            Subchain2Url,
            Subchain3Name,
            Subchain3Url,
            Subchain4Name,
            Subchain4Url,
            Subchain5Name,
            Subchain5Url,

            PicUrl
        }

        public EType Type { get; set; }

        /// <summary>
        /// Typed as object, so the reader must cast it to whatever type suits the chosen Type.
        /// </summary>
        public object Value { get; set; }
    }
}
