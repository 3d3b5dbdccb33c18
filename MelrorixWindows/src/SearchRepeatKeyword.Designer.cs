using Melrorix.MyControl;
namespace Melrorix.Windows
{
    partial class SearchRepeatKeyword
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Desc = new System.Windows.Forms.Label();
            this.label_MatchMethod = new System.Windows.Forms.Label();
            this.label_RepeatPosition = new System.Windows.Forms.Label();
            this.label_NotDisplayKeyword = new System.Windows.Forms.Label();
            this.btn_Ok = new Melrorix.MyControl.MyButton();
            this.btn_Cancel = new Melrorix.MyControl.MyButton();
            this.checkBox_Deleted = new System.Windows.Forms.CheckBox();
            this.checkBox_Paused = new System.Windows.Forms.CheckBox();
            this.radioButton_SameGroup = new System.Windows.Forms.RadioButton();
            this.radioButton_SamePlan = new System.Windows.Forms.RadioButton();
            this.radioButton_TotalAccount = new System.Windows.Forms.RadioButton();
            this.radioButton_SameMatch = new System.Windows.Forms.RadioButton();
            this.radioButton_DifferentMatch = new System.Windows.Forms.RadioButton();
            this.directoryEntry1 = new System.DirectoryServices.DirectoryEntry();
            this.panel_MatchMethod = new System.Windows.Forms.Panel();
            this.panel_MatchPosition = new System.Windows.Forms.Panel();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panel_MatchMethod.SuspendLayout();
            this.panel_MatchPosition.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Desc
            // 
            this.label_Desc.AutoSize = true;
            this.label_Desc.Location = new System.Drawing.Point(12, 25);
            this.label_Desc.Name = "label_Desc";
            this.label_Desc.Size = new System.Drawing.Size(329, 24);
            this.label_Desc.TabIndex = 0;
            this.label_Desc.Text = "请确定查找重复关键词的标准及范围，已删除的关键词不作为\r\n重复的关键词";
            // 
            // label_MatchMethod
            // 
            this.label_MatchMethod.AutoSize = true;
            this.label_MatchMethod.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MatchMethod.Location = new System.Drawing.Point(12, 69);
            this.label_MatchMethod.Name = "label_MatchMethod";
            this.label_MatchMethod.Size = new System.Drawing.Size(57, 12);
            this.label_MatchMethod.TabIndex = 0;
            this.label_MatchMethod.Text = "匹配方式";
            // 
            // label_RepeatPosition
            // 
            this.label_RepeatPosition.AutoSize = true;
            this.label_RepeatPosition.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RepeatPosition.Location = new System.Drawing.Point(12, 156);
            this.label_RepeatPosition.Name = "label_RepeatPosition";
            this.label_RepeatPosition.Size = new System.Drawing.Size(201, 12);
            this.label_RepeatPosition.TabIndex = 0;
            this.label_RepeatPosition.Text = "重复关键词位置(须在同一账户内)";
            // 
            // label_NotDisplayKeyword
            // 
            this.label_NotDisplayKeyword.AutoSize = true;
            this.label_NotDisplayKeyword.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_NotDisplayKeyword.Location = new System.Drawing.Point(12, 260);
            this.label_NotDisplayKeyword.Name = "label_NotDisplayKeyword";
            this.label_NotDisplayKeyword.Size = new System.Drawing.Size(109, 12);
            this.label_NotDisplayKeyword.TabIndex = 0;
            this.label_NotDisplayKeyword.Text = "不显示以下关键词";
            // 
            // btn_Ok
            // 
            this.btn_Ok.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_Ok.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Ok.Location = new System.Drawing.Point(112, 362);
            this.btn_Ok.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 23);
            this.btn_Ok.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "确定";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Location = new System.Drawing.Point(230, 362);
            this.btn_Cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // checkBox_Deleted
            // 
            this.checkBox_Deleted.AutoSize = true;
            this.checkBox_Deleted.Location = new System.Drawing.Point(35, 290);
            this.checkBox_Deleted.Name = "checkBox_Deleted";
            this.checkBox_Deleted.Size = new System.Drawing.Size(228, 16);
            this.checkBox_Deleted.TabIndex = 2;
            this.checkBox_Deleted.Text = "已删除的推广计划和推广组内的关键词";
            this.checkBox_Deleted.UseVisualStyleBackColor = true;
            // 
            // checkBox_Paused
            // 
            this.checkBox_Paused.AutoSize = true;
            this.checkBox_Paused.Location = new System.Drawing.Point(35, 321);
            this.checkBox_Paused.Name = "checkBox_Paused";
            this.checkBox_Paused.Size = new System.Drawing.Size(228, 16);
            this.checkBox_Paused.TabIndex = 2;
            this.checkBox_Paused.Text = "已暂停的推广计划和推广组内的关键词";
            this.checkBox_Paused.UseVisualStyleBackColor = true;
            // 
            // radioButton_SameGroup
            // 
            this.radioButton_SameGroup.AutoSize = true;
            this.radioButton_SameGroup.Location = new System.Drawing.Point(0, 8);
            this.radioButton_SameGroup.Name = "radioButton_SameGroup";
            this.radioButton_SameGroup.Size = new System.Drawing.Size(107, 16);
            this.radioButton_SameGroup.TabIndex = 3;
            this.radioButton_SameGroup.Tag = "SameGroup";
            this.radioButton_SameGroup.Text = "在同一推广组内";
            this.radioButton_SameGroup.UseVisualStyleBackColor = true;
            // 
            // radioButton_SamePlan
            // 
            this.radioButton_SamePlan.AutoSize = true;
            this.radioButton_SamePlan.Checked = true;
            this.radioButton_SamePlan.Location = new System.Drawing.Point(0, 30);
            this.radioButton_SamePlan.Name = "radioButton_SamePlan";
            this.radioButton_SamePlan.Size = new System.Drawing.Size(119, 16);
            this.radioButton_SamePlan.TabIndex = 3;
            this.radioButton_SamePlan.TabStop = true;
            this.radioButton_SamePlan.Tag = "SamePlan";
            this.radioButton_SamePlan.Text = "在同一推广计划内";
            this.radioButton_SamePlan.UseVisualStyleBackColor = true;
            // 
            // radioButton_TotalAccount
            // 
            this.radioButton_TotalAccount.AutoSize = true;
            this.radioButton_TotalAccount.Location = new System.Drawing.Point(0, 52);
            this.radioButton_TotalAccount.Name = "radioButton_TotalAccount";
            this.radioButton_TotalAccount.Size = new System.Drawing.Size(95, 16);
            this.radioButton_TotalAccount.TabIndex = 3;
            this.radioButton_TotalAccount.Tag = "TotalAccount";
            this.radioButton_TotalAccount.Text = "在整个帐户内";
            this.radioButton_TotalAccount.UseVisualStyleBackColor = true;
            // 
            // radioButton_SameMatch
            // 
            this.radioButton_SameMatch.AutoSize = true;
            this.radioButton_SameMatch.BackColor = System.Drawing.Color.White;
            this.radioButton_SameMatch.Checked = true;
            this.radioButton_SameMatch.Location = new System.Drawing.Point(0, 12);
            this.radioButton_SameMatch.Name = "radioButton_SameMatch";
            this.radioButton_SameMatch.Size = new System.Drawing.Size(179, 16);
            this.radioButton_SameMatch.TabIndex = 3;
            this.radioButton_SameMatch.TabStop = true;
            this.radioButton_SameMatch.Tag = "SameMatch";
            this.radioButton_SameMatch.Text = "重复关键词须为相同匹配方式";
            this.radioButton_SameMatch.UseVisualStyleBackColor = false;
            // 
            // radioButton_DifferentMatch
            // 
            this.radioButton_DifferentMatch.AutoSize = true;
            this.radioButton_DifferentMatch.BackColor = System.Drawing.Color.White;
            this.radioButton_DifferentMatch.Location = new System.Drawing.Point(0, 38);
            this.radioButton_DifferentMatch.Name = "radioButton_DifferentMatch";
            this.radioButton_DifferentMatch.Size = new System.Drawing.Size(179, 16);
            this.radioButton_DifferentMatch.TabIndex = 3;
            this.radioButton_DifferentMatch.Tag = "DifferentMatch";
            this.radioButton_DifferentMatch.Text = "重复关键词可为不同匹配方式";
            this.radioButton_DifferentMatch.UseVisualStyleBackColor = false;
            // 
            // panel_MatchMethod
            // 
            this.panel_MatchMethod.Controls.Add(this.radioButton_DifferentMatch);
            this.panel_MatchMethod.Controls.Add(this.radioButton_SameMatch);
            this.panel_MatchMethod.Location = new System.Drawing.Point(35, 84);
            this.panel_MatchMethod.Name = "panel_MatchMethod";
            this.panel_MatchMethod.Size = new System.Drawing.Size(202, 65);
            this.panel_MatchMethod.TabIndex = 4;
            // 
            // panel_MatchPosition
            // 
            this.panel_MatchPosition.Controls.Add(this.radioButton_SameGroup);
            this.panel_MatchPosition.Controls.Add(this.radioButton_SamePlan);
            this.panel_MatchPosition.Controls.Add(this.radioButton_TotalAccount);
            this.panel_MatchPosition.Location = new System.Drawing.Point(35, 171);
            this.panel_MatchPosition.Name = "panel_MatchPosition";
            this.panel_MatchPosition.Size = new System.Drawing.Size(202, 72);
            this.panel_MatchPosition.TabIndex = 5;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panel_MatchPosition);
            this.mainPanel.Controls.Add(this.panel_MatchMethod);
            this.mainPanel.Controls.Add(this.checkBox_Paused);
            this.mainPanel.Controls.Add(this.checkBox_Deleted);
            this.mainPanel.Controls.Add(this.btn_Cancel);
            this.mainPanel.Controls.Add(this.btn_Ok);
            this.mainPanel.Controls.Add(this.label_NotDisplayKeyword);
            this.mainPanel.Controls.Add(this.label_RepeatPosition);
            this.mainPanel.Controls.Add(this.label_MatchMethod);
            this.mainPanel.Controls.Add(this.label_Desc);
            this.mainPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mainPanel.Location = new System.Drawing.Point(1, 31);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(352, 402);
            this.mainPanel.TabIndex = 1;
            // 
            // SearchRepeatKeyword
            // 
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 437);
            this.Controls.Add(this.mainPanel);
            this.HeaderText = "查找重复关键词";
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchRepeatKeyword";
            this.ShowIcon = false;
            this.Text = "查找重复关键词";
            this.Load += new System.EventHandler(this.SearchRepeatKeyword_Load);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.panel_MatchMethod.ResumeLayout(false);
            this.panel_MatchMethod.PerformLayout();
            this.panel_MatchPosition.ResumeLayout(false);
            this.panel_MatchPosition.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Desc;
        private System.Windows.Forms.Label label_MatchMethod;
        private System.Windows.Forms.Label label_RepeatPosition;
        private System.Windows.Forms.Label label_NotDisplayKeyword;
        private MyButton btn_Ok;
        private MyButton btn_Cancel;
        private System.Windows.Forms.CheckBox checkBox_Deleted;
        private System.Windows.Forms.CheckBox checkBox_Paused;
        private System.Windows.Forms.RadioButton radioButton_SameGroup;
        private System.Windows.Forms.RadioButton radioButton_SamePlan;
        private System.Windows.Forms.RadioButton radioButton_TotalAccount;
        private System.Windows.Forms.RadioButton radioButton_SameMatch;
        private System.Windows.Forms.RadioButton radioButton_DifferentMatch;
        private System.DirectoryServices.DirectoryEntry directoryEntry1;
        private System.Windows.Forms.Panel panel_MatchMethod;
        private System.Windows.Forms.Panel panel_MatchPosition;
        private System.Windows.Forms.Panel mainPanel;
    }
}
