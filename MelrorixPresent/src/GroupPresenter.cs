using System.Collections.Generic;
using System.Windows.Forms;
using RENNOTIA.Model;

namespace Melrorix.Present
{
    /// <summary>
    /// Shows a plan's groups in the screens that pick a group.
    /// </summary>
    public class GroupPresenter
    {
        public GroupListView ShowGroup(List<MGroup> groups)
        {
            return new GroupListView(groups);
        }
    }

    /// <summary>
    /// The groups of one ShowGroup call, ready to be put into a control.
    /// </summary>
    public class GroupListView
    {
        private readonly List<MGroup> _groups;

        internal GroupListView(List<MGroup> groups)
        {
            _groups = groups ?? new List<MGroup>();
        }

        /// <summary>
        /// Lists the groups by name in the given order, so the callers' list indexes are the combo
        /// box indexes; SelectedValue is the Groupuuid.
        /// </summary>
        public void ShowDropDownView(ComboBox comboBox)
        {
            comboBox.DisplayMember = nameof(MGroup.GroupName);
            comboBox.ValueMember = nameof(MGroup.Groupuuid);
            comboBox.DataSource = _groups;
        }
    }
}
