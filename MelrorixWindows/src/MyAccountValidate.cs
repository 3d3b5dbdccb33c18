/*
 * Lays out an account picker with username and password boxes and two buttons, with no event
 * handlers attached and placeholder button texts. Nothing is read back from the inputs here.
 */
using Melrorix.MyControl;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melrorix.Windows
{
    /// <summary>
    /// Lays out an account picker above a username and password form.
    /// </summary>
    public class MyAccountValidate : MyDialogForm
    {
        private IContainer components;
        private Label label1;
        private MyComboBox cmbAccount;
        private Label label2;
        private Label label3;
        private MyBaseTextBox tbUsername;
        private MyBaseTextBox tbPassword;
        private MyButton btnCommit;
        private MyButton button2;
        private Panel mainPanel;

        public MyAccountValidate()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This releases components only on an explicit dispose, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode is None, so every size is in fixed pixels. All inputs sit in mainPanel at
        /// offset (1, 31).
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.cmbAccount = new MyComboBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.tbUsername = new MyBaseTextBox();
            this.tbPassword = new MyBaseTextBox();
            this.btnCommit = new MyButton();
            this.button2 = new MyButton();
            this.mainPanel = new Panel();
            this.mainPanel.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0x31, 0x2d);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择账户：";
            this.cmbAccount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAccount.FlatStyle = FlatStyle.Flat;
            this.cmbAccount.FormattingEnabled = true;
            this.cmbAccount.Location = new System.Drawing.Point(120, 0x29);
            this.cmbAccount.Name = "cmbAccount";
            this.cmbAccount.Size = new System.Drawing.Size(0xf6, 20);
            this.cmbAccount.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0x49, 0x60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x29, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "账号：";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0x49, 0x93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "密码：";
            this.tbUsername.Location = new System.Drawing.Point(120, 0x5c);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(0xf6, 0x15);
            this.tbUsername.TabIndex = 2;
            this.tbPassword.Location = new System.Drawing.Point(120, 0x8f);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(0xf6, 0x15);
            this.tbPassword.TabIndex = 2;
            this.btnCommit.BackGroundColor = System.Drawing.Color.FromArgb(210, 0xe4, 0xee);
            this.btnCommit.BorderColor = System.Drawing.Color.FromArgb(0xac, 200, 0xdd);
            this.btnCommit.Cursor = Cursors.Hand;
            this.btnCommit.Location = new System.Drawing.Point(0x61, 0xd0);
            this.btnCommit.MouseOverColor = System.Drawing.Color.FromArgb(0x9c, 0xd3, 250);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnCommit.State = MyButtonState.Normal;
            this.btnCommit.TabIndex = 3;
            this.btnCommit.Text = "button1";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.button2.BackGroundColor = System.Drawing.Color.FromArgb(210, 0xe4, 0xee);
            this.button2.BorderColor = System.Drawing.Color.FromArgb(0xac, 200, 0xdd);
            this.button2.Cursor = Cursors.Hand;
            this.button2.Location = new System.Drawing.Point(0xf3, 0xd0);
            this.button2.MouseOverColor = System.Drawing.Color.FromArgb(0x9c, 0xd3, 250);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(0x4b, 0x17);
            this.button2.State = MyButtonState.Normal;
            this.button2.TabIndex = 3;
            this.button2.Text = "button1";
            this.button2.UseVisualStyleBackColor = true;
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.button2);
            this.mainPanel.Controls.Add(this.btnCommit);
            this.mainPanel.Controls.Add(this.tbPassword);
            this.mainPanel.Controls.Add(this.tbUsername);
            this.mainPanel.Controls.Add(this.cmbAccount);
            this.mainPanel.Controls.Add(this.label3);
            this.mainPanel.Controls.Add(this.label2);
            this.mainPanel.Controls.Add(this.label1);
            this.mainPanel.Font = new System.Drawing.Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.mainPanel.Location = new System.Drawing.Point(1, 0x1f);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(0x19e, 0x110);
            this.mainPanel.TabIndex = 1;
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(0x1a0, 0x131);
            base.Controls.Add(this.mainPanel);
            base.HeaderText = "选择账户和登陆";
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MyAccountValidate";
            this.Text = "选择账户和登陆";
            base.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
