namespace Melrorix.Windows
{
    partial class MyKeyWordRecommend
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

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_save = new Melrorix.MyControl.MyButton();
            this.button_cancel = new Melrorix.MyControl.MyButton();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.tabControl_Custom = new Melrorix.MyControl.MyControl.TabControlButton();
            this.tabControl_SeedWord = new Melrorix.MyControl.MyControl.TabControlButton();
            this.tabControlBarBackGround1 = new Melrorix.MyControl.MyControl.TabControlBarBackGround();
            this.textBox_keys = new Melrorix.MyControl.NoRichTextBoxUC();
            this.label1_Warning = new System.Windows.Forms.Label();
            this.myButton_Add = new Melrorix.MyControl.MyButton();
            this.comboBox_MathType = new Melrorix.MyControl.MyComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabControl1 = new Melrorix.MyControl.MyTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.showProcessBarCustom = new Melrorix.Windows.Recommend.ShowProcessBar();
            this.label8 = new System.Windows.Forms.Label();
            this.CustemWordRecommendFilter = new Melrorix.Windows.Recommend.RecommendFilter();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.myCustomWordDataGV = new Melrorix.MyControl.MyDataGirdView();
            this.Column_CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_Keyword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Plan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_BroadPV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Competition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myButton_CustomWord_Download = new Melrorix.MyControl.MyButton();
            this.cb_CustomWord_SelectAll = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.showProcessBarSeed = new Melrorix.Windows.Recommend.ShowProcessBar();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.myComboBox_keywordSeeds = new Melrorix.MyControl.MyComboBox();
            this.myTextBox_KeywordSeed = new Melrorix.MyControl.MyTextBox(this.components);
            this.mySeedWordDataGV = new Melrorix.MyControl.MyDataGirdView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.myButton_SeedWord_Download = new Melrorix.MyControl.MyButton();
            this.cb_SeedWord_SelectAll = new System.Windows.Forms.CheckBox();
            this.myButton_Seed = new Melrorix.MyControl.MyButton();
            this.SeedWordRecommendFilter = new Melrorix.Windows.Recommend.RecommendFilter();
            this.label_mess = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolTip_MSGShow = new System.Windows.Forms.ToolTip(this.components);
            this.mainPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myCustomWordDataGV)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mySeedWordDataGV)).BeginInit();
            this.SuspendLayout();
            // 
            // button_save
            // 
            this.button_save.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.button_save.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.button_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_save.Location = new System.Drawing.Point(414, 553);
            this.button_save.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(90, 25);
            this.button_save.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_save.TabIndex = 21;
            this.button_save.Text = "保存到现有组";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.button_cancel.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.Location = new System.Drawing.Point(516, 553);
            this.button_cancel.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(50, 25);
            this.button_cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_cancel.TabIndex = 21;
            this.button_cancel.Text = "取消";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::Melrorix.Windows.Properties.Resources.add;
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 40;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.label7);
            this.mainPanel.Controls.Add(this.panel1);
            this.mainPanel.Controls.Add(this.textBox_keys);
            this.mainPanel.Controls.Add(this.label1_Warning);
            this.mainPanel.Controls.Add(this.myButton_Add);
            this.mainPanel.Controls.Add(this.comboBox_MathType);
            this.mainPanel.Controls.Add(this.label11);
            this.mainPanel.Controls.Add(this.label10);
            this.mainPanel.Controls.Add(this.tabControl1);
            this.mainPanel.Controls.Add(this.label_mess);
            this.mainPanel.Controls.Add(this.button_cancel);
            this.mainPanel.Controls.Add(this.button_save);
            this.mainPanel.Controls.Add(this.panel2);
            this.mainPanel.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mainPanel.Location = new System.Drawing.Point(1, 33);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(986, 603);
            this.mainPanel.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(208, 219, 225);
            this.label7.Location = new System.Drawing.Point(3, 532);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(980, 1);
            this.label7.TabIndex = 53;
            this.label7.Text = "label7";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.tabControl_Custom);
            this.panel1.Controls.Add(this.tabControl_SeedWord);
            this.panel1.Controls.Add(this.tabControlBarBackGround1);
            this.panel1.Location = new System.Drawing.Point(342, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(628, 40);
            this.panel1.TabIndex = 35;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(201, -7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(434, 40);
            this.label6.TabIndex = 35;
            // 
            // tabControl_Custom
            // 
            this.tabControl_Custom.BorderAnchor = System.Windows.Forms.AnchorStyles.Right;
            this.tabControl_Custom.BottomColor = System.Drawing.Color.White;
            this.tabControl_Custom.Font = new System.Drawing.Font("SimSun", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl_Custom.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabControl_Custom.Location = new System.Drawing.Point(1, 0);
            this.tabControl_Custom.Name = "tabControl_Custom";
            this.tabControl_Custom.Size = new System.Drawing.Size(100, 40);
            this.tabControl_Custom.State = Melrorix.MyControl.MyControl.TabControlButtonState.Selected;
            this.tabControl_Custom.TabIndex = 33;
            this.tabControl_Custom.Text = "量身推荐";
            this.tabControl_Custom.Click += new System.EventHandler(this.tabControl_Click);
            // 
            // tabControl_SeedWord
            // 
            this.tabControl_SeedWord.BorderAnchor = System.Windows.Forms.AnchorStyles.Right;
            this.tabControl_SeedWord.BottomColor = System.Drawing.Color.White;
            this.tabControl_SeedWord.Font = new System.Drawing.Font("SimSun", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl_SeedWord.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabControl_SeedWord.Location = new System.Drawing.Point(101, 0);
            this.tabControl_SeedWord.Name = "tabControl_SeedWord";
            this.tabControl_SeedWord.Size = new System.Drawing.Size(100, 40);
            this.tabControl_SeedWord.State = Melrorix.MyControl.MyControl.TabControlButtonState.Normal;
            this.tabControl_SeedWord.TabIndex = 34;
            this.tabControl_SeedWord.Text = "按关键词推荐";
            this.tabControl_SeedWord.Click += new System.EventHandler(this.tabControl_Click);
            // 
            // tabControlBarBackGround1
            // 
            this.tabControlBarBackGround1.BottomColor = System.Drawing.Color.White;
            this.tabControlBarBackGround1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlBarBackGround1.DrawBorder = true;
            this.tabControlBarBackGround1.Location = new System.Drawing.Point(0, 0);
            this.tabControlBarBackGround1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlBarBackGround1.Name = "tabControlBarBackGround1";
            this.tabControlBarBackGround1.Size = new System.Drawing.Size(628, 40);
            this.tabControlBarBackGround1.TabIndex = 6;
            this.tabControlBarBackGround1.Text = "tabControlBarBackGround1";
            // 
            // textBox_keys
            // 
            this.textBox_keys.BackColor = System.Drawing.Color.FromArgb(228, 239, 245);
            this.textBox_keys.Lines = new string[0];
            this.textBox_keys.Location = new System.Drawing.Point(20, 44);
            this.textBox_keys.Name = "textBox_keys";
            this.textBox_keys.SelectionStart = 0;
            this.textBox_keys.Size = new System.Drawing.Size(245, 409);
            this.textBox_keys.TabIndex = 32;
            this.textBox_keys.OnKeyPress += new Melrorix.MyControl.NoRichTextBoxUC.OnKeyPressDelegate(this.textBox_keys_OnKeyPress);
            this.textBox_keys.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_keys_KeyDown);
            // 
            // label1_Warning
            // 
            this.label1_Warning.AutoSize = true;
            this.label1_Warning.ForeColor = System.Drawing.Color.Red;
            this.label1_Warning.Location = new System.Drawing.Point(11, 509);
            this.label1_Warning.Name = "label1_Warning";
            this.label1_Warning.Size = new System.Drawing.Size(0, 12);
            this.label1_Warning.TabIndex = 31;
            // 
            // myButton_Add
            // 
            this.myButton_Add.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.myButton_Add.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.myButton_Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_Add.Location = new System.Drawing.Point(273, 221);
            this.myButton_Add.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.myButton_Add.Name = "myButton_Add";
            this.myButton_Add.Size = new System.Drawing.Size(44, 20);
            this.myButton_Add.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_Add.TabIndex = 30;
            this.myButton_Add.Text = "添加";
            this.myButton_Add.UseVisualStyleBackColor = true;
            this.myButton_Add.Click += new System.EventHandler(this.myButton_Add_Click);
            // 
            // comboBox_MathType
            // 
            this.comboBox_MathType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MathType.FormattingEnabled = true;
            this.comboBox_MathType.Location = new System.Drawing.Point(273, 221);
            this.comboBox_MathType.Name = "comboBox_MathType";
            this.comboBox_MathType.Size = new System.Drawing.Size(63, 20);
            this.comboBox_MathType.TabIndex = 29;
            this.comboBox_MathType.SelectedIndexChanged += new System.EventHandler(this.comboBox_MathType_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(19, 488);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(257, 12);
            this.label11.TabIndex = 28;
            this.label11.Text = "回车分割。每个关键词限20个汉字或40个字节。";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(19, 463);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(245, 12);
            this.label10.TabIndex = 27;
            this.label10.Text = "一次可以添加1000个关键词。一个词一行，以";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.Location = new System.Drawing.Point(342, 50);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(628, 465);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 26;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.showProcessBarCustom);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.CustemWordRecommendFilter);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.myCustomWordDataGV);
            this.tabPage1.Controls.Add(this.myButton_CustomWord_Download);
            this.tabPage1.Controls.Add(this.cb_CustomWord_SelectAll);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(620, 456);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "量身推荐";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // showProcessBarCustom
            // 
            this.showProcessBarCustom.BackColor = System.Drawing.Color.Transparent;
            this.showProcessBarCustom.Location = new System.Drawing.Point(146, 269);
            this.showProcessBarCustom.Name = "showProcessBarCustom";
            this.showProcessBarCustom.Size = new System.Drawing.Size(265, 54);
            this.showProcessBarCustom.TabIndex = 24;
            this.showProcessBarCustom.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(166, 237);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 12);
            this.label8.TabIndex = 23;
            this.label8.Text = "没有找到相关的关键词\r\n";
            this.label8.Visible = false;
            // 
            // CustemWordRecommendFilter
            // 
            this.CustemWordRecommendFilter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CustemWordRecommendFilter.Location = new System.Drawing.Point(12, 35);
            this.CustemWordRecommendFilter.Name = "CustemWordRecommendFilter";
            this.CustemWordRecommendFilter.Size = new System.Drawing.Size(595, 130);
            this.CustemWordRecommendFilter.TabIndex = 20;
            this.CustemWordRecommendFilter.QueryEvent += new Melrorix.Windows.Recommend.MyKRQueryEventHandler(this.CustemWordRecommendFilter_QueryEvent);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(228, 234, 241);
            this.label3.Image = global::Melrorix.Windows.Properties.Resources.wenhao;
            this.label3.Location = new System.Drawing.Point(583, 208);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 22;
            this.toolTip_MSGShow.SetToolTip(this.label3, "代表购买该词的客户数量。从低到高代表该关键\r\n词的竞争激烈程度。");
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(228, 234, 241);
            this.label2.Image = global::Melrorix.Windows.Properties.Resources.wenhao;
            this.label2.Location = new System.Drawing.Point(438, 208);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 21;
            this.toolTip_MSGShow.SetToolTip(this.label2, "是指某个关键词在最近若干天被网民搜索\r\n的情况。搜索量越高，说明最近网民对这个\r\n关键词的关注度越高。");
            // 
            // myCustomWordDataGV
            // 
            this.myCustomWordDataGV.AllowUserToAddRows = false;
            this.myCustomWordDataGV.AllowUserToDeleteRows = false;
            this.myCustomWordDataGV.AllowUserToResizeColumns = false;
            this.myCustomWordDataGV.AllowUserToResizeRows = false;
            this.myCustomWordDataGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.myCustomWordDataGV.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.myCustomWordDataGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.myCustomWordDataGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.myCustomWordDataGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_CheckBox,
            this.Column_Keyword,
            this.Column_Plan,
            this.Column_Group,
            this.Column_BroadPV,
            this.Column_Competition});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.myCustomWordDataGV.DefaultCellStyle = dataGridViewCellStyle2;
            this.myCustomWordDataGV.GridColor = System.Drawing.Color.FromArgb(161, 190, 206);
            this.myCustomWordDataGV.Location = new System.Drawing.Point(5, 205);
            this.myCustomWordDataGV.Name = "myCustomWordDataGV";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.myCustomWordDataGV.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.myCustomWordDataGV.RowHeadersVisible = false;
            this.myCustomWordDataGV.RowTemplate.Height = 28;
            this.myCustomWordDataGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.myCustomWordDataGV.ShowEditingIcon = false;
            this.myCustomWordDataGV.Size = new System.Drawing.Size(609, 250);
            this.myCustomWordDataGV.TabIndex = 18;
            this.myCustomWordDataGV.VirtualMode = true;
            this.myCustomWordDataGV.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.myCustomWordDataGV_CellContentClick);
            this.myCustomWordDataGV.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.myCustomWordDataGV_CellFormatting);
            this.myCustomWordDataGV.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.myCustomWordDataGV_ColumnHeaderMouseClick);
            this.myCustomWordDataGV.Paint += new System.Windows.Forms.PaintEventHandler(this.myCustomWordDataGV_Paint);
            // 
            // Column_CheckBox
            // 
            this.Column_CheckBox.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_CheckBox.DataPropertyName = "Checked";
            this.Column_CheckBox.FillWeight = 24F;
            this.Column_CheckBox.HeaderText = "";
            this.Column_CheckBox.Name = "Column_CheckBox";
            this.Column_CheckBox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_CheckBox.Width = 26;
            // 
            // Column_Keyword
            // 
            this.Column_Keyword.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Keyword.DataPropertyName = "Word";
            this.Column_Keyword.HeaderText = "关键词";
            this.Column_Keyword.Name = "Column_Keyword";
            this.Column_Keyword.ReadOnly = true;
            this.Column_Keyword.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Keyword.Width = 116;
            // 
            // Column_Plan
            // 
            this.Column_Plan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Plan.DataPropertyName = "CpcPlanName";
            this.Column_Plan.HeaderText = "推荐添加计划";
            this.Column_Plan.Name = "Column_Plan";
            this.Column_Plan.ReadOnly = true;
            this.Column_Plan.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Plan.Width = 123;
            // 
            // Column_Group
            // 
            this.Column_Group.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Group.DataPropertyName = "CpcGrpName";
            this.Column_Group.HeaderText = "推荐添加组";
            this.Column_Group.Name = "Column_Group";
            this.Column_Group.ReadOnly = true;
            this.Column_Group.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Group.Width = 122;
            // 
            // Column_BroadPV
            // 
            this.Column_BroadPV.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_BroadPV.DataPropertyName = "BroadPV";
            this.Column_BroadPV.HeaderText = "搜索量";
            this.Column_BroadPV.Name = "Column_BroadPV";
            this.Column_BroadPV.ReadOnly = true;
            this.Column_BroadPV.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_BroadPV.Width = 109;
            // 
            // Column_Competition
            // 
            this.Column_Competition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Competition.DataPropertyName = "Competition";
            this.Column_Competition.HeaderText = "竞争激烈程度";
            this.Column_Competition.Name = "Column_Competition";
            this.Column_Competition.ReadOnly = true;
            this.Column_Competition.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Competition.Width = 110;
            // 
            // myButton_CustomWord_Download
            // 
            this.myButton_CustomWord_Download.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.myButton_CustomWord_Download.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.myButton_CustomWord_Download.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_CustomWord_Download.Location = new System.Drawing.Point(82, 175);
            this.myButton_CustomWord_Download.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.myButton_CustomWord_Download.Name = "myButton_CustomWord_Download";
            this.myButton_CustomWord_Download.Size = new System.Drawing.Size(60, 23);
            this.myButton_CustomWord_Download.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_CustomWord_Download.TabIndex = 16;
            this.myButton_CustomWord_Download.Text = "下载";
            this.myButton_CustomWord_Download.UseVisualStyleBackColor = true;
            this.myButton_CustomWord_Download.Click += new System.EventHandler(this.myButton_CustomWord_Download_Click);
            // 
            // cb_CustomWord_SelectAll
            // 
            this.cb_CustomWord_SelectAll.AutoSize = true;
            this.cb_CustomWord_SelectAll.Location = new System.Drawing.Point(9, 179);
            this.cb_CustomWord_SelectAll.Name = "cb_CustomWord_SelectAll";
            this.cb_CustomWord_SelectAll.Size = new System.Drawing.Size(48, 16);
            this.cb_CustomWord_SelectAll.TabIndex = 16;
            this.cb_CustomWord_SelectAll.Text = "全选";
            this.cb_CustomWord_SelectAll.UseVisualStyleBackColor = true;
            this.cb_CustomWord_SelectAll.Click += new System.EventHandler(this.cb_CustomWord_SelectAll_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(569, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "系统根据您的业务情况量身推荐了一批优质关键词，每次推荐最多3000个，在您添加之后系统会继续推荐。";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.showProcessBarSeed);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.myComboBox_keywordSeeds);
            this.tabPage2.Controls.Add(this.myTextBox_KeywordSeed);
            this.tabPage2.Controls.Add(this.mySeedWordDataGV);
            this.tabPage2.Controls.Add(this.myButton_SeedWord_Download);
            this.tabPage2.Controls.Add(this.cb_SeedWord_SelectAll);
            this.tabPage2.Controls.Add(this.myButton_Seed);
            this.tabPage2.Controls.Add(this.SeedWordRecommendFilter);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(620, 456);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "按关键词推荐";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // showProcessBarSeed
            // 
            this.showProcessBarSeed.BackColor = System.Drawing.Color.Transparent;
            this.showProcessBarSeed.Location = new System.Drawing.Point(146, 269);
            this.showProcessBarSeed.Name = "showProcessBarSeed";
            this.showProcessBarSeed.Size = new System.Drawing.Size(265, 54);
            this.showProcessBarSeed.TabIndex = 36;
            this.showProcessBarSeed.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(166, 237);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(125, 12);
            this.label9.TabIndex = 35;
            this.label9.Text = "没有找到相关的关键词\r\n";
            this.label9.Visible = false;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(228, 234, 241);
            this.label5.Image = global::Melrorix.Windows.Properties.Resources.wenhao;
            this.label5.Location = new System.Drawing.Point(541, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 14);
            this.label5.TabIndex = 34;
            this.toolTip_MSGShow.SetToolTip(this.label5, "代表购买该词的客户数量。从低到高代表该关键\r\n词的竞争激烈程度。");
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(228, 234, 241);
            this.label4.Image = global::Melrorix.Windows.Properties.Resources.wenhao;
            this.label4.Location = new System.Drawing.Point(354, 209);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 33;
            this.toolTip_MSGShow.SetToolTip(this.label4, "是指某个关键词在最近若干天被网民搜索\r\n的情况。搜索量越高，说明最近网民对这个\r\n关键词的关注度越高。");
            // 
            // myComboBox_keywordSeeds
            // 
            this.myComboBox_keywordSeeds.BackColor = System.Drawing.Color.White;
            this.myComboBox_keywordSeeds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComboBox_keywordSeeds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.myComboBox_keywordSeeds.FormattingEnabled = true;
            this.myComboBox_keywordSeeds.Items.AddRange(new object[] {
            "查询关键词(全部)"});
            this.myComboBox_keywordSeeds.Location = new System.Drawing.Point(174, 205);
            this.myComboBox_keywordSeeds.Name = "myComboBox_keywordSeeds";
            this.myComboBox_keywordSeeds.Size = new System.Drawing.Size(137, 20);
            this.myComboBox_keywordSeeds.TabIndex = 32;
            this.myComboBox_keywordSeeds.SelectedIndexChanged += new System.EventHandler(this.myComboBox_keywordSeeds_SelectedIndexChanged);
            // 
            // myTextBox_KeywordSeed
            // 
            this.myTextBox_KeywordSeed.BackColorEnter = System.Drawing.Color.FromArgb(180, 220, 255);
            this.myTextBox_KeywordSeed.DefaultValue = null;
            this.myTextBox_KeywordSeed.ForeColor = System.Drawing.Color.Gray;
            this.myTextBox_KeywordSeed.Format = "";
            this.myTextBox_KeywordSeed.FormatOut = null;
            this.myTextBox_KeywordSeed.Location = new System.Drawing.Point(35, 6);
            this.myTextBox_KeywordSeed.Name = "myTextBox_KeywordSeed";
            this.myTextBox_KeywordSeed.Size = new System.Drawing.Size(305, 21);
            this.myTextBox_KeywordSeed.TabIndex = 30;
            this.myTextBox_KeywordSeed.Text = "请输入查询关键词，最多5个关键词，用逗号分隔";
            this.myTextBox_KeywordSeed.Enter += new System.EventHandler(this.myTextBox_KeywordSeed_Enter);
            this.myTextBox_KeywordSeed.Leave += new System.EventHandler(this.myTextBox_KeywordSeed_Leave);
            // 
            // mySeedWordDataGV
            // 
            this.mySeedWordDataGV.AllowUserToAddRows = false;
            this.mySeedWordDataGV.AllowUserToDeleteRows = false;
            this.mySeedWordDataGV.AllowUserToResizeColumns = false;
            this.mySeedWordDataGV.AllowUserToResizeRows = false;
            this.mySeedWordDataGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.mySeedWordDataGV.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mySeedWordDataGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.mySeedWordDataGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mySeedWordDataGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.mySeedWordDataGV.DefaultCellStyle = dataGridViewCellStyle5;
            this.mySeedWordDataGV.GridColor = System.Drawing.Color.FromArgb(161, 190, 206);
            this.mySeedWordDataGV.Location = new System.Drawing.Point(5, 205);
            this.mySeedWordDataGV.Name = "mySeedWordDataGV";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mySeedWordDataGV.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.mySeedWordDataGV.RowHeadersVisible = false;
            this.mySeedWordDataGV.RowTemplate.Height = 28;
            this.mySeedWordDataGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mySeedWordDataGV.ShowEditingIcon = false;
            this.mySeedWordDataGV.Size = new System.Drawing.Size(609, 250);
            this.mySeedWordDataGV.TabIndex = 23;
            this.mySeedWordDataGV.VirtualMode = true;
            this.mySeedWordDataGV.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mySeedWordDataGV_CellContentClick);
            this.mySeedWordDataGV.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.mySeedWordDataGV_CellFormatting);
            this.mySeedWordDataGV.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mySeedWordDataGV_ColumnHeaderMouseClick);
            this.mySeedWordDataGV.Paint += new System.Windows.Forms.PaintEventHandler(this.mySeedWordDataGV_Paint);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Checked";
            this.dataGridViewCheckBoxColumn1.FillWeight = 24F;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn1.Width = 33;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Word";
            this.dataGridViewTextBoxColumn1.HeaderText = "关键词";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 135;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "SeedWord";
            this.dataGridViewTextBoxColumn2.HeaderText = "查询关键词";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.Width = 136;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "BroadPV";
            this.dataGridViewTextBoxColumn4.HeaderText = "搜索量";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Competition";
            this.dataGridViewTextBoxColumn5.HeaderText = "竞争激烈程度";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // myButton_SeedWord_Download
            // 
            this.myButton_SeedWord_Download.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.myButton_SeedWord_Download.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.myButton_SeedWord_Download.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_SeedWord_Download.Location = new System.Drawing.Point(82, 175);
            this.myButton_SeedWord_Download.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.myButton_SeedWord_Download.Name = "myButton_SeedWord_Download";
            this.myButton_SeedWord_Download.Size = new System.Drawing.Size(60, 23);
            this.myButton_SeedWord_Download.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_SeedWord_Download.TabIndex = 21;
            this.myButton_SeedWord_Download.Text = "下载";
            this.myButton_SeedWord_Download.UseVisualStyleBackColor = true;
            this.myButton_SeedWord_Download.Click += new System.EventHandler(this.myButton_SeedWord_Download_Click);
            // 
            // cb_SeedWord_SelectAll
            // 
            this.cb_SeedWord_SelectAll.AutoSize = true;
            this.cb_SeedWord_SelectAll.Location = new System.Drawing.Point(9, 179);
            this.cb_SeedWord_SelectAll.Name = "cb_SeedWord_SelectAll";
            this.cb_SeedWord_SelectAll.Size = new System.Drawing.Size(48, 16);
            this.cb_SeedWord_SelectAll.TabIndex = 20;
            this.cb_SeedWord_SelectAll.Text = "全选";
            this.cb_SeedWord_SelectAll.UseVisualStyleBackColor = true;
            this.cb_SeedWord_SelectAll.Click += new System.EventHandler(this.cb_SeedWord_SelectAll_Click);
            // 
            // myButton_Seed
            // 
            this.myButton_Seed.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.myButton_Seed.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.myButton_Seed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton_Seed.Location = new System.Drawing.Point(363, 5);
            this.myButton_Seed.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.myButton_Seed.Name = "myButton_Seed";
            this.myButton_Seed.Size = new System.Drawing.Size(75, 23);
            this.myButton_Seed.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton_Seed.TabIndex = 1;
            this.myButton_Seed.Text = "获取推荐词";
            this.myButton_Seed.UseVisualStyleBackColor = true;
            this.myButton_Seed.Click += new System.EventHandler(this.myButton_Seed_Click);
            // 
            // SeedWordRecommendFilter
            // 
            this.SeedWordRecommendFilter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.SeedWordRecommendFilter.Location = new System.Drawing.Point(12, 35);
            this.SeedWordRecommendFilter.Name = "SeedWordRecommendFilter";
            this.SeedWordRecommendFilter.Size = new System.Drawing.Size(595, 130);
            this.SeedWordRecommendFilter.TabIndex = 31;
            this.SeedWordRecommendFilter.QueryEvent += new Melrorix.Windows.Recommend.MyKRQueryEventHandler(this.SeedWordRecommendFilter_QueryEvent);
            // 
            // label_mess
            // 
            this.label_mess.AutoSize = true;
            this.label_mess.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold);
            this.label_mess.Location = new System.Drawing.Point(20, 18);
            this.label_mess.Name = "label_mess";
            this.label_mess.Size = new System.Drawing.Size(165, 12);
            this.label_mess.TabIndex = 23;
            this.label_mess.Text = "已经添加的关键词(0/1000)";
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(19, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(247, 411);
            this.panel2.TabIndex = 54;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // toolTip_MSGShow
            // 
            this.toolTip_MSGShow.AutoPopDelay = 20000;
            this.toolTip_MSGShow.InitialDelay = 500;
            this.toolTip_MSGShow.ReshowDelay = 100;
            // 
            // MyKeyWordRecommend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 640);
            this.CloseButton = true;
            this.Controls.Add(this.mainPanel);
            this.HeaderText = "关键词推荐";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyKeyWordRecommend";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关键词推荐";
            this.Load += new System.EventHandler(this.MyKeyWordRecommend_Load);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myCustomWordDataGV)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mySeedWordDataGV)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private Melrorix.MyControl.MyButton button_save;
        private Melrorix.MyControl.MyButton button_cancel;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label label_mess;
        private Melrorix.MyControl.MyTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private Melrorix.MyControl.MyDataGirdView myCustomWordDataGV;
        private Melrorix.MyControl.MyButton myButton_CustomWord_Download;
        private System.Windows.Forms.CheckBox cb_CustomWord_SelectAll;
        private Melrorix.MyControl.MyButton myButton_Seed;
        private Melrorix.MyControl.MyDataGirdView mySeedWordDataGV;
        private Melrorix.MyControl.MyButton myButton_SeedWord_Download;
        private System.Windows.Forms.CheckBox cb_SeedWord_SelectAll;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private Melrorix.MyControl.MyTextBox myTextBox_KeywordSeed;
        private Melrorix.Windows.Recommend.RecommendFilter CustemWordRecommendFilter;
        private Melrorix.Windows.Recommend.RecommendFilter SeedWordRecommendFilter;
        private Melrorix.MyControl.MyComboBox comboBox_MathType;
        private Melrorix.MyControl.MyButton myButton_Add;
        private Melrorix.MyControl.MyComboBox myComboBox_keywordSeeds;
        private System.Windows.Forms.Label label1_Warning;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTip_MSGShow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private Melrorix.MyControl.NoRichTextBoxUC textBox_keys;
        private Melrorix.MyControl.MyControl.TabControlButton tabControl_Custom;
        private Melrorix.MyControl.MyControl.TabControlButton tabControl_SeedWord;
        private System.Windows.Forms.Panel panel1;
        private Melrorix.MyControl.MyControl.TabControlBarBackGround tabControlBarBackGround1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Keyword;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Plan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Group;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_BroadPV;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Competition;
        private Melrorix.Windows.Recommend.ShowProcessBar showProcessBarCustom;
        private Melrorix.Windows.Recommend.ShowProcessBar showProcessBarSeed;
    }
}
