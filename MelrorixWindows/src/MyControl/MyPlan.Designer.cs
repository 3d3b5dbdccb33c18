namespace Melrorix.Windows.MyControl
{
    partial class MyPlan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox_top = new System.Windows.Forms.Panel();
            this.lbCount = new System.Windows.Forms.Label();
            this.button_add = new Melrorix.MyControl.MyButton();
            this.button_restore = new Melrorix.MyControl.MyButton();
            this.button_Replace = new Melrorix.MyControl.MyButton();
            this.btPreSuf = new Melrorix.MyControl.MyButton();
            this.btNegwordsAdvancedEdit = new Melrorix.MyControl.MyButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.myDGV_plans = new Melrorix.MyControl.MyDataGirdView();
            this.C_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Img = new System.Windows.Forms.DataGridViewImageColumn();
            this.C_LocalState = new System.Windows.Forms.DataGridViewImageColumn();
            this.C_CpcPlanName = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Status = new Melrorix.MyControl.MyDataGridViewTextBoxColumn();
            this.C_Budget = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_MobilePriceRate = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_ScheduleStates = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_RegionsStates = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_NegativeWordsStates = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Pause = new Melrorix.MyControl.MyDataGridViewImageDropDownColumn();
            this.C_joinUnion = new Melrorix.MyControl.MyDataGridViewImageDropDownColumn();
            this.C_RCost = new Melrorix.MyControl.MyDataGridViewTextBoxColumn();
            this.C_RClick = new Melrorix.MyControl.MyDataGridViewTextBoxColumn();
            this.C_RImpression = new Melrorix.MyControl.MyDataGridViewTextBoxColumn();
            this.C_RCtr = new Melrorix.MyControl.MyDataGridViewTextBoxColumn();
            this.groupBox_top.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myDGV_plans)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_top
            // 
            this.groupBox_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.groupBox_top.Controls.Add(this.lbCount);
            this.groupBox_top.Controls.Add(this.btNegwordsAdvancedEdit);
            this.groupBox_top.Controls.Add(this.btPreSuf);
            this.groupBox_top.Controls.Add(this.button_Replace);
            this.groupBox_top.Controls.Add(this.button_restore);
            this.groupBox_top.Controls.Add(this.button_add);
            this.groupBox_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_top.Location = new System.Drawing.Point(0, 0);
            this.groupBox_top.Name = "groupBox_top";
            this.groupBox_top.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.groupBox_top.Size = new System.Drawing.Size(684, 25);
            this.groupBox_top.TabIndex = 0;
            // 
            // button_add
            // 
            this.button_add.AutoSize = true;
            this.button_add.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.button_add.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_add.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_add.FlatAppearance.BorderSize = 0;
            this.button_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add.Image = global::Melrorix.Windows.Properties.Resources.icon_add;
            this.button_add.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_add.Name = "button_add";
            this.button_add.Padding = new System.Windows.Forms.Padding(3);
            this.button_add.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_add.TabIndex = 1;
            this.button_add.TabStop = false;
            this.button_add.Text = "添加";
            this.button_add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_restore
            // 
            this.button_restore.AutoSize = true;
            this.button_restore.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.button_restore.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_restore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_restore.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_restore.FlatAppearance.BorderSize = 0;
            this.button_restore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_restore.Image = global::Melrorix.Windows.Properties.Resources.icon_restore;
            this.button_restore.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_restore.Name = "button_restore";
            this.button_restore.Padding = new System.Windows.Forms.Padding(3);
            this.button_restore.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_restore.TabIndex = 2;
            this.button_restore.TabStop = false;
            this.button_restore.Text = "还原";
            this.button_restore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_restore.UseVisualStyleBackColor = true;
            this.button_restore.Click += new System.EventHandler(this.button_restore_Click);
            // 
            // button_Replace
            // 
            this.button_Replace.AutoSize = true;
            this.button_Replace.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.button_Replace.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_Replace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Replace.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_Replace.FlatAppearance.BorderSize = 0;
            this.button_Replace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Replace.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_Replace.Name = "button_Replace";
            this.button_Replace.Padding = new System.Windows.Forms.Padding(3);
            this.button_Replace.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_Replace.TabIndex = 3;
            this.button_Replace.TabStop = false;
            this.button_Replace.Text = "文字替换";
            this.button_Replace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_Replace.UseVisualStyleBackColor = true;
            this.button_Replace.Click += new System.EventHandler(this.button_Replace_Click);
            // 
            // btPreSuf
            // 
            this.btPreSuf.AutoSize = true;
            this.btPreSuf.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btPreSuf.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btPreSuf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPreSuf.Dock = System.Windows.Forms.DockStyle.Left;
            this.btPreSuf.FlatAppearance.BorderSize = 0;
            this.btPreSuf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPreSuf.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btPreSuf.Name = "btPreSuf";
            this.btPreSuf.Padding = new System.Windows.Forms.Padding(3);
            this.btPreSuf.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btPreSuf.TabIndex = 4;
            this.btPreSuf.TabStop = false;
            this.btPreSuf.Text = "前后缀添加";
            this.btPreSuf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPreSuf.UseVisualStyleBackColor = true;
            this.btPreSuf.Click += new System.EventHandler(this.btPreSuf_Click);
            // 
            // btNegwordsAdvancedEdit
            // 
            this.btNegwordsAdvancedEdit.AutoSize = true;
            this.btNegwordsAdvancedEdit.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btNegwordsAdvancedEdit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btNegwordsAdvancedEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNegwordsAdvancedEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btNegwordsAdvancedEdit.FlatAppearance.BorderSize = 0;
            this.btNegwordsAdvancedEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btNegwordsAdvancedEdit.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btNegwordsAdvancedEdit.Name = "btNegwordsAdvancedEdit";
            this.btNegwordsAdvancedEdit.Padding = new System.Windows.Forms.Padding(3);
            this.btNegwordsAdvancedEdit.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btNegwordsAdvancedEdit.TabIndex = 5;
            this.btNegwordsAdvancedEdit.TabStop = false;
            this.btNegwordsAdvancedEdit.Text = "否定关键词高级编辑";
            this.btNegwordsAdvancedEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNegwordsAdvancedEdit.UseVisualStyleBackColor = true;
            this.btNegwordsAdvancedEdit.Click += new System.EventHandler(this.btNegwordsAdvancedEdit_Click);
            // 
            // lbCount
            // 
            this.lbCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbCount.Location = new System.Drawing.Point(583, 0);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(101, 25);
            this.lbCount.TabIndex = 10;
            this.lbCount.Text = "0/0";
            this.lbCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.myDGV_plans);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 487);
            this.panel1.TabIndex = 1;
            // 
            // myDGV_plans
            // 
            this.myDGV_plans.AllowUserToAddRows = false;
            this.myDGV_plans.AllowUserToDeleteRows = false;
            this.myDGV_plans.AllowUserToOrderColumns = true;
            this.myDGV_plans.AllowUserToResizeRows = false;
            this.myDGV_plans.BackgroundColor = System.Drawing.Color.White;
            this.myDGV_plans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.myDGV_plans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_ID,
            this.C_Img,
            this.C_LocalState,
            this.C_CpcPlanName,
            this.C_Status,
            this.C_Budget,
            this.C_MobilePriceRate,
            this.C_ScheduleStates,
            this.C_RegionsStates,
            this.C_NegativeWordsStates,
            this.C_Pause,
            this.C_joinUnion,
            this.C_RCost,
            this.C_RClick,
            this.C_RImpression,
            this.C_RCtr});
            this.myDGV_plans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myDGV_plans.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.myDGV_plans.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(223)))), ((int)(((byte)(226)))));
            this.myDGV_plans.Location = new System.Drawing.Point(0, 0);
            this.myDGV_plans.Name = "myDGV_plans";
            this.myDGV_plans.RowHeadersVisible = false;
            this.myDGV_plans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.myDGV_plans.ShowEditingIcon = false;
            this.myDGV_plans.Size = new System.Drawing.Size(684, 487);
            this.myDGV_plans.TabIndex = 0;
            this.myDGV_plans.VirtualMode = true;
            this.myDGV_plans.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.myDGV_plans_CellFormatting);
            this.myDGV_plans.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.myDGV_plans_CellMouseClick);
            this.myDGV_plans.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.myDGV_plans_CellMouseDoubleClick);
            this.myDGV_plans.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.myDGV_plans_CellMouseDown);
            this.myDGV_plans.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.myDGV_plans_CellValueNeeded);
            this.myDGV_plans.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.myDGV_plans_CellValuePushed);
            this.myDGV_plans.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.myDGV_plans_EditingControlShowing);
            this.myDGV_plans.SelectionChanged += new System.EventHandler(this.myDGV_plans_SelectionChanged);
            // 
            // C_ID
            // 
            this.C_ID.DataPropertyName = "Planuuid";
            this.C_ID.HeaderText = "";
            this.C_ID.Name = "C_ID";
            this.C_ID.ReadOnly = true;
            this.C_ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_ID.Visible = false;
            // 
            // C_Img
            // 
            this.C_Img.DataPropertyName = "Tag";
            this.C_Img.HeaderText = "";
            this.C_Img.Image = global::Melrorix.Windows.Properties.Resources.gridview_none;
            this.C_Img.Name = "C_Img";
            this.C_Img.ReadOnly = true;
            this.C_Img.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Img.Width = 26;
            // 
            // C_LocalState
            // 
            this.C_LocalState.DataPropertyName = "LocalState";
            this.C_LocalState.HeaderText = "";
            this.C_LocalState.Image = global::Melrorix.Windows.Properties.Resources.gridview_none;
            this.C_LocalState.Name = "C_LocalState";
            this.C_LocalState.ReadOnly = true;
            this.C_LocalState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_LocalState.Width = 26;
            // 
            // C_CpcPlanName
            // 
            this.C_CpcPlanName.DataPropertyName = "CpcPlanName";
            this.C_CpcPlanName.HeaderText = "推广计划名称";
            this.C_CpcPlanName.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_CpcPlanName.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_CpcPlanName.Name = "C_CpcPlanName";
            this.C_CpcPlanName.ReadOnly = false;
            this.C_CpcPlanName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_CpcPlanName.Width = 180;
            // 
            // C_Status
            // 
            this.C_Status.DataPropertyName = "Status";
            this.C_Status.HeaderText = "状态";
            this.C_Status.Name = "C_Status";
            this.C_Status.ReadOnly = true;
            this.C_Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Status.Width = 90;
            // 
            // C_Budget
            // 
            this.C_Budget.DataPropertyName = "Budget";
            this.C_Budget.HeaderText = "每日预算";
            this.C_Budget.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Budget.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Budget.Name = "C_Budget";
            this.C_Budget.ReadOnly = false;
            this.C_Budget.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Budget.Width = 90;
            // 
            // C_MobilePriceRate
            // 
            this.C_MobilePriceRate.DataPropertyName = "MobilePriceRate";
            this.C_MobilePriceRate.HeaderText = "移动出价比例";
            this.C_MobilePriceRate.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_MobilePriceRate.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_MobilePriceRate.Name = "C_MobilePriceRate";
            this.C_MobilePriceRate.ReadOnly = false;
            this.C_MobilePriceRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_MobilePriceRate.Width = 100;
            // 
            // C_ScheduleStates
            // 
            this.C_ScheduleStates.DataPropertyName = "Schedule";
            this.C_ScheduleStates.HeaderText = "推广时段";
            this.C_ScheduleStates.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_ScheduleStates.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_ScheduleStates.Name = "C_ScheduleStates";
            this.C_ScheduleStates.ReadOnly = true;
            this.C_ScheduleStates.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_ScheduleStates.Width = 100;
            // 
            // C_RegionsStates
            // 
            this.C_RegionsStates.DataPropertyName = "Regions";
            this.C_RegionsStates.HeaderText = "推广地域";
            this.C_RegionsStates.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_RegionsStates.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_RegionsStates.Name = "C_RegionsStates";
            this.C_RegionsStates.ReadOnly = true;
            this.C_RegionsStates.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_RegionsStates.Width = 100;
            // 
            // C_NegativeWordsStates
            // 
            this.C_NegativeWordsStates.DataPropertyName = "NegativeWords";
            this.C_NegativeWordsStates.HeaderText = "否定关键词";
            this.C_NegativeWordsStates.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_NegativeWordsStates.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_NegativeWordsStates.Name = "C_NegativeWordsStates";
            this.C_NegativeWordsStates.ReadOnly = true;
            this.C_NegativeWordsStates.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_NegativeWordsStates.Width = 100;
            // 
            // C_Pause
            // 
            this.C_Pause.DataPropertyName = "Pause";
            this.C_Pause.HeaderText = "启用/暂停";
            this.C_Pause.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Pause.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Pause.Name = "C_Pause";
            this.C_Pause.ReadOnly = false;
            this.C_Pause.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Pause.Width = 85;
            // 
            // C_joinUnion
            // 
            this.C_joinUnion.DataPropertyName = "JoinUnion";
            this.C_joinUnion.HeaderText = "网盟推广";
            this.C_joinUnion.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_joinUnion.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_joinUnion.Name = "C_joinUnion";
            this.C_joinUnion.ReadOnly = false;
            this.C_joinUnion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_joinUnion.Width = 85;
            // 
            // C_RCost
            // 
            this.C_RCost.DataPropertyName = "RCost";
            this.C_RCost.HeaderText = "消费";
            this.C_RCost.Name = "C_RCost";
            this.C_RCost.ReadOnly = true;
            this.C_RCost.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_RCost.Width = 80;
            // 
            // C_RClick
            // 
            this.C_RClick.DataPropertyName = "RClick";
            this.C_RClick.HeaderText = "点击";
            this.C_RClick.Name = "C_RClick";
            this.C_RClick.ReadOnly = true;
            this.C_RClick.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_RClick.Width = 80;
            // 
            // C_RImpression
            // 
            this.C_RImpression.DataPropertyName = "RImpression";
            this.C_RImpression.HeaderText = "展现";
            this.C_RImpression.Name = "C_RImpression";
            this.C_RImpression.ReadOnly = true;
            this.C_RImpression.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_RImpression.Width = 80;
            // 
            // C_RCtr
            // 
            this.C_RCtr.DataPropertyName = "RCtr";
            this.C_RCtr.HeaderText = "点击率";
            this.C_RCtr.Name = "C_RCtr";
            this.C_RCtr.ReadOnly = true;
            this.C_RCtr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_RCtr.Width = 80;
            // 
            // MyPlan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox_top);
            this.Name = "MyPlan";
            this.Size = new System.Drawing.Size(684, 512);
            this.groupBox_top.ResumeLayout(false);
            this.groupBox_top.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myDGV_plans)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel groupBox_top;
        private System.Windows.Forms.Label lbCount;
        private Melrorix.MyControl.MyButton button_add;
        private Melrorix.MyControl.MyButton button_restore;
        private Melrorix.MyControl.MyButton button_Replace;
        private Melrorix.MyControl.MyButton btPreSuf;
        private Melrorix.MyControl.MyButton btNegwordsAdvancedEdit;
        private System.Windows.Forms.Panel panel1;
        public Melrorix.MyControl.MyDataGirdView myDGV_plans;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_ID;
        private System.Windows.Forms.DataGridViewImageColumn C_Img;
        private System.Windows.Forms.DataGridViewImageColumn C_LocalState;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_CpcPlanName;
        private Melrorix.MyControl.MyDataGridViewTextBoxColumn C_Status;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_Budget;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_MobilePriceRate;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_ScheduleStates;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_RegionsStates;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_NegativeWordsStates;
        private Melrorix.MyControl.MyDataGridViewImageDropDownColumn C_Pause;
        private Melrorix.MyControl.MyDataGridViewImageDropDownColumn C_joinUnion;
        private Melrorix.MyControl.MyDataGridViewTextBoxColumn C_RCost;
        private Melrorix.MyControl.MyDataGridViewTextBoxColumn C_RClick;
        private Melrorix.MyControl.MyDataGridViewTextBoxColumn C_RImpression;
        private Melrorix.MyControl.MyDataGridViewTextBoxColumn C_RCtr;
    }
}
