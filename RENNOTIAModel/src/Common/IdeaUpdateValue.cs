/*
 * Describes a single field edit: Type names the field, and Value, typed as object, holds the new
 * content for the reader to cast.
 */
namespace RENNOTIA.Model.Common
{
    public class IdeaUpdateValue
    {
        public enum EType
        {
            Title,
            Des1,
            Des2,
            ShowUrl,
            VisitUrl,
            MobileShowUrl,
            MobileVisitUrl,
            Pause
        }

        public EType Type { get; set; }

        public object Value { get; set; }
    }
}
