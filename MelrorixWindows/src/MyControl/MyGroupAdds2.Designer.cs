namespace Melrorix.Windows.MyControl
{
    partial class MyGroupAdds2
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_top = new System.Windows.Forms.Panel();
            this.label_second = new System.Windows.Forms.Label();
            this.label_first = new System.Windows.Forms.Label();
            this.panel_content = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_all = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel_top = new System.Windows.Forms.FlowLayoutPanel();
            this.label_newplan = new System.Windows.Forms.Label();
            this.panel_plan = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_content = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_group_add = new System.Windows.Forms.Label();
            this.label_show_add = new System.Windows.Forms.Label();
            this.panel_add = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_group_update = new System.Windows.Forms.Label();
            this.label_show_update = new System.Windows.Forms.Label();
            this.panel_update = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_group_error = new System.Windows.Forms.Label();
            this.label_show_error = new System.Windows.Forms.Label();
            this.panel_error = new System.Windows.Forms.Panel();
            this.dataGridView_planname = new Melrorix.MyControl.MyDataGirdView();
            this.C_planname_new = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_content = new Melrorix.MyControl.MyDataGirdView();
            this.C_PlanName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_GroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_pause = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_pause_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myDGV_Group_Update = new Melrorix.MyControl.MyDataGirdView();
            this.C_PlanName_Update = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_GroupName_Update = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Pause_Update = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Price_Update = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGV_content_error = new Melrorix.MyControl.MyDataGirdView();
            this.C_GroupName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Pause2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Price2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel_top.SuspendLayout();
            this.panel_content.SuspendLayout();
            this.flowLayoutPanel_all.SuspendLayout();
            this.flowLayoutPanel_top.SuspendLayout();
            this.panel_plan.SuspendLayout();
            this.flowLayoutPanel_content.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_add.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel_update.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_error.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_planname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_content)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myDGV_Group_Update)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_content_error)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.White;
            this.panel_top.Controls.Add(this.label_second);
            this.panel_top.Controls.Add(this.label_first);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Margin = new System.Windows.Forms.Padding(0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(440, 50);
            this.panel_top.TabIndex = 12;
            // 
            // label_second
            // 
            this.label_second.BackColor = System.Drawing.SystemColors.Control;
            this.label_second.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_second.ForeColor = System.Drawing.Color.White;
            this.label_second.Image = global::Melrorix.Windows.Properties.Resources.Second_page;
            this.label_second.Location = new System.Drawing.Point(132, 14);
            this.label_second.Name = "label_second";
            this.label_second.Size = new System.Drawing.Size(112, 29);
            this.label_second.TabIndex = 4;
            this.label_second.Text = "验证数据";
            this.label_second.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_first
            // 
            this.label_first.BackColor = System.Drawing.Color.Transparent;
            this.label_first.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_first.ForeColor = System.Drawing.Color.White;
            this.label_first.Image = global::Melrorix.Windows.Properties.Resources.first_page2;
            this.label_first.Location = new System.Drawing.Point(10, 14);
            this.label_first.Name = "label_first";
            this.label_first.Size = new System.Drawing.Size(112, 29);
            this.label_first.TabIndex = 3;
            this.label_first.Text = "输入内容";
            this.label_first.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.flowLayoutPanel_all);
            this.panel_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_content.Location = new System.Drawing.Point(0, 50);
            this.panel_content.Margin = new System.Windows.Forms.Padding(0);
            this.panel_content.Name = "panel_content";
            this.panel_content.Size = new System.Drawing.Size(440, 448);
            this.panel_content.TabIndex = 13;
            // 
            // flowLayoutPanel_all
            // 
            this.flowLayoutPanel_all.Controls.Add(this.flowLayoutPanel_top);
            this.flowLayoutPanel_all.Controls.Add(this.flowLayoutPanel_content);
            this.flowLayoutPanel_all.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_all.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel_all.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_all.Name = "flowLayoutPanel_all";
            this.flowLayoutPanel_all.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.flowLayoutPanel_all.Size = new System.Drawing.Size(440, 448);
            this.flowLayoutPanel_all.TabIndex = 20;
            // 
            // flowLayoutPanel_top
            // 
            this.flowLayoutPanel_top.Controls.Add(this.label_newplan);
            this.flowLayoutPanel_top.Controls.Add(this.panel_plan);
            this.flowLayoutPanel_top.Location = new System.Drawing.Point(10, 0);
            this.flowLayoutPanel_top.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_top.Name = "flowLayoutPanel_top";
            this.flowLayoutPanel_top.Size = new System.Drawing.Size(400, 120);
            this.flowLayoutPanel_top.TabIndex = 20;
            // 
            // label_newplan
            // 
            this.label_newplan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label_newplan.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_newplan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_newplan.Location = new System.Drawing.Point(3, 0);
            this.label_newplan.Name = "label_newplan";
            this.label_newplan.Size = new System.Drawing.Size(370, 20);
            this.label_newplan.TabIndex = 19;
            this.label_newplan.Text = "新建推广计划";
            this.label_newplan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_plan
            // 
            this.panel_plan.Controls.Add(this.dataGridView_planname);
            this.panel_plan.Location = new System.Drawing.Point(3, 23);
            this.panel_plan.Name = "panel_plan";
            this.panel_plan.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panel_plan.Size = new System.Drawing.Size(396, 97);
            this.panel_plan.TabIndex = 20;
            // 
            // flowLayoutPanel_content
            // 
            this.flowLayoutPanel_content.Controls.Add(this.panel1);
            this.flowLayoutPanel_content.Controls.Add(this.panel_add);
            this.flowLayoutPanel_content.Controls.Add(this.panel3);
            this.flowLayoutPanel_content.Controls.Add(this.panel_update);
            this.flowLayoutPanel_content.Controls.Add(this.panel2);
            this.flowLayoutPanel_content.Controls.Add(this.panel_error);
            this.flowLayoutPanel_content.Location = new System.Drawing.Point(10, 120);
            this.flowLayoutPanel_content.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel_content.Name = "flowLayoutPanel_content";
            this.flowLayoutPanel_content.Size = new System.Drawing.Size(400, 328);
            this.flowLayoutPanel_content.TabIndex = 19;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_group_add);
            this.panel1.Controls.Add(this.label_show_add);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 20);
            this.panel1.TabIndex = 21;
            // 
            // label_group_add
            // 
            this.label_group_add.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_group_add.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_group_add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_group_add.Location = new System.Drawing.Point(10, 0);
            this.label_group_add.Name = "label_group_add";
            this.label_group_add.Size = new System.Drawing.Size(390, 20);
            this.label_group_add.TabIndex = 17;
            this.label_group_add.Text = "新建推广组：0个";
            this.label_group_add.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_group_add.Click += new System.EventHandler(this.Lbl_newgroup_Click);
            // 
            // label_show_add
            // 
            this.label_show_add.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_show_add.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_show_add.Image = global::Melrorix.Windows.Properties.Resources.fuhao_jian;
            this.label_show_add.Location = new System.Drawing.Point(0, 0);
            this.label_show_add.Name = "label_show_add";
            this.label_show_add.Size = new System.Drawing.Size(10, 20);
            this.label_show_add.TabIndex = 15;
            this.label_show_add.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_show_add.Click += new System.EventHandler(this.label_show_Click);
            // 
            // panel_add
            // 
            this.panel_add.Controls.Add(this.DGV_content);
            this.panel_add.Location = new System.Drawing.Point(0, 26);
            this.panel_add.Margin = new System.Windows.Forms.Padding(0);
            this.panel_add.Name = "panel_add";
            this.panel_add.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panel_add.Size = new System.Drawing.Size(400, 77);
            this.panel_add.TabIndex = 16;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label_group_update);
            this.panel3.Controls.Add(this.label_show_update);
            this.panel3.Location = new System.Drawing.Point(3, 106);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 20);
            this.panel3.TabIndex = 20;
            // 
            // label_group_update
            // 
            this.label_group_update.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_group_update.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_group_update.Location = new System.Drawing.Point(10, 0);
            this.label_group_update.Name = "label_group_update";
            this.label_group_update.Size = new System.Drawing.Size(390, 20);
            this.label_group_update.TabIndex = 25;
            this.label_group_update.Text = "更新的推广组：0个";
            this.label_group_update.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_show_update
            // 
            this.label_show_update.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_show_update.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_show_update.Image = global::Melrorix.Windows.Properties.Resources.fuhao_jia;
            this.label_show_update.Location = new System.Drawing.Point(0, 0);
            this.label_show_update.Name = "label_show_update";
            this.label_show_update.Size = new System.Drawing.Size(10, 20);
            this.label_show_update.TabIndex = 23;
            this.label_show_update.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_show_update.Click += new System.EventHandler(this.label_show_Click);
            // 
            // panel_update
            // 
            this.panel_update.Controls.Add(this.myDGV_Group_Update);
            this.panel_update.Location = new System.Drawing.Point(0, 129);
            this.panel_update.Margin = new System.Windows.Forms.Padding(0);
            this.panel_update.Name = "panel_update";
            this.panel_update.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panel_update.Size = new System.Drawing.Size(400, 78);
            this.panel_update.TabIndex = 26;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label_group_error);
            this.panel2.Controls.Add(this.label_show_error);
            this.panel2.Location = new System.Drawing.Point(3, 210);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 20);
            this.panel2.TabIndex = 22;
            // 
            // label_group_error
            // 
            this.label_group_error.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_group_error.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_group_error.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_group_error.Location = new System.Drawing.Point(10, 0);
            this.label_group_error.Name = "label_group_error";
            this.label_group_error.Size = new System.Drawing.Size(390, 20);
            this.label_group_error.TabIndex = 19;
            this.label_group_error.Text = "忽略的推广组（无法被识别或错误）：0 个";
            this.label_group_error.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_group_error.Click += new System.EventHandler(this.Lbl_donotgroup_Click);
            // 
            // label_show_error
            // 
            this.label_show_error.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_show_error.Font = new System.Drawing.Font("SimSun", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_show_error.Image = global::Melrorix.Windows.Properties.Resources.fuhao_jia;
            this.label_show_error.Location = new System.Drawing.Point(0, 0);
            this.label_show_error.Name = "label_show_error";
            this.label_show_error.Size = new System.Drawing.Size(10, 20);
            this.label_show_error.TabIndex = 18;
            this.label_show_error.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_show_error.Click += new System.EventHandler(this.label_show_Click);
            // 
            // panel_error
            // 
            this.panel_error.Controls.Add(this.DGV_content_error);
            this.panel_error.Location = new System.Drawing.Point(0, 233);
            this.panel_error.Margin = new System.Windows.Forms.Padding(0);
            this.panel_error.Name = "panel_error";
            this.panel_error.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.panel_error.Size = new System.Drawing.Size(400, 84);
            this.panel_error.TabIndex = 20;
            // 
            // dataGridView_planname
            // 
            this.dataGridView_planname.AllowUserToAddRows = false;
            this.dataGridView_planname.AllowUserToDeleteRows = false;
            this.dataGridView_planname.AllowUserToResizeColumns = false;
            this.dataGridView_planname.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_planname.ColumnHeadersHeight = 24;
            this.dataGridView_planname.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_planname_new});
            this.dataGridView_planname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_planname.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.dataGridView_planname.Location = new System.Drawing.Point(20, 0);
            this.dataGridView_planname.Name = "dataGridView_planname";
            this.dataGridView_planname.RowHeadersVisible = false;
            this.dataGridView_planname.RowTemplate.Height = 23;
            this.dataGridView_planname.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_planname.ShowEditingIcon = false;
            this.dataGridView_planname.Size = new System.Drawing.Size(376, 97);
            this.dataGridView_planname.TabIndex = 21;
            this.dataGridView_planname.VirtualMode = true;
            this.dataGridView_planname.Paint += new System.Windows.Forms.PaintEventHandler(this.myDataGirdView1_Paint);
            // 
            // C_planname_new
            // 
            this.C_planname_new.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.C_planname_new.HeaderText = "推广计划";
            this.C_planname_new.Name = "C_planname_new";
            // 
            // DGV_content
            // 
            this.DGV_content.AllowUserToAddRows = false;
            this.DGV_content.AllowUserToDeleteRows = false;
            this.DGV_content.BackgroundColor = System.Drawing.Color.White;
            this.DGV_content.ColumnHeadersHeight = 24;
            this.DGV_content.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_PlanName,
            this.C_GroupName,
            this.C_pause,
            this.C_Price,
            this.C_pause_value});
            this.DGV_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_content.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.DGV_content.Location = new System.Drawing.Point(20, 0);
            this.DGV_content.Name = "DGV_content";
            this.DGV_content.RowHeadersVisible = false;
            this.DGV_content.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.DGV_content.RowTemplate.Height = 23;
            this.DGV_content.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_content.ShowEditingIcon = false;
            this.DGV_content.Size = new System.Drawing.Size(380, 77);
            this.DGV_content.TabIndex = 18;
            this.DGV_content.VirtualMode = true;
            this.DGV_content.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_content_DataBindingComplete);
            this.DGV_content.Paint += new System.Windows.Forms.PaintEventHandler(this.myDataGirdView1_Paint);
            // 
            // C_PlanName
            // 
            this.C_PlanName.DataPropertyName = "PlanName";
            this.C_PlanName.HeaderText = "推广计划";
            this.C_PlanName.Name = "C_PlanName";
            this.C_PlanName.ReadOnly = true;
            // 
            // C_GroupName
            // 
            this.C_GroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.C_GroupName.DataPropertyName = "GroupName";
            this.C_GroupName.HeaderText = "推广组";
            this.C_GroupName.Name = "C_GroupName";
            this.C_GroupName.ReadOnly = true;
            // 
            // C_pause
            // 
            this.C_pause.DataPropertyName = "PauseStr";
            this.C_pause.HeaderText = "暂停";
            this.C_pause.Name = "C_pause";
            this.C_pause.ReadOnly = true;
            // 
            // C_Price
            // 
            this.C_Price.DataPropertyName = "Price";
            this.C_Price.HeaderText = "组出价";
            this.C_Price.Name = "C_Price";
            this.C_Price.ReadOnly = true;
            // 
            // C_pause_value
            // 
            this.C_pause_value.DataPropertyName = "Pause";
            this.C_pause_value.HeaderText = "";
            this.C_pause_value.Name = "C_pause_value";
            this.C_pause_value.ReadOnly = true;
            this.C_pause_value.Visible = false;
            // 
            // myDGV_Group_Update
            // 
            this.myDGV_Group_Update.AllowUserToAddRows = false;
            this.myDGV_Group_Update.AllowUserToDeleteRows = false;
            this.myDGV_Group_Update.BackgroundColor = System.Drawing.Color.White;
            this.myDGV_Group_Update.ColumnHeadersHeight = 24;
            this.myDGV_Group_Update.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_PlanName_Update,
            this.C_GroupName_Update,
            this.C_Pause_Update,
            this.C_Price_Update});
            this.myDGV_Group_Update.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myDGV_Group_Update.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.myDGV_Group_Update.Location = new System.Drawing.Point(20, 0);
            this.myDGV_Group_Update.Name = "myDGV_Group_Update";
            this.myDGV_Group_Update.RowHeadersVisible = false;
            this.myDGV_Group_Update.RowHeadersWidth = 24;
            this.myDGV_Group_Update.RowTemplate.Height = 23;
            this.myDGV_Group_Update.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.myDGV_Group_Update.ShowEditingIcon = false;
            this.myDGV_Group_Update.Size = new System.Drawing.Size(380, 78);
            this.myDGV_Group_Update.TabIndex = 19;
            this.myDGV_Group_Update.VirtualMode = true;
            this.myDGV_Group_Update.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.myDGV_Group_Update_DataBindingComplete);
            // 
            // C_PlanName_Update
            // 
            this.C_PlanName_Update.DataPropertyName = "PlanName";
            this.C_PlanName_Update.FillWeight = 120F;
            this.C_PlanName_Update.HeaderText = "推广计划";
            this.C_PlanName_Update.Name = "C_PlanName_Update";
            this.C_PlanName_Update.ReadOnly = true;
            this.C_PlanName_Update.Width = 120;
            // 
            // C_GroupName_Update
            // 
            this.C_GroupName_Update.DataPropertyName = "GroupName";
            this.C_GroupName_Update.HeaderText = "推广组";
            this.C_GroupName_Update.Name = "C_GroupName_Update";
            // 
            // C_Pause_Update
            // 
            this.C_Pause_Update.DataPropertyName = "PauseStr";
            this.C_Pause_Update.HeaderText = "暂停";
            this.C_Pause_Update.Name = "C_Pause_Update";
            this.C_Pause_Update.ReadOnly = true;
            // 
            // C_Price_Update
            // 
            this.C_Price_Update.DataPropertyName = "Price";
            this.C_Price_Update.HeaderText = "组出价";
            this.C_Price_Update.Name = "C_Price_Update";
            this.C_Price_Update.ReadOnly = true;
            // 
            // DGV_content_error
            // 
            this.DGV_content_error.AllowUserToAddRows = false;
            this.DGV_content_error.AllowUserToDeleteRows = false;
            this.DGV_content_error.BackgroundColor = System.Drawing.Color.White;
            this.DGV_content_error.ColumnHeadersHeight = 24;
            this.DGV_content_error.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_GroupName2,
            this.C_Pause2,
            this.C_Price2,
            this.C_Message});
            this.DGV_content_error.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_content_error.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.DGV_content_error.Location = new System.Drawing.Point(20, 0);
            this.DGV_content_error.Name = "DGV_content_error";
            this.DGV_content_error.RowHeadersVisible = false;
            this.DGV_content_error.RowHeadersWidth = 24;
            this.DGV_content_error.RowTemplate.Height = 23;
            this.DGV_content_error.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV_content_error.ShowEditingIcon = false;
            this.DGV_content_error.Size = new System.Drawing.Size(380, 84);
            this.DGV_content_error.TabIndex = 19;
            this.DGV_content_error.VirtualMode = true;
            this.DGV_content_error.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGV_content_error_CellFormatting);
            this.DGV_content_error.Paint += new System.Windows.Forms.PaintEventHandler(this.myDataGirdView1_Paint);
            // 
            // C_GroupName2
            // 
            this.C_GroupName2.DataPropertyName = "GroupName";
            this.C_GroupName2.FillWeight = 120F;
            this.C_GroupName2.HeaderText = "推广组";
            this.C_GroupName2.Name = "C_GroupName2";
            this.C_GroupName2.ReadOnly = true;
            this.C_GroupName2.Width = 120;
            // 
            // C_Pause2
            // 
            this.C_Pause2.DataPropertyName = "PauseStr";
            this.C_Pause2.HeaderText = "暂停";
            this.C_Pause2.Name = "C_Pause2";
            this.C_Pause2.ReadOnly = true;
            // 
            // C_Price2
            // 
            this.C_Price2.DataPropertyName = "Price";
            this.C_Price2.HeaderText = "组出价";
            this.C_Price2.Name = "C_Price2";
            this.C_Price2.ReadOnly = true;
            // 
            // C_Message
            // 
            this.C_Message.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.C_Message.DataPropertyName = "ErrorType";
            this.C_Message.HeaderText = "原因";
            this.C_Message.Name = "C_Message";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "PlanName";
            this.dataGridViewTextBoxColumn1.HeaderText = "推广计划";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "GroupName";
            this.dataGridViewTextBoxColumn2.HeaderText = "推广组";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "PauseStr";
            this.dataGridViewTextBoxColumn3.HeaderText = "暂停";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Price";
            this.dataGridViewTextBoxColumn4.FillWeight = 60F;
            this.dataGridViewTextBoxColumn4.HeaderText = "组出价";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 60;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Pause";
            this.dataGridViewTextBoxColumn5.FillWeight = 60F;
            this.dataGridViewTextBoxColumn5.HeaderText = "";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            this.dataGridViewTextBoxColumn5.Width = 60;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.DataPropertyName = "PlanName";
            this.dataGridViewTextBoxColumn6.HeaderText = "推广计划";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn7.DataPropertyName = "GroupName";
            this.dataGridViewTextBoxColumn7.HeaderText = "推广组";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "PauseStr";
            this.dataGridViewTextBoxColumn8.FillWeight = 60F;
            this.dataGridViewTextBoxColumn8.HeaderText = "启用/暂停";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 60;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "priceStr";
            this.dataGridViewTextBoxColumn9.FillWeight = 60F;
            this.dataGridViewTextBoxColumn9.HeaderText = "组出价";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 60;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "true";
            this.dataGridViewTextBoxColumn10.HeaderText = "";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Visible = false;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Visible = false;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn2.DataPropertyName = "states";
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Width = 40;
            // 
            // MyGroupAdds2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 12);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel_content);
            this.Controls.Add(this.panel_top);
            this.Name = "MyGroupAdds2";
            this.Size = new System.Drawing.Size(440, 498);
            this.panel_top.ResumeLayout(false);
            this.panel_content.ResumeLayout(false);
            this.flowLayoutPanel_all.ResumeLayout(false);
            this.flowLayoutPanel_top.ResumeLayout(false);
            this.panel_plan.ResumeLayout(false);
            this.flowLayoutPanel_content.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_add.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel_update.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel_error.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_planname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_content)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myDGV_Group_Update)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_content_error)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel_content;
        private System.Windows.Forms.Label label_show_add;
        private System.Windows.Forms.Label label_second;
        private System.Windows.Forms.Label label_first;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_content;
        private System.Windows.Forms.Panel panel_add;
        private System.Windows.Forms.Label label_group_add;
        private System.Windows.Forms.Panel panel_error;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_top;
        private System.Windows.Forms.Label label_newplan;
        private System.Windows.Forms.Panel panel_plan;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_planname_new;
        private Melrorix.MyControl.MyDataGirdView dataGridView_planname;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private Melrorix.MyControl.MyDataGirdView DGV_content;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Melrorix.MyControl.MyDataGirdView DGV_content_error;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_PlanName;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_GroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_pause;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_pause_value;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_GroupName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Pause2;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Price2;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Message;
        private System.Windows.Forms.Label label_show_update;
        private System.Windows.Forms.Label label_group_update;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel_update;
        private Melrorix.MyControl.MyDataGirdView myDGV_Group_Update;
        private System.Windows.Forms.Label label_group_error;
        private System.Windows.Forms.Label label_show_error;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_PlanName_Update;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_GroupName_Update;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Pause_Update;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Price_Update;


    }
}
