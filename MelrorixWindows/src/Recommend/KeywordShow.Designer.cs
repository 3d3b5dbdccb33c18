namespace Melrorix.Windows.Recommend
{
    partial class KeywordShow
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
            this.mainpanel = new System.Windows.Forms.Panel();
            this.myButton_Save = new Melrorix.MyControl.MyButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_All = new System.Windows.Forms.CheckBox();
            this.myDataGirdView1 = new Melrorix.MyControl.MyDataGirdView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.myButton_edit = new Melrorix.MyControl.MyButton();
            this.myButton_delete = new Melrorix.MyControl.MyButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label_planName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_groupName = new System.Windows.Forms.Label();
            this.Column_check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_keyword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_plan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mainpanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myDataGirdView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainpanel
            // 
            this.mainpanel.Controls.Add(this.myButton_Save);
            this.mainpanel.Controls.Add(this.panel2);
            this.mainpanel.Controls.Add(this.checkBox_All);
            this.mainpanel.Controls.Add(this.myDataGirdView1);
            this.mainpanel.Controls.Add(this.panel3);
            this.mainpanel.Controls.Add(this.flowLayoutPanel1);
            this.mainpanel.Location = new System.Drawing.Point(1, 31);
            this.mainpanel.Name = "mainpanel";
            this.mainpanel.Size = new System.Drawing.Size(600, 485);
            this.mainpanel.TabIndex = 2;
            // 
            // myButton_Save
            // 
            this.myButton_Save.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButton_Save.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButton_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_Save.Location = new System.Drawing.Point(18, 112);
            this.myButton_Save.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButton_Save.Name = "myButton_Save";
            this.myButton_Save.Size = new System.Drawing.Size(75, 23);
            this.myButton_Save.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_Save.TabIndex = 11;
            this.myButton_Save.Text = "立即提交";
            this.myButton_Save.UseVisualStyleBackColor = true;
            this.myButton_Save.Click += new System.EventHandler(this.myButton_Save_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(253)))), ((int)(((byte)(222)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(3, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(584, 56);
            this.panel2.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(132)))), ((int)(((byte)(26)))));
            this.label2.Location = new System.Drawing.Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "黄金位置展现的建议价格";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(132)))), ((int)(((byte)(26)))));
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(551, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "根据关键词的历史表现和竞价情况，系统为您选择添加的每一个关键词都提供了一个能够在左侧";
            // 
            // checkBox_All
            // 
            this.checkBox_All.AutoSize = true;
            this.checkBox_All.Location = new System.Drawing.Point(17, 187);
            this.checkBox_All.Name = "checkBox_All";
            this.checkBox_All.Size = new System.Drawing.Size(15, 14);
            this.checkBox_All.TabIndex = 15;
            this.checkBox_All.UseVisualStyleBackColor = true;
            this.checkBox_All.CheckedChanged += new System.EventHandler(this.checkBox_All_CheckedChanged);
            // 
            // myDataGirdView1
            // 
            this.myDataGirdView1.AllowUserToAddRows = false;
            this.myDataGirdView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.myDataGirdView1.BackgroundColor = System.Drawing.Color.White;
            this.myDataGirdView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.myDataGirdView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.myDataGirdView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_check,
            this.Column_keyword,
            this.Column_plan,
            this.Column_group,
            this.Column_Price});
            this.myDataGirdView1.Location = new System.Drawing.Point(6, 183);
            this.myDataGirdView1.Name = "myDataGirdView1";
            this.myDataGirdView1.RowHeadersVisible = false;
            this.myDataGirdView1.RowTemplate.Height = 23;
            this.myDataGirdView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.myDataGirdView1.ShowEditingIcon = false;
            this.myDataGirdView1.Size = new System.Drawing.Size(585, 298);
            this.myDataGirdView1.TabIndex = 13;
            this.myDataGirdView1.VirtualMode = true;
            this.myDataGirdView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.myDataGirdView1_CellContentClick);
            this.myDataGirdView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.myDataGirdView1_CellFormatting);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.myButton_edit);
            this.panel3.Controls.Add(this.myButton_delete);
            this.panel3.Location = new System.Drawing.Point(3, 150);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(584, 32);
            this.panel3.TabIndex = 12;
            // 
            // myButton_edit
            // 
            this.myButton_edit.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButton_edit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButton_edit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_edit.Location = new System.Drawing.Point(8, 3);
            this.myButton_edit.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButton_edit.Name = "myButton_edit";
            this.myButton_edit.Size = new System.Drawing.Size(75, 23);
            this.myButton_edit.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_edit.TabIndex = 6;
            this.myButton_edit.Text = "修改价格";
            this.myButton_edit.UseVisualStyleBackColor = true;
            this.myButton_edit.Click += new System.EventHandler(this.myButton_edit_Click);
            // 
            // myButton_delete
            // 
            this.myButton_delete.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.myButton_delete.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButton_delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_delete.Location = new System.Drawing.Point(110, 3);
            this.myButton_delete.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButton_delete.Name = "myButton_delete";
            this.myButton_delete.Size = new System.Drawing.Size(75, 23);
            this.myButton_delete.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_delete.TabIndex = 7;
            this.myButton_delete.Text = "删除";
            this.myButton_delete.UseVisualStyleBackColor = true;
            this.myButton_delete.Click += new System.EventHandler(this.myButton_delete_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.label_planName);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Controls.Add(this.label_groupName);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 86);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(581, 19);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "推广计划：";
            // 
            // label_planName
            // 
            this.label_planName.AutoSize = true;
            this.label_planName.Font = new System.Drawing.Font("宋体", 9F);
            this.label_planName.ForeColor = System.Drawing.Color.Black;
            this.label_planName.Location = new System.Drawing.Point(76, 0);
            this.label_planName.Margin = new System.Windows.Forms.Padding(3, 0, 5, 0);
            this.label_planName.Name = "label_planName";
            this.label_planName.Size = new System.Drawing.Size(77, 12);
            this.label_planName.TabIndex = 3;
            this.label_planName.Text = "推广计划名称";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(161, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(3, 0, 5, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "推广组：";
            // 
            // label_groupName
            // 
            this.label_groupName.AutoSize = true;
            this.label_groupName.Font = new System.Drawing.Font("宋体", 9F);
            this.label_groupName.ForeColor = System.Drawing.Color.Black;
            this.label_groupName.Location = new System.Drawing.Point(222, 0);
            this.label_groupName.Margin = new System.Windows.Forms.Padding(3, 0, 5, 0);
            this.label_groupName.Name = "label_groupName";
            this.label_groupName.Size = new System.Drawing.Size(65, 12);
            this.label_groupName.TabIndex = 5;
            this.label_groupName.Text = "推广组名称";
            // 
            // Column_check
            // 
            this.Column_check.DataPropertyName = "Checked";
            this.Column_check.FillWeight = 24F;
            this.Column_check.HeaderText = "";
            this.Column_check.Name = "Column_check";
            this.Column_check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Column_keyword
            // 
            this.Column_keyword.DataPropertyName = "Word";
            this.Column_keyword.HeaderText = "关键词";
            this.Column_keyword.Name = "Column_keyword";
            this.Column_keyword.ReadOnly = true;
            this.Column_keyword.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_keyword.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_plan
            // 
            this.Column_plan.DataPropertyName = "Planuuid";
            this.Column_plan.HeaderText = "推广计划";
            this.Column_plan.Name = "Column_plan";
            this.Column_plan.ReadOnly = true;
            // 
            // Column_group
            // 
            this.Column_group.DataPropertyName = "Groupuuid";
            this.Column_group.HeaderText = "推广组";
            this.Column_group.Name = "Column_group";
            this.Column_group.ReadOnly = true;
            // 
            // Column_Price
            // 
            this.Column_Price.DataPropertyName = "Price";
            this.Column_Price.HeaderText = "出价";
            this.Column_Price.Name = "Column_Price";
            // 
            // KeywordShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 524);
            this.CloseButton = true;
            this.Controls.Add(this.mainpanel);
            this.HeaderText = "关键词预览";
            this.Name = "KeywordShow";
            this.Text = "关键词预览";
            this.Load += new System.EventHandler(this.KeywordShow_Load);
            this.Controls.SetChildIndex(this.mainpanel, 0);
            this.mainpanel.ResumeLayout(false);
            this.mainpanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myDataGirdView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel mainpanel;
        private Melrorix.MyControl.MyButton myButton_Save;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_All;
        private Melrorix.MyControl.MyDataGirdView myDataGirdView1;
        private System.Windows.Forms.Panel panel3;
        private Melrorix.MyControl.MyButton myButton_edit;
        private Melrorix.MyControl.MyButton myButton_delete;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_planName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_groupName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_check;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_keyword;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_plan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_group;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Price;




    }
}
