namespace Melrorix.Windows
{
    partial class SearchItem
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
            this.splitContainer_content = new System.Windows.Forms.SplitContainer();
            this.button_add = new System.Windows.Forms.Button();
            this.button_remove = new System.Windows.Forms.Button();
            this.label_value = new System.Windows.Forms.Label();
            this.label_where = new System.Windows.Forms.Label();
            this.label_column = new System.Windows.Forms.Label();
            this.label_Num = new System.Windows.Forms.Label();
            this.textBox_where = new Melrorix.MyControl.MyBaseTextBox();
            this.button_add2 = new System.Windows.Forms.Button();
            this.button_remove2 = new System.Windows.Forms.Button();
            this.checkedListBox_where = new System.Windows.Forms.CheckedListBox();
            this.comboBox_where = new Melrorix.MyControl.MyComboBox();
            this.comboBox_column = new Melrorix.MyControl.MyComboBox();
            this.splitContainer_content.Panel1.SuspendLayout();
            this.splitContainer_content.Panel2.SuspendLayout();
            this.splitContainer_content.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_content
            // 
            this.splitContainer_content.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_content.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_content.Name = "splitContainer_content";
            this.splitContainer_content.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_content.Panel1
            // 
            this.splitContainer_content.Panel1.Controls.Add(this.button_add);
            this.splitContainer_content.Panel1.Controls.Add(this.button_remove);
            this.splitContainer_content.Panel1.Controls.Add(this.label_value);
            this.splitContainer_content.Panel1.Controls.Add(this.label_where);
            this.splitContainer_content.Panel1.Controls.Add(this.label_column);
            this.splitContainer_content.Panel1.Controls.Add(this.label_Num);
            this.splitContainer_content.Panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.splitContainer1_Panel1_MouseClick);
            // 
            // splitContainer_content.Panel2
            // 
            this.splitContainer_content.Panel2.Controls.Add(this.textBox_where);
            this.splitContainer_content.Panel2.Controls.Add(this.button_add2);
            this.splitContainer_content.Panel2.Controls.Add(this.button_remove2);
            this.splitContainer_content.Panel2.Controls.Add(this.checkedListBox_where);
            this.splitContainer_content.Panel2.Controls.Add(this.comboBox_where);
            this.splitContainer_content.Panel2.Controls.Add(this.comboBox_column);
            this.splitContainer_content.Size = new System.Drawing.Size(540, 165);
            this.splitContainer_content.SplitterDistance = 45;
            this.splitContainer_content.TabIndex = 0;
            // 
            // button_add
            // 
            this.button_add.BackColor = System.Drawing.Color.Transparent;
            this.button_add.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_add.FlatAppearance.BorderSize = 0;
            this.button_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add.Location = new System.Drawing.Point(460, 0);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(40, 45);
            this.button_add.TabIndex = 3;
            this.button_add.Text = "添加";
            this.button_add.UseVisualStyleBackColor = false;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_remove
            // 
            this.button_remove.BackColor = System.Drawing.Color.Transparent;
            this.button_remove.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_remove.FlatAppearance.BorderSize = 0;
            this.button_remove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_remove.Location = new System.Drawing.Point(500, 0);
            this.button_remove.Name = "button_remove";
            this.button_remove.Size = new System.Drawing.Size(40, 45);
            this.button_remove.TabIndex = 3;
            this.button_remove.Text = "移除";
            this.button_remove.UseVisualStyleBackColor = false;
            this.button_remove.Click += new System.EventHandler(this.button_remove_Click);
            // 
            // label_value
            // 
            this.label_value.BackColor = System.Drawing.Color.Transparent;
            this.label_value.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_value.Location = new System.Drawing.Point(245, 0);
            this.label_value.Name = "label_value";
            this.label_value.Size = new System.Drawing.Size(100, 45);
            this.label_value.TabIndex = 2;
            this.label_value.Text = "条件";
            this.label_value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_value.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_MouseClick);
            // 
            // label_where
            // 
            this.label_where.BackColor = System.Drawing.Color.Transparent;
            this.label_where.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_where.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label_where.Location = new System.Drawing.Point(178, 0);
            this.label_where.Name = "label_where";
            this.label_where.Size = new System.Drawing.Size(67, 45);
            this.label_where.TabIndex = 1;
            this.label_where.Text = "包含";
            this.label_where.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_where.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_MouseClick);
            // 
            // label_column
            // 
            this.label_column.BackColor = System.Drawing.Color.Transparent;
            this.label_column.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_column.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_column.ForeColor = System.Drawing.Color.Red;
            this.label_column.Location = new System.Drawing.Point(41, 0);
            this.label_column.Name = "label_column";
            this.label_column.Size = new System.Drawing.Size(137, 45);
            this.label_column.TabIndex = 0;
            this.label_column.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_column.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_MouseClick);
            // 
            // label_Num
            // 
            this.label_Num.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_Num.Location = new System.Drawing.Point(0, 0);
            this.label_Num.Name = "label_Num";
            this.label_Num.Size = new System.Drawing.Size(41, 45);
            this.label_Num.TabIndex = 4;
            this.label_Num.Text = "1";
            this.label_Num.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Num.Visible = false;
            // 
            // textBox_where
            // 
            this.textBox_where.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_where.Location = new System.Drawing.Point(212, 5);
            this.textBox_where.Multiline = true;
            this.textBox_where.Name = "textBox_where";
            this.textBox_where.Size = new System.Drawing.Size(242, 100);
            this.textBox_where.TabIndex = 6;
            this.textBox_where.Visible = false;
            this.textBox_where.TextChanged += new System.EventHandler(this.textBox_where_TextChanged);
            // 
            // button_add2
            // 
            this.button_add2.BackColor = System.Drawing.Color.Transparent;
            this.button_add2.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_add2.FlatAppearance.BorderSize = 0;
            this.button_add2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add2.Location = new System.Drawing.Point(460, 0);
            this.button_add2.Name = "button_add2";
            this.button_add2.Size = new System.Drawing.Size(40, 116);
            this.button_add2.TabIndex = 5;
            this.button_add2.Text = "添加";
            this.button_add2.UseVisualStyleBackColor = false;
            this.button_add2.Click += new System.EventHandler(this.button_add1_Click);
            // 
            // button_remove2
            // 
            this.button_remove2.BackColor = System.Drawing.Color.Transparent;
            this.button_remove2.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_remove2.FlatAppearance.BorderSize = 0;
            this.button_remove2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_remove2.Location = new System.Drawing.Point(500, 0);
            this.button_remove2.Name = "button_remove2";
            this.button_remove2.Size = new System.Drawing.Size(40, 116);
            this.button_remove2.TabIndex = 4;
            this.button_remove2.Text = "移除";
            this.button_remove2.UseVisualStyleBackColor = false;
            this.button_remove2.Click += new System.EventHandler(this.button_remove2_Click);
            // 
            // checkedListBox_where
            // 
            this.checkedListBox_where.CheckOnClick = true;
            this.checkedListBox_where.FormattingEnabled = true;
            this.checkedListBox_where.Location = new System.Drawing.Point(212, 5);
            this.checkedListBox_where.Name = "checkedListBox_where";
            this.checkedListBox_where.Size = new System.Drawing.Size(242, 100);
            this.checkedListBox_where.TabIndex = 1;
            this.checkedListBox_where.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_where_SelectedIndexChanged);
            // 
            // comboBox_where
            // 
            this.comboBox_where.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_where.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_where.FormattingEnabled = true;
            this.comboBox_where.Location = new System.Drawing.Point(145, 5);
            this.comboBox_where.Name = "comboBox_where";
            this.comboBox_where.Size = new System.Drawing.Size(65, 20);
            this.comboBox_where.TabIndex = 0;
            this.comboBox_where.SelectedIndexChanged += new System.EventHandler(this.comboBox_where_SelectedIndexChanged);
            // 
            // comboBox_column
            // 
            this.comboBox_column.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_column.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_column.FormattingEnabled = true;
            this.comboBox_column.Location = new System.Drawing.Point(3, 5);
            this.comboBox_column.Name = "comboBox_column";
            this.comboBox_column.Size = new System.Drawing.Size(140, 20);
            this.comboBox_column.TabIndex = 0;
            this.comboBox_column.SelectedIndexChanged += new System.EventHandler(this.comboBox_column_SelectedIndexChanged);
            // 
            // SearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.splitContainer_content);
            this.Name = "SearchItem";
            this.Size = new System.Drawing.Size(540, 165);
            this.splitContainer_content.Panel1.ResumeLayout(false);
            this.splitContainer_content.Panel2.ResumeLayout(false);
            this.splitContainer_content.Panel2.PerformLayout();
            this.splitContainer_content.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Melrorix.MyControl.MyComboBox comboBox_column;
        private Melrorix.MyControl.MyComboBox comboBox_where;
        private System.Windows.Forms.CheckedListBox checkedListBox_where;
        private System.Windows.Forms.Button button_add2;
        private System.Windows.Forms.Button button_remove2;
        public System.Windows.Forms.SplitContainer splitContainer_content;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.Button button_remove;
        private System.Windows.Forms.Label label_value;
        private System.Windows.Forms.Label label_where;
        private System.Windows.Forms.Label label_column;
        private System.Windows.Forms.Label label_Num;
        private Melrorix.MyControl.MyBaseTextBox textBox_where;
    }
}
