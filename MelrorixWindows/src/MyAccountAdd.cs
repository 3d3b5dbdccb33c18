/*
 * A modal dialog that adds an account of the role picked in the combo box, using the account name
 * and password typed in. Confirming, by the OK button or Enter in the password box, runs AddUser.
 * AddUser copies the input into aMUser and opens a MyShowInfo dialog with a callback chosen by
 * role. The callback fetches the account from the remote service with those credentials, writes it
 * to the local database and sets IsClose. When MyShowInfo returns Yes, refreshdata subscribers are
 * notified, and the form closes if IsClose is true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melrorix.MyControl;

using Melrorix.Windows.Properties;

using RENNOTIA.Common;
using RENNOTIA.Bll;
using RENNOTIA.Model;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.API.Melrorix;

using RENNOTIA.Log;
using static RENNOTIA.Model.MelrorixEnum;
using Melrorix.Language;
using Melrorix.Windows.MyClass;
using System.Runtime.CompilerServices;

namespace Melrorix.Windows
{
    /// <summary>
    /// 完成账户添加功能，输入账户信息，往数据库中添加代理商或客服账户
    /// </summary>
    public partial class MyAccountAdd : MyDialogForm
    {
        /// <summary>
        /// Holds the entered credentials between AddUser and the MyShowInfo callback. The same
        /// instance is reused on every attempt, so Name or AgentName set by an earlier attempt
        /// stays set.
        /// </summary>
        private MUser aMUser = new MUser();
        /// <summary>
        /// Backing delegate for the refreshdata event, invoked by OnRefreshData.
        /// </summary>
        private EventHandler ms;
        /// <summary>
        /// Set by the callbacks: false after a service failure or exception, true after a
        /// successful insert. The early returns in the callbacks leave it unchanged, so it can
        /// carry the outcome of a previous attempt.
        /// </summary>
        private bool IsClose = true;
        public event EventHandler refreshdata
        {
            // Synchronized on an instance accessor locks the form instance, so subscribing and
            // unsubscribing from several threads cannot lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {this.ms += value;}
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {this.ms -= value;}
        }

        /// <summary>
        /// Does nothing when no handler is subscribed. Otherwise every subscriber is called with
        /// this form as sender.
        /// </summary>
        protected void OnRefreshData()
        {
            if (this.ms != null)
                this.ms(this, EventArgs.Empty);
        }

        public MyAccountAdd()
        {
            this.InitializeComponent();
            // Each item carries a MyRole in Value, which AddUser casts back. Index 0 (User) is
            // selected by default, so SelectedItem is never null when AddUser reads it.
            this.comboBox_accounttype.Items.Add(new RENNOTIA.Model.MyItem { Value = RENNOTIA.Model.MelrorixEnum.MyRole.User, Text = "客户", Checked = true });
            this.comboBox_accounttype.Items.Add(new RENNOTIA.Model.MyItem { Value = RENNOTIA.Model.MelrorixEnum.MyRole.AdminCS, Text = "客服", Checked = true });
            this.comboBox_accounttype.Items.Add(new RENNOTIA.Model.MyItem { Value = RENNOTIA.Model.MelrorixEnum.MyRole.Agent, Text = "代理商", Checked = true });
            this.comboBox_accounttype.Items.Add(new RENNOTIA.Model.MyItem { Value = RENNOTIA.Model.MelrorixEnum.MyRole.AgentCS, Text = "代理商客服", Checked = true });
            this.comboBox_accounttype.SelectedIndex = 0;
            // Runs after InitializeComponent, so the localized texts replace the designer's
            // hard-coded ones.
            LanguageUpdate();
        }

        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.MyAccountAdd_Head;
            label_identity.Text = AppLanguage.MyAccountAdd_Label_Identity;
            label_Account.Text = AppLanguage.MyAccountAdd_Label_Account;
            label_Password.Text = AppLanguage.MyAccountAdd_Label_Password;
            btn_UserAdd.Text = AppLanguage.System_Button_Ok;
            btn_UserCancel.Text = AppLanguage.System_Button_Cancel;
           
        }

        #region 退出
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }
        #endregion
        #region 验证通过
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            this.AddUser();
        }
        #endregion
        #region textBox_UserAccount 按键回车， 密码框获得焦点
        private void textBox_UserAccount_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                // Enter in the account box only moves focus to the password box. Submitting is
                // left to the password box.
                this.textBox_UserPassword.Focus();
            }
        }
        #endregion
        #region 按键回车，添加客户
        private void textBox_UserPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                // Enter here submits exactly as the OK button does.
                this.AddUser();
            }
        }
        #endregion
        #region 添加客户
        private void AddUser()
        {
            if (this.InputValidate(this.textBox_UserAccount.Text.Trim(), this.textBox_UserPassword.Text.Trim(), false) == true)
            {
                //判断选择登录身份
                RENNOTIA.Model.MyItem item = (RENNOTIA.Model.MyItem)this.comboBox_accounttype.SelectedItem;

                // The cast is valid because the constructor stores only MyRole values in the
                // items.
                RENNOTIA.Model.MelrorixEnum.MyRole role = (RENNOTIA.Model.MelrorixEnum.MyRole)item.Value;
                aMUser.Password = this.textBox_UserPassword.Text.Trim();
                aMUser.Role = role;
                // Customers are stored by Name and use Add_UserAccount. The other three roles are
                // stored by AgentName and use Add_User_Account_Admin. Both branches share the same
                // show-refresh-close sequence.
                switch (role)
                {
                    case RENNOTIA.Model.MelrorixEnum.MyRole.User:
                        this.aMUser.Name = this.textBox_UserAccount.Text.Trim();
                        MyShowInfo form = new MyShowInfo(new MyShowInfo.CallBackEventHandler(this.Add_UserAccount));
                        // Refresh and close depend on both MyShowInfo returning Yes and the
                        // callback leaving IsClose true.
                        if (form.ShowDialog(this) == DialogResult.Yes)
                        {
                            OnRefreshData();
                            if (IsClose)
                            {
                                MyTools.FormClose(this);
                            }
                        }
                        // A form shown with ShowDialog is not disposed when it closes, so it is
                        // disposed here.
                        form.Dispose();
                        break;
                    case RENNOTIA.Model.MelrorixEnum.MyRole.Agent:                      
                    case RENNOTIA.Model.MelrorixEnum.MyRole.AgentCS:
                    case RENNOTIA.Model.MelrorixEnum.MyRole.AdminCS:
                        this.aMUser.AgentName = this.textBox_UserAccount.Text.Trim();
                        MyShowInfo form2 = new MyShowInfo(new MyShowInfo.CallBackEventHandler(this.Add_User_Account_Admin));
                        if (form2.ShowDialog(this) == DialogResult.Yes)
                        {
                           OnRefreshData();
                            if (IsClose)
                            {
                                MyTools.FormClose(this);
                            }
                        }
                        form2.Dispose();
                        break;

                }
            }
        }
        #endregion
        #region 退出
        private void btn_cancel2_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }
        #endregion
        #region 添加账户 输入有效性验证
        private bool InputValidate(string username, string pwd,bool IsAgent)
        {
            // Both values arrive already trimmed, so whitespace-only input also counts as empty
            // and shows the warning.
            if (String.IsNullOrEmpty(username) || String.IsNullOrEmpty(pwd))
            {
                MyControlDelegate.MyMessageDialogShowDialog(this,AppErrors.System_Title_Pompt, AppErrors.MyAccountAdd_UseOrPwdInvalid_Content, DialogType.WARNING, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }
        #endregion

        #region 添加客户账户
        private delegate void DisplayHandler();
        private void Add_UserAccount()
        {
            // Before calling the service, the name is checked against local data. A duplicate
            // shows a warning and returns without touching IsClose.
            if (BUser.IsExistsByName(this.textBox_UserAccount.Text.Trim()))
            {
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, AppErrors.MyAccountAdd_AccountExist_Content, DialogType.WARNING, MessageBoxButtons.OK);
                return;
            }
            try
            {
                ServiceAccount service = new ServiceAccount();
                MAccount account = new MAccount();
                account.AccountName = this.textBox_UserAccount.Text.Trim();
                MyLog.APIMelrorix.Print.Info("添加账号:开始获取账号");
                // The service is authenticated with the credentials just entered, and the account
                // details come back through the ref parameter.
                MyResHeader header = service.GetAccountInfo(new MyAuthHeader() { UserName = this.aMUser.Name, MyRole = this.aMUser.Role, Password = this.aMUser.Password, LoginTime = DateTime.Now }, ref account);
                MyLog.APIMelrorix.Print.Info("添加账号:完成获取账号");
                if (header.IsFail)
                {
                    // The header's own text is the fallback message. When failure entries exist,
                    // the first failure code is mapped to its message instead.
                    string errors = header .ToString();
                    if (header.failures != null && header.failures.Count >0)
                    {
                        errors = MyExceptionErrorCode.GetErrorMessage(header.failures[0].code);
                    }
                    MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, errors, DialogType.WARNING, MessageBoxButtons.OK);
                    IsClose = false;
                }
                else
                {
                    // A null account after a successful call returns without inserting and leaves
                    // IsClose as it was.
                    if (account == null) return;
                    DBKey dk = new DBKey();
                    dk.Type = DBType.Melrorix;
                    // The local record is keyed by the account ID returned from the service, under
                    // the Melrorix database type.
                    dk.Key = account.AccountID.ToString();
                    account.Company = this.aMUser.Company;
                    // The insert receives the role and password from aMUser, along with the
                    // company copied onto the account.
                    BAccount.Insert(dk, account, this.aMUser.Role, this.aMUser.AgentName, this.aMUser.Password, null);
                    IsClose = true;
                }

            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and logged, and the dialog is kept open by
                // clearing IsClose.
                MyControlDelegate.MyMessageDialogShowDialog(this,AppErrors.System_Title_Pompt, ex.Message, DialogType.WARNING, MessageBoxButtons.OK);
                RENNOTIA.Log.MyLog.Windows.Print.Error("添加账号错误：", ex);
                IsClose = false;
            }
        }
        #endregion

        #region 添加代理商账户
        private void Add_User_Account_Admin()
        {
            try
            {
                ServiceAdmin service = new ServiceAdmin();
                List<MUser> list = new List<MUser>();
                MyLog.APIMelrorix.Print.Info("添加账号:开始获取代理商账号");
                // The same pattern as Add_UserAccount: here the entered credentials are sent as
                // AgentName, and matching users come back in a list.
                MyResHeader header = service.GetUserInfo(new MyAuthHeader() { AgentName = this.aMUser.AgentName, MyRole = this.aMUser.Role, Password = this.aMUser.Password, LoginTime = DateTime.Now }, ref list);
                MyLog.APIMelrorix.Print.Info("添加账号:完成获取代理商账号");
                if (header.IsFail)
                {
                    string errors = header.ToString();
                    if (header.failures != null && header.failures.Count >0)
                    {
                        errors = MyExceptionErrorCode.GetErrorMessage(header.failures[0].code);
                    }
                    MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, errors, DialogType.WARNING, MessageBoxButtons.OK);
                    IsClose = false;
                }
                else
                {
                    // An empty or null list returns without inserting and leaves IsClose
                    // unchanged.
                    if (list == null || list.Count == 0) return;
                   
                    // Every user returned by the service is inserted in one call.
                    BUser.Insert(list, null);
                    IsClose = true;
                }

            }
            catch (Exception ex)
            {
                // Unlike Add_UserAccount, this path shows the exception but does not log it.
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, ex.Message, DialogType.WARNING, MessageBoxButtons.OK);
                IsClose = false;
            }
        }
        #endregion

        #region 输入框校验
        private void textBox_UserAccount_Leave(object sender, EventArgs e)
        {
            // An empty box is not checked, so the user can tab past it. The warning is hidden
            // first so that a stale message from an earlier leave disappears.
            if (this.textBox_UserAccount.Text.Trim().Length > 0)
            {
                lb_Warning.Visible = false;
                // Text failing VMail is cleared and focus is sent back, so the user must re-enter
                // it before continuing.
                if (!MyValidata.VMail(this.textBox_UserAccount.Text.Trim()))
                {
                    this.lb_Warning.Text = "账户输入格式不正确";
                    this.lb_Warning.Visible = true;
                    this.textBox_UserAccount.Text = string.Empty;
                    this.textBox_UserAccount.Focus();
                }
            }
        }
        #endregion
    }
}
