namespace Melrorix.Update.Update
{
    partial class Update
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label_Image;
        private System.Windows.Forms.Label label_State;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label_Error;
        private System.Windows.Forms.CheckBox checkBox_Restart;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_State = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_Error = new System.Windows.Forms.Label();
            this.checkBox_Restart = new System.Windows.Forms.CheckBox();
            this.label_Image = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_State
            // 
            this.label_State.Location = new System.Drawing.Point(15, 72);
            this.label_State.Name = "label_State";
            this.label_State.Size = new System.Drawing.Size(403, 12);
            this.label_State.TabIndex = 1;
            this.label_State.Text = "正在下载，已完成";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 107);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(398, 15);
            this.progressBar1.TabIndex = 2;
            // 
            // label_Error
            // 
            this.label_Error.Location = new System.Drawing.Point(20, 145);
            this.label_Error.Name = "label_Error";
            this.label_Error.Size = new System.Drawing.Size(398, 12);
            this.label_Error.TabIndex = 3;
            this.label_Error.Text = "网络连接有误，请稍候重试。";
            this.label_Error.Visible = false;
            // 
            // checkBox_Restart
            // 
            this.checkBox_Restart.Location = new System.Drawing.Point(20, 145);
            this.checkBox_Restart.Name = "checkBox_Restart";
            this.checkBox_Restart.Size = new System.Drawing.Size(396, 24);
            this.checkBox_Restart.TabIndex = 4;
            this.checkBox_Restart.Text = "重新启动搜狗推广管家";
            this.checkBox_Restart.UseVisualStyleBackColor = true;
            this.checkBox_Restart.Visible = false;
            // 
            // label_Image
            // 
            this.label_Image.BackColor = System.Drawing.SystemColors.Control;
            this.label_Image.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Image.Image = global::Melrorix.Update.Properties.Resources.jpg_updateing;
            this.label_Image.Location = new System.Drawing.Point(0, 0);
            this.label_Image.Name = "label_Image";
            this.label_Image.Size = new System.Drawing.Size(438, 60);
            this.label_Image.TabIndex = 0;
            // 
            // Update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.checkBox_Restart);
            this.Controls.Add(this.label_Error);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label_State);
            this.Controls.Add(this.label_Image);
            this.Name = "Update";
            this.Size = new System.Drawing.Size(438, 226);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
