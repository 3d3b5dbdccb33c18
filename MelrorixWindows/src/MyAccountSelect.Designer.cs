namespace Melrorix.Windows
{
    partial class MyAccountSelect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Dgv_account = new Melrorix.MyControl.MyDataGirdView();
            this.Btn_Open = new Melrorix.MyControl.MyButton();
            this.btn_Cancel = new Melrorix.MyControl.MyButton();
            this.button_delete = new Melrorix.MyControl.MyButton();
            this.button_AddAccount = new Melrorix.MyControl.MyButton();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myDataGridViewColumnCheckBox1 = new Melrorix.MyControl.MyDataGridViewColumnCheckBox();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_select_name = new Melrorix.MyControl.MyBaseTextBox();
            this.label_line = new System.Windows.Forms.Label();
            this.button_search_account = new Melrorix.MyControl.MyButton();
            this.panelContent = new System.Windows.Forms.Panel();
            this.C_AccountID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Account_lastupdatetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_account)).BeginInit();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // Dgv_account
            // 
            this.Dgv_account.AllowUserToAddRows = false;
            this.Dgv_account.AllowUserToDeleteRows = false;
            this.Dgv_account.AllowUserToResizeRows = false;
            this.Dgv_account.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Dgv_account.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Dgv_account.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.Dgv_account.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_AccountID,
            this.Column_ID,
            this.Column_Account,
            this.Company,
            this.Column_Account_lastupdatetime});
            this.Dgv_account.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Dgv_account.Location = new System.Drawing.Point(0, 0);
            this.Dgv_account.Name = "Dgv_account";
            this.Dgv_account.RowHeadersVisible = false;
            this.Dgv_account.RowHeadersWidth = 20;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Dgv_account.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.Dgv_account.RowTemplate.Height = 23;
            this.Dgv_account.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Dgv_account.ShowEditingIcon = false;
            this.Dgv_account.Size = new System.Drawing.Size(446, 217);
            this.Dgv_account.TabIndex = 0;
            this.Dgv_account.VirtualMode = true;
            this.Dgv_account.SelectionChanged += new System.EventHandler(this.Dgv_account_SelectionChanged);
            this.Dgv_account.Paint += new System.Windows.Forms.PaintEventHandler(this.Dgv_account_Paint);
            // 
            // Btn_Open
            // 
            this.Btn_Open.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.Btn_Open.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.Btn_Open.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Open.Enabled = false;
            this.Btn_Open.Location = new System.Drawing.Point(160, 344);
            this.Btn_Open.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.Btn_Open.Name = "Btn_Open";
            this.Btn_Open.Size = new System.Drawing.Size(63, 28);
            this.Btn_Open.State = Melrorix.MyControl.MyButtonState.Normal;
            this.Btn_Open.TabIndex = 5;
            this.Btn_Open.Text = "打开";
            this.Btn_Open.UseVisualStyleBackColor = true;
            this.Btn_Open.Click += new System.EventHandler(this.button_select_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Location = new System.Drawing.Point(248, 344);
            this.btn_Cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(63, 28);
            this.btn_Cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // button_delete
            // 
            this.button_delete.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_delete.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_delete.Image = global::Melrorix.Windows.Properties.Resources.icon_delete_two;
            this.button_delete.Location = new System.Drawing.Point(95, 296);
            this.button_delete.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(72, 23);
            this.button_delete.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_delete.TabIndex = 0;
            this.button_delete.Tag = "1";
            this.button_delete.Text = "删除账户";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // button_AddAccount
            // 
            this.button_AddAccount.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_AddAccount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_AddAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AddAccount.Image = global::Melrorix.Windows.Properties.Resources.icon_add_two;
            this.button_AddAccount.Location = new System.Drawing.Point(14, 296);
            this.button_AddAccount.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_AddAccount.Name = "button_AddAccount";
            this.button_AddAccount.Size = new System.Drawing.Size(76, 23);
            this.button_AddAccount.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_AddAccount.TabIndex = 0;
            this.button_AddAccount.Text = "添加账户";
            this.button_AddAccount.UseVisualStyleBackColor = true;
            this.button_AddAccount.Click += new System.EventHandler(this.button_AddAccount_Click);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Checked";
            this.dataGridViewCheckBoxColumn1.FillWeight = 40F;
            this.dataGridViewCheckBoxColumn1.Frozen = true;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.MinimumWidth = 40;
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ID";
            this.dataGridViewTextBoxColumn1.HeaderText = "用户ID";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 20;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn2.Frozen = true;
            this.dataGridViewTextBoxColumn2.HeaderText = "账户名称";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 120;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 120;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "LoginTime";
            this.dataGridViewTextBoxColumn3.FillWeight = 400F;
            this.dataGridViewTextBoxColumn3.Frozen = true;
            this.dataGridViewTextBoxColumn3.HeaderText = "最后更新时间";
            this.dataGridViewTextBoxColumn3.MinimumWidth = 20;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // myDataGridViewColumnCheckBox1
            // 
            this.myDataGridViewColumnCheckBox1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.myDataGridViewColumnCheckBox1.DefaultCellStyle = dataGridViewCellStyle3;
            this.myDataGridViewColumnCheckBox1.FillWeight = 24F;
            this.myDataGridViewColumnCheckBox1.HeaderText = "";
            this.myDataGridViewColumnCheckBox1.MinimumWidth = 24;
            this.myDataGridViewColumnCheckBox1.Name = "myDataGridViewColumnCheckBox1";
            this.myDataGridViewColumnCheckBox1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.myDataGridViewColumnCheckBox1.Width = 24;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn1.FillWeight = 45F;
            this.dataGridViewImageColumn1.Frozen = true;
            this.dataGridViewImageColumn1.HeaderText = "选 择";
            this.dataGridViewImageColumn1.Image = global::Melrorix.Windows.Properties.Resources.mytrue;
            this.dataGridViewImageColumn1.MinimumWidth = 45;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.Visible = false;
            this.dataGridViewImageColumn1.Width = 60;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn2.FillWeight = 45F;
            this.dataGridViewImageColumn2.Frozen = true;
            this.dataGridViewImageColumn2.HeaderText = "删 除";
            this.dataGridViewImageColumn2.Image = global::Melrorix.Windows.Properties.Resources.delete;
            this.dataGridViewImageColumn2.MinimumWidth = 45;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.Visible = false;
            this.dataGridViewImageColumn2.Width = 60;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "请选择账户";
            // 
            // textBox_select_name
            // 
            this.textBox_select_name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_select_name.Location = new System.Drawing.Point(283, 40);
            this.textBox_select_name.Name = "textBox_select_name";
            this.textBox_select_name.Size = new System.Drawing.Size(176, 21);
            this.textBox_select_name.TabIndex = 8;
            this.textBox_select_name.Click += new System.EventHandler(this.textBox_select_name_Click);
            this.textBox_select_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_select_name_KeyDown);
            this.textBox_select_name.Leave += new System.EventHandler(this.textBox_select_name_Leave);
            // 
            // label_line
            // 
            this.label_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.label_line.Location = new System.Drawing.Point(14, 331);
            this.label_line.Name = "label_line";
            this.label_line.Size = new System.Drawing.Size(446, 1);
            this.label_line.TabIndex = 12;
            // 
            // button_search_account
            // 
            this.button_search_account.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_search_account.BackGroundColor = System.Drawing.Color.Transparent;
            this.button_search_account.BorderColor = System.Drawing.Color.Transparent;
            this.button_search_account.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_search_account.Image = global::Melrorix.Windows.Properties.Resources.icon_search;
            this.button_search_account.Location = new System.Drawing.Point(438, 42);
            this.button_search_account.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_search_account.Name = "button_search_account";
            this.button_search_account.Size = new System.Drawing.Size(19, 17);
            this.button_search_account.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_search_account.TabIndex = 9;
            this.button_search_account.UseVisualStyleBackColor = true;
            this.button_search_account.Click += new System.EventHandler(this.button_search_account_Click);
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.Controls.Add(this.Dgv_account);
            this.panelContent.Location = new System.Drawing.Point(14, 67);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(446, 217);
            this.panelContent.TabIndex = 13;
            // 
            // C_AccountID
            // 
            this.C_AccountID.DataPropertyName = "AccountID";
            this.C_AccountID.Frozen = true;
            this.C_AccountID.HeaderText = "AccountID";
            this.C_AccountID.Name = "C_AccountID";
            this.C_AccountID.ReadOnly = true;
            this.C_AccountID.Visible = false;
            // 
            // Column_ID
            // 
            this.Column_ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_ID.DataPropertyName = "Useruuid";
            this.Column_ID.Frozen = true;
            this.Column_ID.HeaderText = "用户ID";
            this.Column_ID.MinimumWidth = 20;
            this.Column_ID.Name = "Column_ID";
            this.Column_ID.Visible = false;
            // 
            // Column_Account
            // 
            this.Column_Account.DataPropertyName = "Name";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column_Account.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column_Account.Frozen = true;
            this.Column_Account.HeaderText = "账户名称";
            this.Column_Account.MinimumWidth = 20;
            this.Column_Account.Name = "Column_Account";
            this.Column_Account.ReadOnly = true;
            this.Column_Account.Width = 120;
            // 
            // Company
            // 
            this.Company.DataPropertyName = "Company";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Company.DefaultCellStyle = dataGridViewCellStyle5;
            this.Company.Frozen = true;
            this.Company.HeaderText = "公司名称";
            this.Company.Name = "Company";
            this.Company.ReadOnly = true;
            this.Company.Width = 160;
            // 
            // Column_Account_lastupdatetime
            // 
            this.Column_Account_lastupdatetime.DataPropertyName = "LoginTime";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "G";
            dataGridViewCellStyle6.NullValue = null;
            this.Column_Account_lastupdatetime.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column_Account_lastupdatetime.FillWeight = 400F;
            this.Column_Account_lastupdatetime.Frozen = true;
            this.Column_Account_lastupdatetime.HeaderText = "最后更新时间";
            this.Column_Account_lastupdatetime.MinimumWidth = 20;
            this.Column_Account_lastupdatetime.Name = "Column_Account_lastupdatetime";
            this.Column_Account_lastupdatetime.ReadOnly = true;
            this.Column_Account_lastupdatetime.Width = 172;
            // 
            // MyAccountSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 384);
            this.CloseButton = true;
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.label_line);
            this.Controls.Add(this.Btn_Open);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.button_AddAccount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_search_account);
            this.Controls.Add(this.textBox_select_name);
            this.HeaderText = "账户管理";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyAccountSelect";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "账户管理";
            this.Load += new System.EventHandler(this.MyAccountOpen_Load);
            this.Controls.SetChildIndex(this.textBox_select_name, 0);
            this.Controls.SetChildIndex(this.button_search_account, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_AddAccount, 0);
            this.Controls.SetChildIndex(this.button_delete, 0);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.Btn_Open, 0);
            this.Controls.SetChildIndex(this.label_line, 0);
            this.Controls.SetChildIndex(this.panelContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Dgv_account)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Melrorix.MyControl.MyDataGirdView Dgv_account;
        private Melrorix.MyControl.MyButton Btn_Open;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Melrorix.MyControl.MyButton button_delete;
        private Melrorix.MyControl.MyButton button_AddAccount;
        private Melrorix.MyControl.MyDataGridViewColumnCheckBox myDataGridViewColumnCheckBox1;
        private Melrorix.MyControl.MyButton btn_Cancel;
        private System.Windows.Forms.Label label1;
        private Melrorix.MyControl.MyBaseTextBox textBox_select_name;
        private System.Windows.Forms.Label label_line;
        private Melrorix.MyControl.MyButton button_search_account;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_AccountID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Account;
        private System.Windows.Forms.DataGridViewTextBoxColumn Company;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Account_lastupdatetime;
    }
}
