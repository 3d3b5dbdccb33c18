/*
 * Shows a modal dialog that asks for the password of the account held in CurrentUser, looks that
 * account up through the remote services and stores the result locally. On load it can close
 * itself at once with OK if the account is already stored and a fresh auth header reports
 * SiteOpened. Otherwise it arranges the labels by role. Pressing Return in the password box or
 * clicking OK runs UserLogin. For roles other than User, UserLogin first fetches child users to
 * copy a matching company, then fetches the account, inserts it through BAccount, updates
 * BUser.CurrentUser and closes with OK.
 */
#region 命名空间

using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Model;
using static RENNOTIA.Model.MelrorixEnum;
using RENNOTIA.API.Melrorix;
using RENNOTIA.API.Melrorix.Servers;
using RENNOTIA.Bll;
using RENNOTIA.Log;
using Melrorix.Language;
using Melrorix.Windows.MyClass;

#endregion

namespace Melrorix.Windows
{
    public class MyUserLogin : MyDialogForm
    {
        private IContainer components;
        private MyButton btn_AdminCancel;
        private MyButton btn_AdminAdd;
        private MyBaseTextBox txt_Password;
        private Label label_ServicePwd;
        private Label label_ServiceAccount;
        private Label label_ClientAccount;
        private Label label_Account;
        private Label label_Agent;
        private Label lblError;

        /// <summary>
        ///客户端帐号、密
        /// </summary>
        public MUser CurrentUser { get; set; }

        /// <summary>
        /// 标签 需下载的客户账号
        /// </summary>
        public string LabelText
        {
            // Only a setter. Set it after construction, because the constructor's LanguageUpdate
            // overwrites label_ClientAccount with the localized text.
            set { this.label_ClientAccount.Text = value; }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string TitleText
        {
            // Set it after construction too, since LanguageUpdate assigns HeaderText from
            // AppLanguage.
            set { this.HeaderText = value; }
        }

        #region 方法

        #region 公共方法

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aUser">客户端登录帐号、密码</param>
        public MyUserLogin(MUser aUser)
        {
            // Assigned before the controls are built because the Load handler and UserLogin read
            // it and never check it for null again, apart from Load's early return.
            this.CurrentUser = aUser;
            this.InitializeComponent();
            // Runs after InitializeComponent so the localized texts replace the designer's default
            // Chinese captions.
            this.LanguageUpdate();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 界面语言更新
        /// </summary>
        private void LanguageUpdate()
        {
            this.HeaderText = AppLanguage.MyUserLogin_Head;
            this.label_ClientAccount.Text = AppLanguage.MyUserLogin_Label_ClientAccount;
            this.label_ServiceAccount.Text = AppLanguage.MyUserLogin_Label_ServiceAccount;
            this.label_ServicePwd.Text = AppLanguage.MyUserLogin_Label_ServicePwd;
            this.btn_AdminAdd.Text = AppLanguage.System_Button_Ok;
            this.btn_AdminCancel.Text = AppLanguage.System_Button_Cancel;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void MyUserLogin_Load(object sender, EventArgs e)
        {
            // With no user, the designer layout is left as it is, with both service rows visible.
            if (this.CurrentUser == null)
            {
                return;
            }
            // A zero AccountID means the account has not yet been stored. UserLogin fills it from
            // the service reply. When an auth header for a stored account reports SiteOpened, the
            // dialog closes with OK without asking for a password. There is no return after Close,
            // so the role layout below still runs.
            if (this.CurrentUser.AccountID != 0)
            {
                MyAuthHeader auth = new MyAuthHeader(this.CurrentUser);
                if (auth.State == MyAuthHeader.UserState.SiteOpened)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            // Agent-type roles show two rows, at y 60 and 90. User shows one row at y 75, midway
            // between them. The value column is at 145 + 4 = 149, the same x the designer gives
            // these labels. Any other role keeps the designer layout.
            switch (this.CurrentUser.Role)
            {
                case MyRole.AdminCS:
                case MyRole.Agent:
                case MyRole.AgentCS:
                    {
                        this.label_Account.Text = this.CurrentUser.Name;
                        this.label_Agent.Text = this.CurrentUser.AgentName;
                        this.label_ServiceAccount.Visible = true;
                        this.label_Agent.Visible = true;
                        this.label_ServiceAccount.Location = new Point(1, 60);
                        this.label_Agent.Location = new Point(145 + 4, 60);
                        this.label_ClientAccount.Location = new Point(1, 90);
                        this.label_Account.Location = new Point(145 + 4, 90);
                    } break;
                case MyRole.User:
                    {
                        this.label_Account.Text = this.CurrentUser.Name;
                        this.label_ServiceAccount.Visible = false;
                        this.label_Agent.Visible = false;
                        this.label_ClientAccount.Location = new Point(1, 75);
                        this.label_Account.Location = new Point(145 + 4, 75);
                    } break;
            }

        }

        /// <summary>
        /// 窗体快捷键对应按钮
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void textBox_UserPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return triggers the login; other keys reach the text box as usual.
            if (e.KeyCode == Keys.Return)
            {
                this.UserLogin();
            }
        }

        /// <summary>
        /// 添加按钮对应事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btn_UserAdd_Click(object sender, EventArgs e)
        {
            this.UserLogin();
        }

        /// <summary>
        /// 用户登陆
        /// </summary>
        private void UserLogin()
        {
            //保存账户密码
            string sPassword = this.txt_Password.Text.Trim();
            // The password is trimmed before use. If it is empty, the red asterisk appears and no
            // service is called.
            MyAuthHeader auth = new MyAuthHeader(this.CurrentUser);
            if (!string.IsNullOrEmpty(sPassword))
            {
                auth.Password = sPassword;
                auth.LoginTime = DateTime.Now;
            }
            else
            {
                this.lblError.Visible = true;
                return;
            }
            ServiceAdmin serviceAdmin = new ServiceAdmin();
            List<MUser> children = new List<MUser>();
            ServiceAccount serviceAccount = new ServiceAccount();
            MAccount account = new MAccount();
            account.AccountName = this.CurrentUser.Name;
            // A separate header is built with only agent name, role, password and login time, and
            // it is used just to list the child users.
            if (auth.MyRole != MyRole.User)
            {
                //获取账户下子账户信息
                MyAuthHeader adminAuth = new MyAuthHeader();
                adminAuth.AgentName = auth.AgentName;
                adminAuth.MyRole = auth.MyRole;
                adminAuth.Password = auth.Password;
                adminAuth.LoginTime = auth.LoginTime;
                MyResHeader p = serviceAdmin.GetUserInfo(adminAuth, ref children);
                // The message falls back to p.ToString(). The first failure code, if there is one,
                // replaces it. The warning is shown, but the login still goes on to
                // GetAccountInfo.
                if (p.IsFail)
                {
                    string sMessage = p.ToString();
                    if (p.failures != null && p.failures.Count > 0)
                    {
                        sMessage = MyExceptionErrorCode.GetErrorMessage(p.failures[0].code);
                    }
                    MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, sMessage, DialogType.WARNING, MessageBoxButtons.OK);
                }
                else if (children != null && children.Count > 0)
                {
                    // This is an exact, case-sensitive match on Name. Only Company is copied, so
                    // the account carries it into GetAccountInfo.
                    MUser matched = children.Find(child => { return child.Name.Equals(account.AccountName); });
                    if (matched != null)
                    {
                        account.Company = matched.Company;
                    }
                }
            }

            // The account is passed by ref, so the service can replace it, which is why it is
            // checked for null below.
            MyResHeader res = serviceAccount.GetAccountInfo(auth, ref account);
            if (res.IsFail)
            {
                // The default text reports an invalid user or password. The failure is logged and
                // shown, and the dialog stays open so the user can try again.
                string sMessage = AppErrors.MyAccountAdd_UseOrPwdInvalid_Content;
                if (res.failures != null && res.failures.Count > 0)
                {
                    sMessage = MyExceptionErrorCode.GetErrorMessage(res.failures[0].code);
                }
                MyLog.APIMelrorix.Print.Error("用户登录失败：" + sMessage);
                MyControlDelegate.MyMessageDialogShowDialog(this, AppErrors.System_Title_Pompt, sMessage, DialogType.WARNING, MessageBoxButtons.OK);
                return;
            }
            if (account == null)
            {
                return;
            }
            //增加或修改账户信息
            DBKey key = new DBKey();
            key.Type = DBType.Melrorix;
            // The local storage key is the account ID the service returned, not the one in
            // CurrentUser.
            key.Key = account.AccountID.ToString();
            // AccountID is only filled in when it was zero, so a stored ID is kept.
            if (this.CurrentUser.AccountID == 0)
            {
                this.CurrentUser.AccountID = account.AccountID;
            }
            // The trimmed password typed here is passed to the insert, and its result becomes
            // CurrentUser.
            this.CurrentUser = BAccount.Insert(key, account, this.CurrentUser.Role, this.CurrentUser.AgentName, sPassword, null);
            // The global cache is replaced only when it is empty or holds a user with a different
            // Useruuid.
            if (BUser.CurrentUser == null || BUser.CurrentUser.Useruuid != this.CurrentUser.Useruuid)
            {
                //帐户发生变化时，更新缓存
                BUser.CurrentUser = this.CurrentUser;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btn_AgentCancel_Click(object sender, EventArgs e)
        {
            // The password is blanked on the CurrentUser object, which is the MUser given to the
            // constructor unless UserLogin replaced it, so the caller's object no longer holds it.
            this.DialogResult = DialogResult.Cancel;
            if (this.CurrentUser != null)
            {
                this.CurrentUser.Password = string.Empty;
            }
            this.Close();
        }

        //密码框内容改变
        private void txt_Password_TextChanged(object sender, EventArgs e)
        {
            // The asterisk is hidden as soon as any text is typed. Clearing the box does not show
            // it again; only an empty login attempt does.
            TextBox txtModify = sender as TextBox;
            if (txtModify.Text != string.Empty)
            {
                this.lblError.Visible = false;
            }
        }

        //得到焦点
        private void MyUserLogin_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so focus goes back to the password box after a message
            // dialog closes.
            this.txt_Password.Focus();
        }
        #endregion
        #endregion

        #region 窗体设计

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing is true only on an explicit Dispose, where managed members may still be
            // released.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base form releases its own resources whatever disposing is.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Agent = new Label();
            this.label_Account = new Label();
            this.btn_AdminCancel = new MyButton();
            this.btn_AdminAdd = new MyButton();
            this.txt_Password = new MyBaseTextBox();
            this.label_ServicePwd = new Label();
            this.label_ServiceAccount = new Label();
            this.label_ClientAccount = new Label();
            this.lblError = new Label();
            this.SuspendLayout();
            // 
            // label_Agent
            // 
            this.label_Agent.Font = new Font("SimSun", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label_Agent.Location = new Point(149, 60);
            this.label_Agent.Name = "label_Agent";
            this.label_Agent.Size = new Size(227, 16);
            this.label_Agent.TabIndex = 14;
            this.label_Agent.Text = "代理商账户";
            this.label_Agent.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_Account
            // 
            this.label_Account.Font = new Font("SimSun", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label_Account.Location = new Point(149, 90);
            this.label_Account.Name = "label_Account";
            this.label_Account.Size = new Size(227, 16);
            this.label_Account.TabIndex = 14;
            this.label_Account.Text = "账户名称";
            this.label_Account.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btn_AdminCancel
            // 
            this.btn_AdminCancel.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.btn_AdminCancel.BorderColor = Color.FromArgb(172, 200, 221);
            this.btn_AdminCancel.Cursor = Cursors.Hand;
            this.btn_AdminCancel.Location = new Point(214, 159);
            this.btn_AdminCancel.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.btn_AdminCancel.Name = "btn_AdminCancel";
            this.btn_AdminCancel.Size = new Size(75, 23);
            this.btn_AdminCancel.State = MyButtonState.Normal;
            this.btn_AdminCancel.TabIndex = 11;
            this.btn_AdminCancel.Text = "取消";
            this.btn_AdminCancel.UseVisualStyleBackColor = true;
            this.btn_AdminCancel.Click += new EventHandler(this.btn_AgentCancel_Click);
            // 
            // btn_AdminAdd
            // 
            this.btn_AdminAdd.BackGroundColor = Color.FromArgb(210, 228, 238);
            this.btn_AdminAdd.BorderColor = Color.FromArgb(172, 200, 221);
            this.btn_AdminAdd.Cursor = Cursors.Hand;
            this.btn_AdminAdd.Location = new Point(112, 159);
            this.btn_AdminAdd.MouseOverColor = Color.FromArgb(156, 211, 250);
            this.btn_AdminAdd.Name = "btn_AdminAdd";
            this.btn_AdminAdd.Size = new Size(75, 23);
            this.btn_AdminAdd.State = MyButtonState.Normal;
            this.btn_AdminAdd.TabIndex = 12;
            this.btn_AdminAdd.Tag = "";
            this.btn_AdminAdd.Text = "确定";
            this.btn_AdminAdd.UseVisualStyleBackColor = true;
            this.btn_AdminAdd.Click += new EventHandler(this.btn_UserAdd_Click);
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new Point(149, 118);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '*';
            this.txt_Password.Size = new Size(158, 21);
            this.txt_Password.TabIndex = 8;
            this.txt_Password.Tag = "ADMIN";
            this.txt_Password.TextChanged += new EventHandler(this.txt_Password_TextChanged);
            this.txt_Password.KeyDown += new KeyEventHandler(this.textBox_UserPassword_KeyDown);
            // 
            // label_ServicePwd
            // 
            this.label_ServicePwd.Font = new Font("SimSun", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label_ServicePwd.Location = new Point(27, 120);
            this.label_ServicePwd.Name = "label_ServicePwd";
            this.label_ServicePwd.Size = new Size(120, 16);
            this.label_ServicePwd.TabIndex = 5;
            this.label_ServicePwd.Text = "密码：";
            this.label_ServicePwd.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label_ServiceAccount
            // 
            this.label_ServiceAccount.Font = new Font("SimSun", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label_ServiceAccount.Location = new Point(1, 60);
            this.label_ServiceAccount.Name = "label_ServiceAccount";
            this.label_ServiceAccount.Size = new Size(146, 16);
            this.label_ServiceAccount.TabIndex = 4;
            this.label_ServiceAccount.Text = "客服账号：";
            this.label_ServiceAccount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label_ClientAccount
            // 
            this.label_ClientAccount.Font = new Font("SimSun", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label_ClientAccount.Location = new Point(1, 90);
            this.label_ClientAccount.Name = "label_ClientAccount";
            this.label_ClientAccount.Size = new Size(146, 16);
            this.label_ClientAccount.TabIndex = 3;
            this.label_ClientAccount.Text = "需下载的客户账号：";
            this.label_ClientAccount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = Color.Red;
            this.lblError.Location = new Point(310, 122);
            this.lblError.Name = "lblError";
            this.lblError.Size = new Size(11, 12);
            this.lblError.TabIndex = 15;
            this.lblError.Text = "*";
            this.lblError.Visible = false;
            // 
            // MyUserLogin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 200);
            this.CloseButton = true;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.label_Agent);
            this.Controls.Add(this.label_Account);
            this.Controls.Add(this.btn_AdminCancel);
            this.Controls.Add(this.btn_AdminAdd);
            this.Controls.Add(this.label_ClientAccount);
            this.Controls.Add(this.txt_Password);
            this.Controls.Add(this.label_ServiceAccount);
            this.Controls.Add(this.label_ServicePwd);
            this.HeaderText = "选择下载账户并登陆";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Name = "MyUserLogin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择下载账户并登陆";
            this.Activated += new EventHandler(this.MyUserLogin_Activated);
            this.Load += new EventHandler(this.MyUserLogin_Load);
            this.Controls.SetChildIndex(this.label_ServicePwd, 0);
            this.Controls.SetChildIndex(this.label_ServiceAccount, 0);
            this.Controls.SetChildIndex(this.txt_Password, 0);
            this.Controls.SetChildIndex(this.label_ClientAccount, 0);
            this.Controls.SetChildIndex(this.btn_AdminAdd, 0);
            this.Controls.SetChildIndex(this.btn_AdminCancel, 0);
            this.Controls.SetChildIndex(this.label_Account, 0);
            this.Controls.SetChildIndex(this.label_Agent, 0);
            this.Controls.SetChildIndex(this.lblError, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
