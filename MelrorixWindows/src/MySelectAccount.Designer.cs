namespace Melrorix.Windows
{
    partial class MySelectAccount
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label_Account = new System.Windows.Forms.Label();
            this.comboBox_Accounts = new global::Melrorix.MyControl.MyComboBox();
            this.SuspendLayout();
            // 
            // label_Account
            // 
            this.label_Account.Location = new System.Drawing.Point(0, 51);
            this.label_Account.Name = "label_Account";
            this.label_Account.Size = new System.Drawing.Size(120, 12);
            this.label_Account.TabIndex = 0;
            this.label_Account.Text = "需要上传的账户：";
            this.label_Account.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Accounts
            // 
            this.comboBox_Accounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Accounts.Enabled = false;
            this.comboBox_Accounts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_Accounts.FormattingEnabled = true;
            this.comboBox_Accounts.Location = new System.Drawing.Point(120, 48);
            this.comboBox_Accounts.Name = "comboBox_Accounts";
            this.comboBox_Accounts.Size = new System.Drawing.Size(244, 20);
            this.comboBox_Accounts.TabIndex = 1;
            // 
            // MySelectAccount
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(438, 130);
            this.Controls.Add(this.comboBox_Accounts);
            this.Controls.Add(this.label_Account);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Name = "MySelectAccount";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MySelectAccount";
            this.TransparencyKey = System.Drawing.Color.Transparent;
            this.Load += new System.EventHandler(this.MySelectAccount_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Account;
        private global::Melrorix.MyControl.MyComboBox comboBox_Accounts;
    }
}
