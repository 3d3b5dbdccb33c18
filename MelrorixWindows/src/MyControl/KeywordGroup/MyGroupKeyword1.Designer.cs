namespace Melrorix.Windows.MyControl.KeywordGroup
{
    partial class MyGroupKeyword1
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
            this.aPanel_left = new System.Windows.Forms.Panel();
            this.txt_Keyword = new Melrorix.MyControl.MyBaseTextBox();
            this.label_Show = new System.Windows.Forms.Label();
            this.aPanel_right = new System.Windows.Forms.Panel();
            this.panel_container = new System.Windows.Forms.Panel();
            this.panel_group = new System.Windows.Forms.Panel();
            this.button_addcontrol = new System.Windows.Forms.Button();
            this.panel_message = new System.Windows.Forms.Panel();
            this.lbl_Prompt = new System.Windows.Forms.Label();
            this.btn_close = new System.Windows.Forms.Button();
            this.panel_right_top = new System.Windows.Forms.Panel();
            this.lbl_sort = new System.Windows.Forms.Label();
            this.checkBox_onlygroup = new System.Windows.Forms.CheckBox();
            this.label_CoreKeyword = new System.Windows.Forms.Label();
            this.panel_top = new System.Windows.Forms.Panel();
            this.label_second = new System.Windows.Forms.Label();
            this.label_first = new System.Windows.Forms.Label();
            this.aPanel_left.SuspendLayout();
            this.aPanel_right.SuspendLayout();
            this.panel_container.SuspendLayout();
            this.panel_group.SuspendLayout();
            this.panel_message.SuspendLayout();
            this.panel_right_top.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // aPanel_left
            // 
            this.aPanel_left.Controls.Add(this.txt_Keyword);
            this.aPanel_left.Controls.Add(this.label_Show);
            this.aPanel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.aPanel_left.Location = new System.Drawing.Point(0, 47);
            this.aPanel_left.Name = "aPanel_left";
            this.aPanel_left.Size = new System.Drawing.Size(242, 353);
            this.aPanel_left.TabIndex = 8;
            // 
            // txt_Keyword
            // 
            this.txt_Keyword.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Keyword.Location = new System.Drawing.Point(6, 23);
            this.txt_Keyword.Multiline = true;
            this.txt_Keyword.Name = "txt_Keyword";
            this.txt_Keyword.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_Keyword.Size = new System.Drawing.Size(233, 321);
            this.txt_Keyword.TabIndex = 4;
            this.txt_Keyword.WordWrap = false;
            this.txt_Keyword.TextChanged += new System.EventHandler(this.txt_Keyword_TextChanged);
            this.txt_Keyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Keyword_KeyDown);
            this.txt_Keyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Keyword_KeyPress);
            // 
            // label_Show
            // 
            this.label_Show.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Show.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Show.Location = new System.Drawing.Point(0, 0);
            this.label_Show.Name = "label_Show";
            this.label_Show.Size = new System.Drawing.Size(242, 23);
            this.label_Show.TabIndex = 5;
            this.label_Show.Text = "输入关键词,每行一个(0/1000)";
            this.label_Show.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // aPanel_right
            // 
            this.aPanel_right.Controls.Add(this.panel_container);
            this.aPanel_right.Controls.Add(this.panel_right_top);
            this.aPanel_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aPanel_right.Location = new System.Drawing.Point(242, 47);
            this.aPanel_right.Name = "aPanel_right";
            this.aPanel_right.Padding = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.aPanel_right.Size = new System.Drawing.Size(312, 353);
            this.aPanel_right.TabIndex = 9;
            // 
            // panel_container
            // 
            this.panel_container.BackColor = System.Drawing.Color.Transparent;
            this.panel_container.Controls.Add(this.panel_group);
            this.panel_container.Controls.Add(this.panel_message);
            this.panel_container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_container.Location = new System.Drawing.Point(10, 66);
            this.panel_container.Name = "panel_container";
            this.panel_container.Size = new System.Drawing.Size(299, 284);
            this.panel_container.TabIndex = 13;
            // 
            // panel_group
            // 
            this.panel_group.AutoScroll = true;
            this.panel_group.BackColor = System.Drawing.Color.Transparent;
            this.panel_group.Controls.Add(this.button_addcontrol);
            this.panel_group.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_group.Location = new System.Drawing.Point(0, 22);
            this.panel_group.Name = "panel_group";
            this.panel_group.Size = new System.Drawing.Size(299, 262);
            this.panel_group.TabIndex = 12;
            // 
            // button_addcontrol
            // 
            this.button_addcontrol.BackColor = System.Drawing.Color.Transparent;
            this.button_addcontrol.FlatAppearance.BorderSize = 0;
            this.button_addcontrol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_addcontrol.Location = new System.Drawing.Point(0, 0);
            this.button_addcontrol.Name = "button_addcontrol";
            this.button_addcontrol.Size = new System.Drawing.Size(296, 28);
            this.button_addcontrol.TabIndex = 10;
            this.button_addcontrol.Tag = "1";
            this.button_addcontrol.Text = " 新增关键词分组";
            this.button_addcontrol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_addcontrol.UseVisualStyleBackColor = false;
            this.button_addcontrol.Visible = false;
            this.button_addcontrol.Click += new System.EventHandler(this.button_add_control_Click);
            // 
            // panel_message
            // 
            this.panel_message.BackColor = System.Drawing.Color.Transparent;
            this.panel_message.Controls.Add(this.lbl_Prompt);
            this.panel_message.Controls.Add(this.btn_close);
            this.panel_message.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_message.Location = new System.Drawing.Point(0, 0);
            this.panel_message.Name = "panel_message";
            this.panel_message.Size = new System.Drawing.Size(299, 22);
            this.panel_message.TabIndex = 8;
            // 
            // lbl_Prompt
            // 
            this.lbl_Prompt.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_Prompt.Location = new System.Drawing.Point(0, 0);
            this.lbl_Prompt.Name = "lbl_Prompt";
            this.lbl_Prompt.Size = new System.Drawing.Size(177, 22);
            this.lbl_Prompt.TabIndex = 2;
            this.lbl_Prompt.Text = " 您按住可拖动，调整分组顺序";
            this.lbl_Prompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_close
            // 
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_close.FlatAppearance.BorderSize = 0;
            this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_close.Image = global::Melrorix.Windows.Properties.Resources.delete;
            this.btn_close.Location = new System.Drawing.Point(277, 0);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(22, 22);
            this.btn_close.TabIndex = 3;
            this.btn_close.UseVisualStyleBackColor = false;
            this.btn_close.Visible = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_right_top
            // 
            this.panel_right_top.Controls.Add(this.lbl_sort);
            this.panel_right_top.Controls.Add(this.checkBox_onlygroup);
            this.panel_right_top.Controls.Add(this.label_CoreKeyword);
            this.panel_right_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_right_top.Location = new System.Drawing.Point(10, 3);
            this.panel_right_top.Name = "panel_right_top";
            this.panel_right_top.Size = new System.Drawing.Size(299, 63);
            this.panel_right_top.TabIndex = 8;
            // 
            // lbl_sort
            // 
            this.lbl_sort.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_sort.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_sort.Location = new System.Drawing.Point(0, 39);
            this.lbl_sort.Name = "lbl_sort";
            this.lbl_sort.Size = new System.Drawing.Size(299, 19);
            this.lbl_sort.TabIndex = 7;
            this.lbl_sort.Text = "(优先级遵循分组顺序，01最优先)";
            this.lbl_sort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_onlygroup
            // 
            this.checkBox_onlygroup.AutoSize = true;
            this.checkBox_onlygroup.Checked = true;
            this.checkBox_onlygroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_onlygroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBox_onlygroup.Location = new System.Drawing.Point(0, 23);
            this.checkBox_onlygroup.Name = "checkBox_onlygroup";
            this.checkBox_onlygroup.Size = new System.Drawing.Size(299, 16);
            this.checkBox_onlygroup.TabIndex = 1;
            this.checkBox_onlygroup.Text = "每个关键词只存在一个分组";
            this.checkBox_onlygroup.UseVisualStyleBackColor = true;
            this.checkBox_onlygroup.CheckedChanged += new System.EventHandler(this.checkBox_onlygroup_CheckedChanged);
            // 
            // label_CoreKeyword
            // 
            this.label_CoreKeyword.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_CoreKeyword.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CoreKeyword.Location = new System.Drawing.Point(0, 0);
            this.label_CoreKeyword.Name = "label_CoreKeyword";
            this.label_CoreKeyword.Size = new System.Drawing.Size(299, 23);
            this.label_CoreKeyword.TabIndex = 0;
            this.label_CoreKeyword.Text = "设定分组核心关键词";
            this.label_CoreKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.label_second);
            this.panel_top.Controls.Add(this.label_first);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(554, 47);
            this.panel_top.TabIndex = 10;
            // 
            // label_second
            // 
            this.label_second.BackColor = System.Drawing.SystemColors.Control;
            this.label_second.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_second.ForeColor = System.Drawing.Color.White;
            this.label_second.Image = global::Melrorix.Windows.Properties.Resources.Second_page2;
            this.label_second.Location = new System.Drawing.Point(132, 13);
            this.label_second.Name = "label_second";
            this.label_second.Size = new System.Drawing.Size(112, 29);
            this.label_second.TabIndex = 4;
            this.label_second.Text = "2.关键词分组";
            this.label_second.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_first
            // 
            this.label_first.BackColor = System.Drawing.Color.Transparent;
            this.label_first.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_first.ForeColor = System.Drawing.Color.White;
            this.label_first.Image = global::Melrorix.Windows.Properties.Resources.first_page;
            this.label_first.Location = new System.Drawing.Point(10, 13);
            this.label_first.Name = "label_first";
            this.label_first.Size = new System.Drawing.Size(112, 29);
            this.label_first.TabIndex = 3;
            this.label_first.Text = "1.确定分组";
            this.label_first.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MyGroupKeyword1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.aPanel_right);
            this.Controls.Add(this.aPanel_left);
            this.Controls.Add(this.panel_top);
            this.Name = "MyGroupKeyword1";
            this.Size = new System.Drawing.Size(554, 400);
            this.Load += new System.EventHandler(this.MyGroupKeyword1_Load);
            this.aPanel_left.ResumeLayout(false);
            this.aPanel_left.PerformLayout();
            this.aPanel_right.ResumeLayout(false);
            this.panel_container.ResumeLayout(false);
            this.panel_group.ResumeLayout(false);
            this.panel_message.ResumeLayout(false);
            this.panel_right_top.ResumeLayout(false);
            this.panel_right_top.PerformLayout();
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel aPanel_left;
        private System.Windows.Forms.Label label_Show;
        private System.Windows.Forms.Panel aPanel_right;
        private System.Windows.Forms.Label lbl_sort;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Label lbl_Prompt;
        private System.Windows.Forms.CheckBox checkBox_onlygroup;
        private System.Windows.Forms.Label label_CoreKeyword;
        public Melrorix.MyControl.MyBaseTextBox txt_Keyword;
        private System.Windows.Forms.Panel panel_message;
        private System.Windows.Forms.Panel panel_right_top;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel_group;
        private System.Windows.Forms.Panel panel_container;
        private System.Windows.Forms.Label label_second;
        private System.Windows.Forms.Label label_first;
        private System.Windows.Forms.Button button_addcontrol;
    }
}
