namespace Melrorix.Windows.MyControl.Group
{
    partial class KeywordGroupItem3
    {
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Num = new System.Windows.Forms.Label();
            this.lbl_keyword = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new Melrorix.MyControl.MyComboBox();
            this.label_Group = new System.Windows.Forms.Label();
            this.comboBox_Group = new Melrorix.MyControl.MyComboBox();
            this.label_Plan = new System.Windows.Forms.Label();
            this.comboBox_Plan = new Melrorix.MyControl.MyComboBox();
            this.SuspendLayout();
            // 
            // label_Num
            // 
            this.label_Num.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Num.Location = new System.Drawing.Point(0, 0);
            this.label_Num.Name = "label_Num";
            this.label_Num.Padding = new System.Windows.Forms.Padding(5);
            this.label_Num.Size = new System.Drawing.Size(27, 26);
            this.label_Num.TabIndex = 0;
            this.label_Num.Text = "01";
            this.label_Num.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_keyword
            // 
            this.lbl_keyword.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_keyword.Location = new System.Drawing.Point(27, 0);
            this.lbl_keyword.Name = "lbl_keyword";
            this.lbl_keyword.Padding = new System.Windows.Forms.Padding(5);
            this.lbl_keyword.Size = new System.Drawing.Size(56, 26);
            this.lbl_keyword.TabIndex = 0;
            this.lbl_keyword.Text = "鲜花";
            this.lbl_keyword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(101, -184);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.label3.Size = new System.Drawing.Size(75, 22);
            this.label3.TabIndex = 1;
            this.label3.Text = "推广计划：";
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(260, -184);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 2;
            // 
            // label_Group
            // 
            this.label_Group.Location = new System.Drawing.Point(280, 0);
            this.label_Group.Name = "label_Group";
            this.label_Group.Padding = new System.Windows.Forms.Padding(5);
            this.label_Group.Size = new System.Drawing.Size(63, 22);
            this.label_Group.TabIndex = 1;
            this.label_Group.Text = "推广组：";
            // 
            // comboBox_Group
            // 
            this.comboBox_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Group.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_Group.FormattingEnabled = true;
            this.comboBox_Group.Location = new System.Drawing.Point(347, 2);
            this.comboBox_Group.Name = "comboBox_Group";
            this.comboBox_Group.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Group.TabIndex = 2;
            // 
            // label_Plan
            // 
            this.label_Plan.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Plan.Location = new System.Drawing.Point(83, 0);
            this.label_Plan.Name = "label_Plan";
            this.label_Plan.Padding = new System.Windows.Forms.Padding(5);
            this.label_Plan.Size = new System.Drawing.Size(75, 26);
            this.label_Plan.TabIndex = 3;
            this.label_Plan.Text = "推广计划：";
            // 
            // comboBox_Plan
            // 
            this.comboBox_Plan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Plan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_Plan.FormattingEnabled = true;
            this.comboBox_Plan.Location = new System.Drawing.Point(152, 2);
            this.comboBox_Plan.Name = "comboBox_Plan";
            this.comboBox_Plan.Size = new System.Drawing.Size(130, 20);
            this.comboBox_Plan.TabIndex = 4;
            this.comboBox_Plan.SelectedValueChanged += new System.EventHandler(this.comboBox_Plan_SelectedValueChanged);
            // 
            // KeywordGroupItem3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox_Plan);
            this.Controls.Add(this.label_Plan);
            this.Controls.Add(this.comboBox_Group);
            this.Controls.Add(this.label_Group);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_keyword);
            this.Controls.Add(this.label_Num);
            this.Name = "KeywordGroupItem3";
            this.Size = new System.Drawing.Size(453, 26);
            this.Load += new System.EventHandler(this.KeywordGroupItem3_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Num;
        private System.Windows.Forms.Label lbl_keyword;
        private System.Windows.Forms.Label label3;
        private Melrorix.MyControl.MyComboBox comboBox1;
        private System.Windows.Forms.Label label_Group;
        private Melrorix.MyControl.MyComboBox comboBox_Group;
        private System.Windows.Forms.Label label_Plan;
        private Melrorix.MyControl.MyComboBox comboBox_Plan;
    }
}
