namespace Melrorix.Windows
{
    partial class MyDownInfo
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

        private void InitializeComponent()
        {
            this.Lbl_DownPlan = new System.Windows.Forms.Label();
            this.RB_plans_all = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RB_plans_update = new System.Windows.Forms.RadioButton();
            this.RB_plans_down = new System.Windows.Forms.RadioButton();
            this.Btn_Ok = new Melrorix.MyControl.MyButton();
            this.Btn_Cancel = new Melrorix.MyControl.MyButton();
            this.DGV_plans = new Melrorix.MyControl.MyDataGirdView();
            this.Column_Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Account = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox_select = new System.Windows.Forms.CheckBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbExtraidea = new System.Windows.Forms.CheckBox();
            this.cbIdea = new System.Windows.Forms.CheckBox();
            this.cbKwd = new System.Windows.Forms.CheckBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_plans)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_DownPlan
            // 
            this.Lbl_DownPlan.AutoSize = true;
            this.Lbl_DownPlan.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_DownPlan.Location = new System.Drawing.Point(11, 12);
            this.Lbl_DownPlan.Name = "Lbl_DownPlan";
            this.Lbl_DownPlan.Size = new System.Drawing.Size(135, 12);
            this.Lbl_DownPlan.TabIndex = 0;
            this.Lbl_DownPlan.Text = "请选择需要下载的计划";
            // 
            // RB_plans_all
            // 
            this.RB_plans_all.AutoSize = true;
            this.RB_plans_all.Location = new System.Drawing.Point(3, 8);
            this.RB_plans_all.Name = "RB_plans_all";
            this.RB_plans_all.Size = new System.Drawing.Size(95, 16);
            this.RB_plans_all.TabIndex = 1;
            this.RB_plans_all.Tag = "ALL";
            this.RB_plans_all.Text = "所有推广计划";
            this.RB_plans_all.UseVisualStyleBackColor = true;
            this.RB_plans_all.CheckedChanged += new System.EventHandler(this.RB_Plans_Select);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.RB_plans_update);
            this.panel1.Controls.Add(this.RB_plans_down);
            this.panel1.Controls.Add(this.RB_plans_all);
            this.panel1.Location = new System.Drawing.Point(11, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(344, 80);
            this.panel1.TabIndex = 2;
            // 
            // RB_plans_update
            // 
            this.RB_plans_update.AutoSize = true;
            this.RB_plans_update.Location = new System.Drawing.Point(3, 57);
            this.RB_plans_update.Name = "RB_plans_update";
            this.RB_plans_update.Size = new System.Drawing.Size(179, 16);
            this.RB_plans_update.TabIndex = 1;
            this.RB_plans_update.Tag = "UPDATE";
            this.RB_plans_update.Text = "从最新的推广计划列表中选择";
            this.RB_plans_update.UseVisualStyleBackColor = true;
            this.RB_plans_update.CheckedChanged += new System.EventHandler(this.RB_Plans_Select);
            // 
            // RB_plans_down
            // 
            this.RB_plans_down.AutoSize = true;
            this.RB_plans_down.Location = new System.Drawing.Point(3, 32);
            this.RB_plans_down.Name = "RB_plans_down";
            this.RB_plans_down.Size = new System.Drawing.Size(143, 16);
            this.RB_plans_down.TabIndex = 1;
            this.RB_plans_down.Tag = "DOWN";
            this.RB_plans_down.Text = "本地已下载的推广计划";
            this.RB_plans_down.UseVisualStyleBackColor = true;
            this.RB_plans_down.CheckedChanged += new System.EventHandler(this.RB_Plans_Select);
            // 
            // Btn_Ok
            // 
            this.Btn_Ok.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.Btn_Ok.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.Btn_Ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Ok.Location = new System.Drawing.Point(90, 432);
            this.Btn_Ok.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.Btn_Ok.Name = "Btn_Ok";
            this.Btn_Ok.Size = new System.Drawing.Size(75, 24);
            this.Btn_Ok.State = Melrorix.MyControl.MyButtonState.Normal;
            this.Btn_Ok.TabIndex = 4;
            this.Btn_Ok.Text = "确  定";
            this.Btn_Ok.UseVisualStyleBackColor = true;
            this.Btn_Ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.Btn_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.Btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Cancel.Location = new System.Drawing.Point(183, 432);
            this.Btn_Cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 24);
            this.Btn_Cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.Btn_Cancel.TabIndex = 4;
            this.Btn_Cancel.Text = "取  消";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // DGV_plans
            // 
            this.DGV_plans.AllowUserToAddRows = false;
            this.DGV_plans.AllowUserToDeleteRows = false;
            this.DGV_plans.BackgroundColor = System.Drawing.Color.White;
            this.DGV_plans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Check,
            this.Column_value,
            this.Column_ID,
            this.Column_Account});
            this.DGV_plans.Location = new System.Drawing.Point(13, 112);
            this.DGV_plans.Name = "DGV_plans";
            this.DGV_plans.RowHeadersVisible = false;
            this.DGV_plans.RowHeadersWidth = 20;
            this.DGV_plans.RowTemplate.Height = 23;
            this.DGV_plans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_plans.ShowEditingIcon = false;
            this.DGV_plans.Size = new System.Drawing.Size(344, 230);
            this.DGV_plans.TabIndex = 5;
            this.DGV_plans.VirtualMode = true;
            this.DGV_plans.RowHeadersWidthChanged += new System.EventHandler(this.DGV_plans_RowHeadersWidthChanged);
            this.DGV_plans.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_plans_CellContentClick);
            // 
            // Column_Check
            // 
            this.Column_Check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Check.DataPropertyName = "Checked";
            this.Column_Check.FillWeight = 24F;
            this.Column_Check.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Column_Check.Frozen = true;
            this.Column_Check.HeaderText = "";
            this.Column_Check.MinimumWidth = 24;
            this.Column_Check.Name = "Column_Check";
            this.Column_Check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Check.Width = 24;
            // 
            // Column_value
            // 
            this.Column_value.DataPropertyName = "Value";
            this.Column_value.HeaderText = "value";
            this.Column_value.Name = "Column_value";
            this.Column_value.ReadOnly = true;
            this.Column_value.Visible = false;
            // 
            // Column_ID
            // 
            this.Column_ID.DataPropertyName = "ID";
            this.Column_ID.HeaderText = "用户ID";
            this.Column_ID.MinimumWidth = 20;
            this.Column_ID.Name = "Column_ID";
            this.Column_ID.Visible = false;
            // 
            // Column_Account
            // 
            this.Column_Account.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Account.DataPropertyName = "Text";
            this.Column_Account.HeaderText = "推广计划名称";
            this.Column_Account.MinimumWidth = 20;
            this.Column_Account.Name = "Column_Account";
            this.Column_Account.ReadOnly = true;
            // 
            // checkBox_select
            // 
            this.checkBox_select.AutoSize = true;
            this.checkBox_select.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_select.Location = new System.Drawing.Point(17, 117);
            this.checkBox_select.Name = "checkBox_select";
            this.checkBox_select.Size = new System.Drawing.Size(15, 14);
            this.checkBox_select.TabIndex = 6;
            this.checkBox_select.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_select.UseVisualStyleBackColor = true;
            this.checkBox_select.CheckedChanged += new System.EventHandler(this.checkBox_select_CheckedChanged);
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.label2);
            this.mainPanel.Controls.Add(this.label1);
            this.mainPanel.Controls.Add(this.cbExtraidea);
            this.mainPanel.Controls.Add(this.cbIdea);
            this.mainPanel.Controls.Add(this.cbKwd);
            this.mainPanel.Controls.Add(this.labelDataType);
            this.mainPanel.Controls.Add(this.checkBox_select);
            this.mainPanel.Controls.Add(this.DGV_plans);
            this.mainPanel.Controls.Add(this.Btn_Cancel);
            this.mainPanel.Controls.Add(this.Btn_Ok);
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Controls.Add(this.Lbl_DownPlan);
            this.mainPanel.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mainPanel.Location = new System.Drawing.Point(1, 34);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(359, 465);
            this.mainPanel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(17, 380);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "下载的物料类型将会被清除）";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(173, 358);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "（若选择下载部分物料，本地未";
            // 
            // cbExtraidea
            // 
            this.cbExtraidea.AutoSize = true;
            this.cbExtraidea.Checked = true;
            this.cbExtraidea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbExtraidea.Location = new System.Drawing.Point(252, 403);
            this.cbExtraidea.Name = "cbExtraidea";
            this.cbExtraidea.Size = new System.Drawing.Size(72, 16);
            this.cbExtraidea.TabIndex = 10;
            this.cbExtraidea.Text = "附加创意";
            this.cbExtraidea.UseVisualStyleBackColor = true;
            this.cbExtraidea.CheckedChanged += new System.EventHandler(this.cb_checkedchanged);
            // 
            // cbIdea
            // 
            this.cbIdea.AutoSize = true;
            this.cbIdea.Checked = true;
            this.cbIdea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIdea.Location = new System.Drawing.Point(136, 403);
            this.cbIdea.Name = "cbIdea";
            this.cbIdea.Size = new System.Drawing.Size(48, 16);
            this.cbIdea.TabIndex = 9;
            this.cbIdea.Text = "创意";
            this.cbIdea.UseVisualStyleBackColor = true;
            this.cbIdea.CheckedChanged += new System.EventHandler(this.cb_checkedchanged);
            // 
            // cbKwd
            // 
            this.cbKwd.AutoSize = true;
            this.cbKwd.Checked = true;
            this.cbKwd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKwd.Location = new System.Drawing.Point(14, 403);
            this.cbKwd.Name = "cbKwd";
            this.cbKwd.Size = new System.Drawing.Size(60, 16);
            this.cbKwd.TabIndex = 8;
            this.cbKwd.Text = "关键词";
            this.cbKwd.UseVisualStyleBackColor = true;
            this.cbKwd.CheckedChanged += new System.EventHandler(this.cb_checkedchanged);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelDataType.Location = new System.Drawing.Point(11, 358);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(161, 12);
            this.labelDataType.TabIndex = 7;
            this.labelDataType.Text = "请选择需要下载的物料类型";
            // 
            // MyDownInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 501);
            this.CloseButton = true;
            this.Controls.Add(this.mainPanel);
            this.HeaderText = "线上账户信息下载";
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyDownInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "账户下载";
            this.Load += new System.EventHandler(this.MyDownInfo_Load);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_plans)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label Lbl_DownPlan;
        private System.Windows.Forms.RadioButton RB_plans_all;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton RB_plans_update;
        private System.Windows.Forms.RadioButton RB_plans_down;
        private Melrorix.MyControl.MyButton Btn_Ok;
        private Melrorix.MyControl.MyButton Btn_Cancel;
        private Melrorix.MyControl.MyDataGirdView DGV_plans;
        private System.Windows.Forms.CheckBox checkBox_select;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Account;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.CheckBox cbKwd;
        private System.Windows.Forms.CheckBox cbExtraidea;
        private System.Windows.Forms.CheckBox cbIdea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
