namespace Melrorix.Windows
{
    partial class MyNegativeWordAdvanceEdit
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
            this.components = new System.ComponentModel.Container();
            this.pPageSearch = new System.Windows.Forms.Panel();
            this.myDGV_Negative = new System.Windows.Forms.DataGridView();
            this.C_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.C_Planuuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_NegativeWord = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_CpcPlanName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_WordType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btSearch = new Melrorix.MyControl.MyButton();
            this.cbSearch = new Melrorix.MyControl.MyControl.MyCheckBox(this.components);
            this.myButtonModify = new Melrorix.MyControl.MyButton();
            this.SearchTextBox = new Melrorix.MyControl.MyTextBox(this.components);
            this.myButtonDelete = new Melrorix.MyControl.MyButton();
            this.btTabSearchClose = new Melrorix.MyControl.MyButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pPageSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myDGV_Negative)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPageSearch
            // 
            this.pPageSearch.Controls.Add(this.myDGV_Negative);
            this.pPageSearch.Controls.Add(this.panel1);
            this.pPageSearch.Controls.Add(this.btTabSearchClose);
            this.pPageSearch.Controls.Add(this.label1);
            this.pPageSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPageSearch.Location = new System.Drawing.Point(0, 34);
            this.pPageSearch.Margin = new System.Windows.Forms.Padding(0);
            this.pPageSearch.Name = "pPageSearch";
            this.pPageSearch.Size = new System.Drawing.Size(599, 433);
            this.pPageSearch.TabIndex = 2;
            // 
            // myDGV_Negative
            // 
            this.myDGV_Negative.AllowUserToAddRows = false;
            this.myDGV_Negative.BackgroundColor = System.Drawing.Color.White;
            this.myDGV_Negative.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.myDGV_Negative.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_Select,
            this.C_Planuuid,
            this.C_NegativeWord,
            this.C_CpcPlanName,
            this.C_WordType});
            this.myDGV_Negative.Location = new System.Drawing.Point(24, 38);
            this.myDGV_Negative.Name = "myDGV_Negative";
            this.myDGV_Negative.RowHeadersVisible = false;
            this.myDGV_Negative.RowTemplate.Height = 23;
            this.myDGV_Negative.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.myDGV_Negative.ShowEditingIcon = false;
            this.myDGV_Negative.Size = new System.Drawing.Size(550, 317);
            this.myDGV_Negative.TabIndex = 34;
            this.myDGV_Negative.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.myDGV_Negative_CellContentClick);
            this.myDGV_Negative.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.myDGV_Negative_DataBindingComplete);
            // 
            // C_Select
            // 
            this.C_Select.FalseValue = 0;
            this.C_Select.HeaderText = "";
            this.C_Select.Name = "C_Select";
            this.C_Select.TrueValue = 1;
            this.C_Select.Width = 20;
            // 
            // C_Planuuid
            // 
            this.C_Planuuid.DataPropertyName = "Planuuid";
            this.C_Planuuid.HeaderText = "Planuuid";
            this.C_Planuuid.Name = "C_Planuuid";
            this.C_Planuuid.ReadOnly = true;
            this.C_Planuuid.Visible = false;
            // 
            // C_NegativeWord
            // 
            this.C_NegativeWord.DataPropertyName = "NegativeWords";
            this.C_NegativeWord.HeaderText = "否定关键词";
            this.C_NegativeWord.Name = "C_NegativeWord";
            this.C_NegativeWord.ReadOnly = true;
            this.C_NegativeWord.Width = 180;
            // 
            // C_CpcPlanName
            // 
            this.C_CpcPlanName.DataPropertyName = "CpcPlanName";
            this.C_CpcPlanName.HeaderText = "推广计划";
            this.C_CpcPlanName.Name = "C_CpcPlanName";
            this.C_CpcPlanName.ReadOnly = true;
            this.C_CpcPlanName.Width = 200;
            // 
            // C_WordType
            // 
            this.C_WordType.DataPropertyName = "类型";
            this.C_WordType.HeaderText = "类型";
            this.C_WordType.Name = "C_WordType";
            this.C_WordType.ReadOnly = true;
            this.C_WordType.Width = 140;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btSearch);
            this.panel1.Controls.Add(this.cbSearch);
            this.panel1.Controls.Add(this.myButtonModify);
            this.panel1.Controls.Add(this.SearchTextBox);
            this.panel1.Controls.Add(this.myButtonDelete);
            this.panel1.Location = new System.Drawing.Point(22, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(554, 29);
            this.panel1.TabIndex = 33;
            // 
            // btSearch
            // 
            this.btSearch.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btSearch.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSearch.Location = new System.Drawing.Point(410, 3);
            this.btSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btSearch.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(60, 22);
            this.btSearch.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btSearch.TabIndex = 6;
            this.btSearch.Text = "查询";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // cbSearch
            // 
            this.cbSearch.AChilds = null;
            this.cbSearch.AParent = null;
            this.cbSearch.AutoSize = true;
            this.cbSearch.Location = new System.Drawing.Point(480, 6);
            this.cbSearch.Name = "cbSearch";
            this.cbSearch.Size = new System.Drawing.Size(72, 16);
            this.cbSearch.SkipParent = false;
            this.cbSearch.TabIndex = 5;
            this.cbSearch.Text = "精确查找";
            this.cbSearch.UseVisualStyleBackColor = true;
            // 
            // myButtonModify
            // 
            this.myButtonModify.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.myButtonModify.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.myButtonModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButtonModify.Image = global::Melrorix.Windows.Properties.Resources.gridview_update;
            this.myButtonModify.Location = new System.Drawing.Point(99, 2);
            this.myButtonModify.Margin = new System.Windows.Forms.Padding(0);
            this.myButtonModify.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.myButtonModify.Name = "myButtonModify";
            this.myButtonModify.Size = new System.Drawing.Size(60, 22);
            this.myButtonModify.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButtonModify.TabIndex = 4;
            this.myButtonModify.Text = " 修改";
            this.myButtonModify.UseVisualStyleBackColor = true;
            this.myButtonModify.Click += new System.EventHandler(this.myButtonModify_Click);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.BackColorEnter = System.Drawing.Color.FromArgb(180, 220, 255);
            this.SearchTextBox.DefaultValue = null;
            this.SearchTextBox.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.SearchTextBox.Format = "";
            this.SearchTextBox.FormatOut = null;
            this.SearchTextBox.Location = new System.Drawing.Point(189, 4);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(211, 21);
            this.SearchTextBox.TabIndex = 2;
            this.SearchTextBox.Text = origiSearchText;
            // 
            // myButtonDelete
            // 
            this.myButtonDelete.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.myButtonDelete.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.myButtonDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButtonDelete.Image = global::Melrorix.Windows.Properties.Resources.gridview_delete;
            this.myButtonDelete.Location = new System.Drawing.Point(2, 2);
            this.myButtonDelete.Margin = new System.Windows.Forms.Padding(0);
            this.myButtonDelete.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.myButtonDelete.Name = "myButtonDelete";
            this.myButtonDelete.Size = new System.Drawing.Size(60, 22);
            this.myButtonDelete.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButtonDelete.TabIndex = 0;
            this.myButtonDelete.Text = " 删除";
            this.myButtonDelete.UseVisualStyleBackColor = true;
            this.myButtonDelete.Click += new System.EventHandler(this.myButtonDelete_Click);
            // 
            // btTabSearchClose
            // 
            this.btTabSearchClose.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btTabSearchClose.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btTabSearchClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btTabSearchClose.Location = new System.Drawing.Point(245, 390);
            this.btTabSearchClose.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btTabSearchClose.Name = "btTabSearchClose";
            this.btTabSearchClose.Size = new System.Drawing.Size(75, 23);
            this.btTabSearchClose.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btTabSearchClose.TabIndex = 32;
            this.btTabSearchClose.Text = "关 闭";
            this.btTabSearchClose.UseVisualStyleBackColor = true;
            this.btTabSearchClose.Click += new System.EventHandler(this.btTabSearchClose_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(208, 219, 225);
            this.label1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(20, 386);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(559, 1);
            this.label1.TabIndex = 30;
            // 
            // MyNegativeWordAdvanceEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 483);
            this.CloseButton = true;
            this.Controls.Add(this.pPageSearch);
            this.HeaderText = "否词高级编辑";
            this.Name = "MyNegativeWordAdvanceEdit";
            this.Text = "MyNegativeWordAdvanceEdit";
            this.Controls.SetChildIndex(this.pPageSearch, 0);
            this.pPageSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myDGV_Negative)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pPageSearch;
        private System.Windows.Forms.DataGridView myDGV_Negative;
        private System.Windows.Forms.DataGridViewCheckBoxColumn C_Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Planuuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_NegativeWord;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_CpcPlanName;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_WordType;
        private System.Windows.Forms.Panel panel1;
        private Melrorix.MyControl.MyButton btSearch;
        private Melrorix.MyControl.MyControl.MyCheckBox cbSearch;
        private Melrorix.MyControl.MyButton myButtonModify;
        private Melrorix.MyControl.MyTextBox SearchTextBox;
        private Melrorix.MyControl.MyButton myButtonDelete;
        private Melrorix.MyControl.MyButton btTabSearchClose;
        private System.Windows.Forms.Label label1;
    }
}
