namespace Melrorix.Windows
{
    partial class MyUpdateMainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyUpdateMainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.myButton_Install = new Melrorix.MyControl.MyButton();
            this.myButton_Cancel = new Melrorix.MyControl.MyButton();
            this.textBox_Desc = new Melrorix.MyControl.MyBaseTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelOldVersion = new System.Windows.Forms.Label();
            this.labelNewVersion = new System.Windows.Forms.Label();
            this.labelShow = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.myButton_OK = new Melrorix.MyControl.MyButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(8, 279);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(420, 1);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // myButton_Install
            // 
            this.myButton_Install.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButton_Install.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButton_Install.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_Install.Location = new System.Drawing.Point(90, 288);
            this.myButton_Install.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButton_Install.Name = "myButton_Install";
            this.myButton_Install.Size = new System.Drawing.Size(75, 23);
            this.myButton_Install.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_Install.TabIndex = 2;
            this.myButton_Install.Text = "安装";
            this.myButton_Install.UseVisualStyleBackColor = true;
            this.myButton_Install.Click += new System.EventHandler(this.myButton_Install_Click);
            // 
            // myButton_Cancel
            // 
            this.myButton_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButton_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButton_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_Cancel.Location = new System.Drawing.Point(246, 288);
            this.myButton_Cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButton_Cancel.Name = "myButton_Cancel";
            this.myButton_Cancel.Size = new System.Drawing.Size(75, 23);
            this.myButton_Cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_Cancel.TabIndex = 3;
            this.myButton_Cancel.Text = "取消";
            this.myButton_Cancel.UseVisualStyleBackColor = true;
            this.myButton_Cancel.Click += new System.EventHandler(this.myButton_Cancel_Click);
            // 
            // textBox_Desc
            // 
            this.textBox_Desc.Location = new System.Drawing.Point(17, 87);
            this.textBox_Desc.Multiline = true;
            this.textBox_Desc.Name = "textBox_Desc";
            this.textBox_Desc.ReadOnly = true;
            this.textBox_Desc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Desc.Size = new System.Drawing.Size(382, 136);
            this.textBox_Desc.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelOldVersion);
            this.panel1.Controls.Add(this.labelNewVersion);
            this.panel1.Controls.Add(this.textBox_Desc);
            this.panel1.Controls.Add(this.labelShow);
            this.panel1.Location = new System.Drawing.Point(1, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(438, 226);
            this.panel1.TabIndex = 4;
            // 
            // labelOldVersion
            // 
            this.labelOldVersion.Location = new System.Drawing.Point(255, 69);
            this.labelOldVersion.Name = "labelOldVersion";
            this.labelOldVersion.Size = new System.Drawing.Size(144, 15);
            this.labelOldVersion.TabIndex = 8;
            this.labelOldVersion.Text = "当前版本";
            // 
            // labelNewVersion
            // 
            this.labelNewVersion.Location = new System.Drawing.Point(12, 69);
            this.labelNewVersion.Name = "labelNewVersion";
            this.labelNewVersion.Size = new System.Drawing.Size(146, 15);
            this.labelNewVersion.TabIndex = 7;
            this.labelNewVersion.Text = "最新版本";
            // 
            // labelShow
            // 
            this.labelShow.BackColor = System.Drawing.SystemColors.Control;
            this.labelShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelShow.Image = Melrorix.Windows.Properties.Resources.jpg_update;
            this.labelShow.Location = new System.Drawing.Point(0, 0);
            this.labelShow.Name = "labelShow";
            this.labelShow.Size = new System.Drawing.Size(438, 61);
            this.labelShow.TabIndex = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(16, 263);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(113, 12);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "查看安装和升级帮助";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // myButton_OK
            // 
            this.myButton_OK.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButton_OK.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButton_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_OK.Location = new System.Drawing.Point(168, 288);
            this.myButton_OK.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButton_OK.Name = "myButton_OK";
            this.myButton_OK.Size = new System.Drawing.Size(75, 23);
            this.myButton_OK.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_OK.TabIndex = 6;
            this.myButton_OK.Text = "确定";
            this.myButton_OK.UseVisualStyleBackColor = true;
            this.myButton_OK.Click += new System.EventHandler(this.myButton_OK_Click);
            // 
            // MyUpdateMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 320);
            this.CloseButton = true;
            this.Controls.Add(this.myButton_OK);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.myButton_Install);
            this.Controls.Add(this.myButton_Cancel);
            this.HeaderText = "搜狗推广管家升级";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MyUpdateMainForm";
            this.Text = "搜狗推广管家升级";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Controls.SetChildIndex(this.myButton_Cancel, 0);
            this.Controls.SetChildIndex(this.myButton_Install, 0);
            this.Controls.SetChildIndex(this.linkLabel1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.myButton_OK, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Melrorix.MyControl.MyButton myButton_Install;
        private Melrorix.MyControl.MyButton myButton_Cancel;
        private System.Windows.Forms.Label labelShow;
        private Melrorix.MyControl.MyBaseTextBox textBox_Desc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelNewVersion;
        private System.Windows.Forms.Label labelOldVersion;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Melrorix.MyControl.MyButton myButton_OK;
    }
}
