namespace Melrorix.Windows
{
    partial class MyKeyWordUpdateQuality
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
            this.progressBar_update = new System.Windows.Forms.ProgressBar();
            this.label_mess = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.btn_OpenOtherAccount = new Melrorix.MyControl.MyButton();
            this.btn_Cancel = new Melrorix.MyControl.MyButton();
            this.label_keyWord = new System.Windows.Forms.Label();
            this.label_Account = new System.Windows.Forms.Label();
            this.label_plan_mess = new System.Windows.Forms.Label();
            this.label_group_mess = new System.Windows.Forms.Label();
            this.label_idea = new System.Windows.Forms.Label();
            this.label_extraidea = new System.Windows.Forms.Label();
            this.backgroundWorker_keyword = new System.ComponentModel.BackgroundWorker();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar_update
            // 
            this.progressBar_update.Location = new System.Drawing.Point(12, 149);
            this.progressBar_update.Minimum = 1;
            this.progressBar_update.Name = "progressBar_update";
            this.progressBar_update.Size = new System.Drawing.Size(431, 17);
            this.progressBar_update.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_update.TabIndex = 0;
            this.progressBar_update.Value = 1;
            // 
            // label_mess
            // 
            this.label_mess.AutoSize = true;
            this.label_mess.Location = new System.Drawing.Point(13, 11);
            this.label_mess.Name = "label_mess";
            this.label_mess.Size = new System.Drawing.Size(113, 12);
            this.label_mess.TabIndex = 1;
            this.label_mess.Text = "关键词质量度更新中";
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.btn_OpenOtherAccount);
            this.mainPanel.Controls.Add(this.btn_Cancel);
            this.mainPanel.Controls.Add(this.label_keyWord);
            this.mainPanel.Controls.Add(this.label_Account);
            this.mainPanel.Controls.Add(this.label_plan_mess);
            this.mainPanel.Controls.Add(this.label_group_mess);
            this.mainPanel.Controls.Add(this.label_idea);
            this.mainPanel.Controls.Add(this.label_extraidea);
            this.mainPanel.Controls.Add(this.label_mess);
            this.mainPanel.Controls.Add(this.progressBar_update);
            this.mainPanel.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mainPanel.Location = new System.Drawing.Point(1, 31);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(455, 217);
            this.mainPanel.TabIndex = 1;
            // 
            // btn_OpenOtherAccount
            // 
            this.btn_OpenOtherAccount.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_OpenOtherAccount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_OpenOtherAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_OpenOtherAccount.Location = new System.Drawing.Point(64, 178);
            this.btn_OpenOtherAccount.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_OpenOtherAccount.Name = "btn_OpenOtherAccount";
            this.btn_OpenOtherAccount.Size = new System.Drawing.Size(106, 23);
            this.btn_OpenOtherAccount.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_OpenOtherAccount.TabIndex = 6;
            this.btn_OpenOtherAccount.Text = "打开其他账户";
            this.btn_OpenOtherAccount.UseVisualStyleBackColor = true;
            this.btn_OpenOtherAccount.Click += new System.EventHandler(this.btn_OpenOtherAccount_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Location = new System.Drawing.Point(307, 178);
            this.btn_Cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(106, 23);
            this.btn_Cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // label_keyWord
            // 
            this.label_keyWord.AutoSize = true;
            this.label_keyWord.Location = new System.Drawing.Point(13, 49);
            this.label_keyWord.Name = "label_keyWord";
            this.label_keyWord.Size = new System.Drawing.Size(41, 12);
            this.label_keyWord.TabIndex = 4;
            this.label_keyWord.Text = "关键词";
            // 
            // label_Account
            // 
            this.label_Account.AutoSize = true;
            this.label_Account.Location = new System.Drawing.Point(13, 30);
            this.label_Account.Name = "label_Account";
            this.label_Account.Size = new System.Drawing.Size(29, 12);
            this.label_Account.TabIndex = 3;
            this.label_Account.Text = "账户";
            // 
            // label_plan_mess
            // 
            this.label_plan_mess.AutoSize = true;
            this.label_plan_mess.Location = new System.Drawing.Point(13, 125);
            this.label_plan_mess.Name = "label_plan_mess";
            this.label_plan_mess.Size = new System.Drawing.Size(53, 12);
            this.label_plan_mess.TabIndex = 2;
            this.label_plan_mess.Text = "推广计划";
            // 
            // label_group_mess
            // 
            this.label_group_mess.AutoSize = true;
            this.label_group_mess.Location = new System.Drawing.Point(13, 106);
            this.label_group_mess.Name = "label_group_mess";
            this.label_group_mess.Size = new System.Drawing.Size(41, 12);
            this.label_group_mess.TabIndex = 2;
            this.label_group_mess.Text = "推广组";
            // 
            // label_idea
            // 
            this.label_idea.AutoSize = true;
            this.label_idea.Location = new System.Drawing.Point(13, 68);
            this.label_idea.Name = "label_idea";
            this.label_idea.Size = new System.Drawing.Size(53, 12);
            this.label_idea.TabIndex = 2;
            this.label_idea.Text = "推广创意";
            // 
            // label_extraidea
            // 
            this.label_extraidea.AutoSize = true;
            this.label_extraidea.Location = new System.Drawing.Point(13, 87);
            this.label_extraidea.Name = "label_extraidea";
            this.label_extraidea.Size = new System.Drawing.Size(53, 12);
            this.label_extraidea.TabIndex = 2;
            this.label_extraidea.Text = "附加创意";
            // 
            // backgroundWorker_keyword
            // 
            this.backgroundWorker_keyword.WorkerReportsProgress = true;
            this.backgroundWorker_keyword.WorkerSupportsCancellation = true;
            this.backgroundWorker_keyword.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_keyword_DoWork);
            this.backgroundWorker_keyword.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_keyword_ProgressChanged);
            this.backgroundWorker_keyword.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_keyword_RunWorkerCompleted);
            // 
            // MyKeyWordUpdateQuality
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 237);
            this.CloseButton = true;
            this.Controls.Add(this.mainPanel);
            this.HeaderText = "更新状态及质量度";
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyKeyWordUpdateQuality";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "更新状态及质量度";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MyKeyWordUpdateQuality_FormClosing);
            this.Load += new System.EventHandler(this.MyKeyWordUpdateQuality_Load);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ProgressBar progressBar_update;
        private System.Windows.Forms.Label label_mess;
        private System.Windows.Forms.Panel mainPanel;
        private System.ComponentModel.BackgroundWorker backgroundWorker_keyword;
        private System.Windows.Forms.Label label_keyWord;
        private System.Windows.Forms.Label label_Account;
        private System.Windows.Forms.Label label_idea;
        private System.Windows.Forms.Label label_extraidea;
        private Melrorix.MyControl.MyButton btn_Cancel;
        private Melrorix.MyControl.MyButton btn_OpenOtherAccount;
        private System.Windows.Forms.Label label_plan_mess;
        private System.Windows.Forms.Label label_group_mess;
    }
}
