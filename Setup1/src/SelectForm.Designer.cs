namespace Setup1
{
    partial class SelectForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Box_DeskTop = new System.Windows.Forms.CheckBox();
            this.Box_TaskBar = new System.Windows.Forms.CheckBox();
            this.Box_StarMenu = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.myButton1 = new Setup1.MyControl.MyButton();
            this.myBaseTextBox1 = new Setup1.MyControl.MyBaseTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Image = global::Setup1.Properties.Resources._1;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 36);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(60, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(234, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "把搜狗推广管家安装到";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(60, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(229, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "所需空间42M，可用空间";
            // 
            // Box_DeskTop
            // 
            this.Box_DeskTop.AutoSize = true;
            this.Box_DeskTop.Checked = true;
            this.Box_DeskTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Box_DeskTop.Location = new System.Drawing.Point(60, 147);
            this.Box_DeskTop.Name = "Box_DeskTop";
            this.Box_DeskTop.Size = new System.Drawing.Size(120, 16);
            this.Box_DeskTop.TabIndex = 5;
            this.Box_DeskTop.Text = "添加桌面快捷方式";
            this.Box_DeskTop.UseVisualStyleBackColor = true;
            this.Box_DeskTop.CheckedChanged += new System.EventHandler(this.Box_CheckedChanged);
            // 
            // Box_TaskBar
            // 
            this.Box_TaskBar.AutoSize = true;
            this.Box_TaskBar.Checked = true;
            this.Box_TaskBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Box_TaskBar.Location = new System.Drawing.Point(60, 178);
            this.Box_TaskBar.Name = "Box_TaskBar";
            this.Box_TaskBar.Size = new System.Drawing.Size(120, 16);
            this.Box_TaskBar.TabIndex = 6;
            this.Box_TaskBar.Text = "添加至快速工具栏";
            this.Box_TaskBar.UseVisualStyleBackColor = true;
            this.Box_TaskBar.CheckedChanged += new System.EventHandler(this.Box_CheckedChanged);
            // 
            // Box_StarMenu
            // 
            this.Box_StarMenu.AutoSize = true;
            this.Box_StarMenu.Checked = true;
            this.Box_StarMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Box_StarMenu.Location = new System.Drawing.Point(60, 209);
            this.Box_StarMenu.Name = "Box_StarMenu";
            this.Box_StarMenu.Size = new System.Drawing.Size(108, 16);
            this.Box_StarMenu.TabIndex = 7;
            this.Box_StarMenu.Text = "添加至开始菜单";
            this.Box_StarMenu.UseVisualStyleBackColor = true;
            this.Box_StarMenu.CheckedChanged += new System.EventHandler(this.Box_CheckedChanged);
            // 
            // myButton1
            // 
            this.myButton1.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButton1.Location = new System.Drawing.Point(300, 87);
            this.myButton1.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(60, 23);
            this.myButton1.State = Setup1.MyControl.MyButtonState.MouseLeave;
            this.myButton1.TabIndex = 3;
            this.myButton1.Text = "浏览";
            this.myButton1.UseVisualStyleBackColor = true;
            this.myButton1.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // myBaseTextBox1
            // 
            this.myBaseTextBox1.BackColor = System.Drawing.Color.White;
            this.myBaseTextBox1.Location = new System.Drawing.Point(60, 87);
            this.myBaseTextBox1.Name = "myBaseTextBox1";
            this.myBaseTextBox1.Size = new System.Drawing.Size(234, 21);
            this.myBaseTextBox1.TabIndex = 2;
            this.myBaseTextBox1.TextChanged += new System.EventHandler(this.myBaseTextBox1_TextChanged);
            // 
            // SelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.Box_StarMenu);
            this.Controls.Add(this.Box_TaskBar);
            this.Controls.Add(this.Box_DeskTop);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.myButton1);
            this.Controls.Add(this.myBaseTextBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SelectForm";
            this.Text = "SelectForm";
            this.Load += new System.EventHandler(this.SelectForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private MyControl.MyBaseTextBox myBaseTextBox1;
        private MyControl.MyButton myButton1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox Box_DeskTop;
        private System.Windows.Forms.CheckBox Box_TaskBar;
        private System.Windows.Forms.CheckBox Box_StarMenu;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
