/*
 * Shows a dialog that lists local users in a grid, filtered by the name typed in the search box,
 * and lets the user open, add or delete accounts. Each list refresh goes through SelectTable,
 * which treats the grey prompt text in the search box as an empty filter. Opening writes an
 * account record for each selected user, collects the users in Users, stamps their login time and
 * saves them. Deleting removes account data, local folders and databases, then resets the static
 * current-user state and reloads the main views. The search box handlers, LanguageUpdate and
 * SelectTable all share the prompt field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.API.Melrorix.AccountService;
using RENNOTIA.Bll;
using RENNOTIA.Common;
using RENNOTIA.DalSqlite.Common;
using MyTools = RENNOTIA.Common.MyTools;
using RENNOTIA.Log;
using RENNOTIA.Model;
using MelrorixEnum = RENNOTIA.Model.MelrorixEnum;
using AppLanguage = Melrorix.Language.AppLanguage;
using AppErrors = Melrorix.Language.AppErrors;
using UserService = RENNOTIA.Bll.BUser;
using System.Drawing;

namespace Melrorix.Windows
{
    /// <summary>
    /// 账户管理窗口
    /// </summary>
    public partial class MyAccountSelect : MyDialogForm
    {
        private int selectcount = 0;

        /// <summary>
        /// 账户管理器窗体构造函数
        /// </summary>
        public MyAccountSelect()
        {
            // The steps after InitializeComponent rely on the designer columns already existing;
            // with AutoGenerateColumns off, only those columns are bound, each through its
            // DataPropertyName.
            InitializeComponent();
            this.Dgv_account.AutoGenerateColumns = false;
            // Sets prompt before Load runs, because InitSearchText, SelectTable and the text box
            // Click handler all compare against it.
            this.LanguageUpdate();
            this.m_Warning = new MyMessageDialog(AppErrors.System_Title_Warning, DialogType.WARNING);
            // Defaults to Cancel, so any way of closing except the Open button reports Cancel to
            // the caller.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Users
        /// </summary>
        public List<MUser> Users { get; private set; }
        /// <summary>
        /// 提示文本
        /// </summary>
        private string prompt;

        /// <summary>
        /// 账户管理器窗体Load方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MyAccountOpen_Load(object sender, EventArgs e)
        {
            // The prompt goes into the box first, so the query that follows sees an empty filter
            // and lists every user.
            this.InitSearchText();
            this.SelectTable();
        }

        /// <summary>
        /// 初始化搜索框
        /// </summary>
        private void InitSearchText()
        {
            // The prompt acts as a placeholder in italic grey; textBox_select_name_Click clears it
            // and switches back to regular black text.
            this.textBox_select_name.Text = prompt;
            this.textBox_select_name.Font = new Font("宋体", 12,
                                  FontStyle.Italic, GraphicsUnit.Pixel);
            this.textBox_select_name.ForeColor = Color.Gray;
        }

        /// <summary>
        /// 账户列表模糊筛选名称 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_search_account_Click(object sender, EventArgs e)
        {
            this.SelectTable();
        }

        /// <summary>
        /// 账户列表添加账户
        /// </summary>
        private void button_AddAccount_Click(object sender, EventArgs e)
        {
            MyAccountAdd _form = new MyAccountAdd();
            // Subscribes before the modal ShowDialog, so an account added in the child dialog
            // re-queries this grid through RefrishData.
            _form.refreshdata += new EventHandler(RefrishData);
            _form.ShowDialog(this);
        }

        /// <summary>
        /// 账户列表 页面语言更新
        /// </summary>
        private void LanguageUpdate()
        {
            this.prompt = AppLanguage.MyAccountSelect_Variable_SearchAccount;
            this.HeaderText = AppLanguage.Account_Manager;
            this.Column_Account.HeaderText = AppLanguage.Account_Name;
            this.Column_Account_lastupdatetime.HeaderText = AppLanguage.Account_LastUpdateTime;
            this.button_AddAccount.Text = AppLanguage.Account_Add;
            this.button_delete.Text = AppLanguage.Account_Delete;
            this.Btn_Open.Text = AppLanguage.Account_Open;
        }

        /// <summary>
        /// 添加账户(取子账户,如登录的账户为子账户)
        /// </summary>
        /// <param name="user"></param>
        /// <param name="account"></param>
        [Obsolete]
        private void AddAccount(MUser user, AccountInfoType account)
        {
            // Builds a local account record from the service account data, with the user's name as
            // AccountName, and stores it under a key equal to the account id string.
            var m = new MAccount();
            m.Tag = MelrorixEnum.OnlineType.Default;
            m.AccountID = account.accountid;
            m.AccountName = user.Name;
            m.Balance = account.balance;
            m.Budget = account.budget;
            m.CreateTime = DateTime.Now;
            m.domains = account.domains;
            m.ExcludeIps = account.excludeIps;
            m.Regions = account.regions;
            m.TotalCost = account.totalCost;
            m.TotalPay = account.totalPay;
            m.Type = account.type;
            BAccount.Insert(new DBKey { Type = DBType.Local, Key = account.accountid.ToString() }, m, null);
        }

        /// <summary>
        /// 查询列表(根据输入条件)
        /// </summary>
        private void SelectTable()
        {
            // Text equal to the prompt counts as no filter; for example, an untouched box showing
            // the prompt sends "" to GetList.
            string _username = this.textBox_select_name.Text.Trim() == this.prompt ? "" : this.textBox_select_name.Text.Trim();
            this.Dgv_account.DataSource = UserService.GetList(_username, null);
            // Clears every selection, then selects only the first row. That selection fires
            // SelectionChanged, which enables Open, and Delete is enabled only when at least one
            // row exists.
            foreach (DataGridViewRow var in Dgv_account.Rows)
            {
                var.Selected = false;
            }
            if (Dgv_account.Rows.Count > 0)
            {
                this.button_delete.Enabled = true;
                this.Dgv_account.Rows[0].Selected = true;
            }
            else
            {
                this.button_delete.Enabled = false;
            }
        }

        /// <summary>
        /// 点击选择账户按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_select_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to OK tells the caller that accounts were opened rather than
            // cancelled.
            this.Hide();
            //选择账户则打开
            DialogResult = DialogResult.OK;
            // Users is created on first use and then only appended to.
            if (Users == null)
            {
                Users = new List<MUser>();
            }
            foreach (DataGridViewRow row in this.Dgv_account.SelectedRows)
            {
                // The hidden Column_ID cell holds Useruuid, which is used to load the full user
                // record.
                var _userid = row.Cells["Column_ID"].Value.ToString();
                var user = UserService.GetModelByUseruuid(_userid);
                MAccount _maccount = new MAccount
                    {
                       AccountID = user.AccountID,
                       AccountName = user.Name,
                       Company = user.Company,
                       Accountuuid=user.Useruuid
                    };
                // An account record is written only when the user has a nonzero AccountID. If that
                // user is the current user, the current user's AccountID is updated to match.
                if (_maccount.AccountID != default(int))
                {
                    if (UserService.CurrentUser != null && UserService.CurrentUser.Useruuid == _maccount.Accountuuid)
                    {
                        UserService.CurrentUser.AccountID = _maccount.AccountID ;
                    }

                    var _dbkey = new DBKey { Type = DBType.Local, Key = user.AccountID.ToString() };
                    BAccount.Insert(_dbkey, _maccount, null);
                }

                // Each opened user gets LoginTime set to now; this is the value the
                // last-update-time column shows next time.
                if (user != null)
                {
                    Users.Add(user);
                    user.LoginTime = DateTime.Now;
                }


            }
            // The whole Users list is saved under the key "User".
            UserService.Update(new DBKey()
                                   {
                                       Type = DBType.Local,
                                       Key = "User"
                                   },
                               Users, null);
            MyTools.FormClose(this);
        }

        private MyMessageDialog m_Warning;

        private static Predicate<MUser> mt;

        /// <summary>
        /// Asks for confirmation, gathers the selected rows and stops without deleting anything if
        /// any of them is downloading. It then removes each account's login entry, account record,
        /// picture folder and database, drops the user records, and rebuilds the current-user state
        /// and main views.
        /// </summary>
        private void button_delete_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK != new MyMessageDialog(AppErrors.System_Title_Ask, AppErrors.MyAccountSelect_DeletePrompt_Content, DialogType.QUESTION, MessageBoxButtons.OKCancel).ShowDialog(this))
            {
                return;
            }
            var deleteCount = 0;
            const string successErrors = "";
            //操作结果
            var results=string.Empty;
            var userIds = new List<string>();
            var accountids = new List<string>();
            var usersmodel = new List<MUser>();
            foreach (DataGridViewRow row in Dgv_account.SelectedRows)
            {
                var user_userid = row.Cells["Column_ID"].Value.ToString();
                // Convert.ToInt64 turns a null cell into 0. Such a row skips the account, folder
                // and database deletion below, and "0" is added to accountids.
                var user_AccountID = Convert.ToInt64(row.Cells["C_AccountID"].Value);
                var user_Name = row.Cells["Column_Account"].Value.ToString();
                var user=new MUser();
                user.Useruuid = user_userid;
                user.AccountID = user_AccountID;
                user.Name = user_Name;
                usersmodel.Add(user);
                userIds.Add(user_userid);
                accountids.Add(user_AccountID.ToString());
            }
            // Nothing is deleted while any selected account is still downloading.
            foreach (var user in usersmodel)
            {
                if (UserService.GetDownUserDics(user))
                {
                    MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, user.Name + " 账户正在下载,不能被删除", DialogType.MESSAGE, MessageBoxButtons.OK);
                    return;
                }
            }
            foreach (var user in usersmodel)
            {
                var userName = user.Name;
                if (UserService.GetDownUserDics(user))
                {
                    MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, userName + " 账户正在下载,不能被删除", DialogType.MESSAGE, MessageBoxButtons.OK);
                    return;
                }
                //删除已登录账户
                if (UserService.LoginUserDics != null)
                {
                    // LoginUserDics is keyed by user name, not by uuid.
                    if (UserService.LoginUserDics.ContainsKey(userName))
                    {
                        UserService.LoginUserDics.Remove(userName);
                    }
                }
                
                // Account cleanup runs in this order: delete the account record, delete the
                // picture folder at the local path for the same key, then delete the database for
                // that key.
                if (user.AccountID != default(long))
                {
                    var dbkey = new DBKey();
                    dbkey.Type = DBType.Local;
                    dbkey.Key = user.AccountID.ToString();
                    BAccount.Delete(dbkey, null);
                    //删除账户下的图片本地文件夹
                    MyPicUtils.DeleteFolder(BAccount.getLocalPath(dbkey, string.Empty));
                    ManagerConnection.DeleteDataBase(dbkey);
                }

                // Every user that passes the download check is counted, even one without an
                // account id.
                deleteCount++;
            }
            // In-memory users whose accounts were removed are dropped from CurrentUsers. If the
            // current user is among them, it is cleared and the search navigation is reset.
            var alluser = UserService.GetUserByAccountIds(accountids);
            foreach (var user in alluser)
            {
                UserService.CurrentUsers.Remove(user);
                if (UserService.CurrentUser != null)
                {
                    if (UserService.CurrentUser.Useruuid.Equals(user.Useruuid))
                    {
                        UserService.CurrentUser = null;
                        MyApplication.C_Search.ClearNavigate();

                    }
                }
            }

            // User records are deleted by uuid after all account cleanup has finished.
            UserService.Delete(userIds, null);
            // 删除账户个数
             if (deleteCount > 0)
            {
                results = successErrors
                          + string.Format(AppErrors.MyAccountSelect_DeleteAccountCount_Content, deleteCount.ToString())
                          + results;
                
                // The grid is re-queried so the deleted rows disappear, and the Delete and Open
                // buttons are re-enabled to match.
                SelectTable();

                UserService.CurrentUsers = UserService.LoadingUsers();
                if (UserService.CurrentUsers == null || UserService.CurrentUsers.Count == 0)
                {
                    UserService.CurrentUser = null;
                }
                else
                {
                    // Find returns null when no user has Use set to Yes, so CurrentUser can be
                    // null even when other users remain.
                    UserService.CurrentUser = UserService.CurrentUsers.Find(user => user.Use == MelrorixEnum.UseType.Yes);
                }
                //加载左侧账户列表
                MyApplication.Loading();
                MyApplication.C_Account.LoadingMain();
            }
            //更新搜索框数据
            MyApplication.SetTabContent_Click(Melrorix.MyControl.MyControl.TabItem.Search);
            // These run even when nothing was counted, switching to the Search tab and showing the
            // current account there.
            MyApplication.C_Search.SetAccountInfo(BAccount.CurrentAccount);
        }
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            MyTools.FormClose(this);
        }

        /// <summary>
        /// Handler for the add dialog's refreshdata event; it re-queries the grid so a new account
        /// appears.
        /// </summary>
        private void RefrishData(object sender, EventArgs e)
        {
            this.SelectTable();
        }

        //账户列表搜索文本框失去鼠标焦点
        private void textBox_select_name_Leave(object sender, EventArgs e)
        {
            // A box left empty gets the prompt back. The query runs either way, and with the
            // prompt restored it uses an empty filter.
            if (string.IsNullOrEmpty(textBox_select_name.Text.Trim()))
            {
                this.InitSearchText();
            }
            this.SelectTable();
        }
        
        private void textBox_select_name_Click(object sender, EventArgs e)
        {
            // Only the placeholder is cleared on click; text the user typed is left alone.
            if (prompt.Equals(textBox_select_name.Text.Trim()))
            {
                this.textBox_select_name.Font = new Font("宋体", 9,
                                  FontStyle.Regular);
                this.textBox_select_name.ForeColor = Color.Black;
                textBox_select_name.Text = "";
            }
        }

        private void Dgv_account_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel border; subtracting 1 keeps the right and bottom edges inside the
            // grid's drawable area.
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(161, 190, 206)), 0, 0, this.Dgv_account.Width - 1, this.Dgv_account.Height - 1);

        }

        private void Dgv_account_SelectionChanged(object sender, EventArgs e)
        {
            // Open is enabled only while there are selected rows, which button_select_Click then
            // processes.
            this.Btn_Open.Enabled = this.Dgv_account.SelectedRows.Count > 0;
        }

        private void textBox_select_name_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the search button.
            if (e.KeyCode == Keys.Return)
            {
                SelectTable();
            }
        }

    }
}
