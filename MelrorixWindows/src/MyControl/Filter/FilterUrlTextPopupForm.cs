using RENNOTIA.Model;

namespace Melrorix.Windows.MyControl.Filter
{
    /// <summary>
    /// Text filter for a URL column: the same condition and one-URL-per-line values as the name
    /// filter.
    /// </summary>
    public class FilterUrlTextPopupForm : FilterNameTextPopupForm
    {
        public FilterUrlTextPopupForm(EMAdvanceSearchType type, string filterDescription, FilterMultiSelectType filterSettings)
            : base(type, filterDescription, filterSettings)
        {
        }
    }
}
