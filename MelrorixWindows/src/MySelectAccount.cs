/*
 * Lets the user pick one of the logged-in users from a drop-down and turns that choice into an
 * account. On load, a presenter fills the combo box from BUser.CurrentUsers and preselects the
 * current user. Reading SelectedAccount then finds the chosen user, makes it the current user and
 * fetches its account using a key first built at load time.
 */
using System;
using System.Windows.Forms;
using Melrorix.Present;
using RENNOTIA.Model;
using RENNOTIA.Bll;

namespace Melrorix.Windows
{
    public partial class MySelectAccount : Form
    {
        #region 私有变量

        AccountPresenter _accountPresenter;

        DBKey aDbkey;

        #endregion

        #region 初始化

        private void LanguageUpdate()
        {
            label_Account.Text = Language.AppLanguage.MySelectAccount_Label_Account;
        }

        public MySelectAccount()
        {
            InitializeComponent();
            LanguageUpdate();
            _accountPresenter = new AccountPresenter();
        }

        #endregion

        #region 属性
        //公开属性,选中的账户
        public MUser SelectedUser { get; private set; }


        /// <summary>
        /// Reading this has side effects: it sets SelectedUser, rewrites the key's Key and may
        /// switch BUser.CurrentUser, so read it only after the form has loaded.
        /// </summary>
        public MAccount SelectedAccount
        {
            get
            {
                MUser selectUser = comboBox_Accounts.SelectedItem as MUser;
                SelectedUser = BUser.CurrentUsers.Find(user =>
                    {
                        return user.Name == selectUser.Name && user.AccountID == selectUser.AccountID;
                    });
                // The key is re-pointed at the chosen account, not the one that was current when
                // the form loaded.
                aDbkey.Key = selectUser.AccountID.ToString();
                if (BUser.CurrentUser == null || BUser.CurrentUser.Useruuid != SelectedUser.Useruuid)
                {
                    BUser.CurrentUser = SelectedUser;
                }

                return BAccount.GetAccountByAccountId(aDbkey, SelectedUser.AccountID);
            }
        }
        //请求SG用户名密码，用于获取服务器
        public void SetUserPassword(string password)
        {
            // SelectedUser is assigned only when SelectedAccount is read, so read that first.
            SelectedUser.Password = password;
        }
        #endregion

        #region 界面元素事件
        private void MySelectAccount_Load(object sender, EventArgs e)
        {
            _accountPresenter.ShowAccount(BUser.CurrentUsers).ShowDropdownlist(comboBox_Accounts);
            if (BUser.CurrentUser != null)
            {
                comboBox_Accounts.SelectedValue = BUser.CurrentUser.AccountID;
                
            }

            aDbkey = new DBKey()
            {
                Type = DBType.Melrorix,
                Key = BAccount.CurrentAccount.AccountID.ToString()//在这个方法中不能获取currentaccount，因为可能存在当前账户切换的情况
            };
        }
        
        #endregion






    }
}
