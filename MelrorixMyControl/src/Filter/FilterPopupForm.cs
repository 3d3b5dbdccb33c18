using System.Windows.Forms;

namespace Melrorix.MyControl
{
    /// <summary>
    /// Base of the filter forms that a grid header opens (see
    /// MyDataGridViewAutoFilterColumnHeaderCell.ShowFilterPopupWindow). Popup is the drop-down
    /// that holds the form; a form confirms its filter through OnFilterConfirmed, which raises
    /// SetFilterEvent.
    /// </summary>
    public class FilterPopupForm : UserControl
    {
        public delegate void SetFilterDelegateHander(FilterEventArgs e);

        public event SetFilterDelegateHander SetFilterEvent;

        /// <summary>The drop-down showing this form, null until it is shown.</summary>
        public ToolStripDropDown Popup { get; set; }

        protected virtual void OnFilterConfirmed(FilterEventArgs e)
        {
            if (SetFilterEvent != null)
                SetFilterEvent(e);
        }
    }
}
