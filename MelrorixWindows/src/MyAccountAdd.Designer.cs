namespace Melrorix.Windows
{
    partial class MyAccountAdd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.btn_UserCancel = new Melrorix.MyControl.MyButton();
            this.btn_UserAdd = new Melrorix.MyControl.MyButton();
            this.textBox_UserPassword = new Melrorix.MyControl.MyBaseTextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.textBox_UserAccount = new Melrorix.MyControl.MyBaseTextBox();
            this.label_Account = new System.Windows.Forms.Label();
            this.comboBox_accounttype = new System.Windows.Forms.ComboBox();
            this.label_identity = new System.Windows.Forms.Label();
            this.lb_Warning = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_UserCancel
            // 
            this.btn_UserCancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_UserCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_UserCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_UserCancel.Location = new System.Drawing.Point(210, 191);
            this.btn_UserCancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_UserCancel.Name = "btn_UserCancel";
            this.btn_UserCancel.Size = new System.Drawing.Size(75, 23);
            this.btn_UserCancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_UserCancel.TabIndex = 9;
            this.btn_UserCancel.Text = "取消";
            this.btn_UserCancel.UseVisualStyleBackColor = true;
            this.btn_UserCancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_UserAdd
            // 
            this.btn_UserAdd.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_UserAdd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_UserAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_UserAdd.Location = new System.Drawing.Point(110, 191);
            this.btn_UserAdd.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_UserAdd.Name = "btn_UserAdd";
            this.btn_UserAdd.Size = new System.Drawing.Size(75, 23);
            this.btn_UserAdd.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_UserAdd.TabIndex = 10;
            this.btn_UserAdd.Text = "确定";
            this.btn_UserAdd.UseVisualStyleBackColor = true;
            this.btn_UserAdd.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // textBox_UserPassword
            // 
            this.textBox_UserPassword.Location = new System.Drawing.Point(134, 138);
            this.textBox_UserPassword.Name = "textBox_UserPassword";
            this.textBox_UserPassword.PasswordChar = '*';
            this.textBox_UserPassword.Size = new System.Drawing.Size(158, 21);
            this.textBox_UserPassword.TabIndex = 8;
            this.textBox_UserPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_UserPassword_KeyDown);
            // 
            // label_Password
            // 
            this.label_Password.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_Password.Location = new System.Drawing.Point(1, 140);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(131, 16);
            this.label_Password.TabIndex = 5;
            this.label_Password.Text = "密码：";
            this.label_Password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_UserAccount
            // 
            this.textBox_UserAccount.Location = new System.Drawing.Point(134, 98);
            this.textBox_UserAccount.Name = "textBox_UserAccount";
            this.textBox_UserAccount.Size = new System.Drawing.Size(158, 21);
            this.textBox_UserAccount.TabIndex = 7;
            this.textBox_UserAccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_UserAccount_KeyDown);
            this.textBox_UserAccount.Leave += new System.EventHandler(this.textBox_UserAccount_Leave);
            // 
            // label_Account
            // 
            this.label_Account.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_Account.Location = new System.Drawing.Point(1, 100);
            this.label_Account.Name = "label_Account";
            this.label_Account.Size = new System.Drawing.Size(131, 16);
            this.label_Account.TabIndex = 6;
            this.label_Account.Text = "账号：";
            this.label_Account.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_accounttype
            // 
            this.comboBox_accounttype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_accounttype.FormattingEnabled = true;
            this.comboBox_accounttype.Location = new System.Drawing.Point(135, 60);
            this.comboBox_accounttype.Name = "comboBox_accounttype";
            this.comboBox_accounttype.Size = new System.Drawing.Size(157, 20);
            this.comboBox_accounttype.TabIndex = 2;
            // 
            // label_identity
            // 
            this.label_identity.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_identity.Location = new System.Drawing.Point(1, 60);
            this.label_identity.Name = "label_identity";
            this.label_identity.Size = new System.Drawing.Size(131, 16);
            this.label_identity.TabIndex = 6;
            this.label_identity.Text = "请选择登录身份：";
            this.label_identity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_Warning
            // 
            this.lb_Warning.AutoSize = true;
            this.lb_Warning.ForeColor = System.Drawing.Color.Red;
            this.lb_Warning.Location = new System.Drawing.Point(132, 162);
            this.lb_Warning.Name = "lb_Warning";
            this.lb_Warning.Size = new System.Drawing.Size(41, 12);
            this.lb_Warning.TabIndex = 11;
            this.lb_Warning.Text = "*提示:";
            this.lb_Warning.Visible = false;
            // 
            // MyAccountAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 241);
            this.CloseButton = true;
            this.Controls.Add(this.lb_Warning);
            this.Controls.Add(this.comboBox_accounttype);
            this.Controls.Add(this.btn_UserCancel);
            this.Controls.Add(this.btn_UserAdd);
            this.Controls.Add(this.textBox_UserPassword);
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.label_identity);
            this.Controls.Add(this.textBox_UserAccount);
            this.Controls.Add(this.label_Account);
            this.HeaderText = "添加账户";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyAccountAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加账户";
            this.Controls.SetChildIndex(this.label_Account, 0);
            this.Controls.SetChildIndex(this.textBox_UserAccount, 0);
            this.Controls.SetChildIndex(this.label_identity, 0);
            this.Controls.SetChildIndex(this.label_Password, 0);
            this.Controls.SetChildIndex(this.textBox_UserPassword, 0);
            this.Controls.SetChildIndex(this.btn_UserAdd, 0);
            this.Controls.SetChildIndex(this.btn_UserCancel, 0);
            this.Controls.SetChildIndex(this.comboBox_accounttype, 0);
            this.Controls.SetChildIndex(this.lb_Warning, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Melrorix.MyControl.MyButton btn_UserCancel;
        private Melrorix.MyControl.MyButton btn_UserAdd;
        private Melrorix.MyControl.MyBaseTextBox textBox_UserPassword;
        private System.Windows.Forms.Label label_Password;
        private Melrorix.MyControl.MyBaseTextBox textBox_UserAccount;
        private System.Windows.Forms.Label label_Account;
        private System.Windows.Forms.ComboBox comboBox_accounttype;
        private System.Windows.Forms.Label label_identity;
        private System.Windows.Forms.Label lb_Warning;
    }
}
