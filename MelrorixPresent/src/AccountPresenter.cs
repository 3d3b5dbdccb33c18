using System.Collections.Generic;
using System.Windows.Forms;
using RENNOTIA.Model;

namespace Melrorix.Present
{
    /// <summary>
    /// Shows the locally saved users (BUser.CurrentUsers) in the screens that pick an account.
    /// </summary>
    public class AccountPresenter
    {
        public AccountListView ShowAccount(List<MUser> users)
        {
            return new AccountListView(users);
        }
    }

    /// <summary>
    /// The users of one ShowAccount call, ready to be put into a control.
    /// </summary>
    public class AccountListView
    {
        private readonly List<MUser> _users;

        internal AccountListView(List<MUser> users)
        {
            _users = users ?? new List<MUser>();
        }

        /// <summary>
        /// Lists the users by name. The items are the MUser objects themselves and SelectedValue is
        /// the AccountID, which is what the callers preselect and read back.
        /// </summary>
        public void ShowDropdownlist(ComboBox comboBox)
        {
            comboBox.DisplayMember = nameof(MUser.Name);
            comboBox.ValueMember = nameof(MUser.AccountID);
            comboBox.DataSource = _users;
        }
    }
}
