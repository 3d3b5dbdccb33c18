namespace Melrorix.Windows
{
    partial class ShowNoticeOfUse
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowNoticeOfUse));
            this.button_ok = new Melrorix.MyControl.MyButton();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.richTextBox_License = new System.Windows.Forms.RichTextBox();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_ok
            // 
            this.button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ok.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.button_ok.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.button_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ok.Location = new System.Drawing.Point(417, 485);
            this.button_ok.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_ok.TabIndex = 1;
            this.button_ok.Text = "  确  定  ";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.richTextBox_License);
            this.mainPanel.Controls.Add(this.button_ok);
            this.mainPanel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mainPanel.Location = new System.Drawing.Point(1, 31);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(515, 519);
            this.mainPanel.TabIndex = 1;
            // 
            // richTextBox_License
            // 
            this.richTextBox_License.Location = new System.Drawing.Point(5, 3);
            this.richTextBox_License.Name = "richTextBox_License";
            this.richTextBox_License.ReadOnly = true;
            this.richTextBox_License.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox_License.Size = new System.Drawing.Size(507, 477);
            this.richTextBox_License.TabIndex = 2;
            this.richTextBox_License.Text = resources.GetString("richTextBox_License.Text");
            this.richTextBox_License.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox_License_LinkClicked);
            // 
            // ShowNoticeOfUse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 551);
            this.CloseButton = true;
            this.Controls.Add(this.mainPanel);
            this.HeaderText = "搜狗推广管家软件使用许可协议";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowNoticeOfUse";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "搜狗推广管家软件使用许可协议";
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Melrorix.MyControl.MyButton button_ok;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.RichTextBox richTextBox_License;
    }
}
