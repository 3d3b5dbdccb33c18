using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;
using Melrorix.Present.ViewInterface;

namespace Melrorix.Windows.MyControl
{
    public partial class MyExtraidea : UserControl, IExtraideaListView, IExtraideaUpdateView
    {
        // Windows 窗体设计器所必需的
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyExtraidea));
            this.groupBox_top = new System.Windows.Forms.Panel();
            this.btFilter = new Melrorix.MyControl.MyButton();
            this.btSplitter = new Melrorix.MyControl.MyButton();
            this.lbCount = new System.Windows.Forms.Label();
            this.myButton1 = new Melrorix.MyControl.MyButton();
            this.button_restore = new Melrorix.MyControl.MyButton();
            this.button_adds = new Melrorix.MyControl.MyButton();
            this.button_delete = new Melrorix.MyControl.MyButton();
            this.button_add = new Melrorix.MyControl.MyButton();
            this.panel_info = new System.Windows.Forms.Panel();
            this.myErrorMessagecs_content = new Melrorix.Windows.MyControl.MyErrorMessagecs();
            this.panel_edit = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label_device = new System.Windows.Forms.Label();
            this.textBox_subchain1Url = new Melrorix.MyControl.MyTextBox(this.components);
            this.textBox_picUrl = new Melrorix.MyControl.MyTextBox(this.components);
            this.textBox_subchain2Url = new Melrorix.MyControl.MyTextBox(this.components);
            this.textBox_subchain5Url = new Melrorix.MyControl.MyTextBox(this.components);
            this.textBox_subchain3Url = new Melrorix.MyControl.MyTextBox(this.components);
            this.textBox_subchain4Url = new Melrorix.MyControl.MyTextBox(this.components);
            this.panel7 = new System.Windows.Forms.Panel();
            this.label_subchain1Length = new System.Windows.Forms.Label();
            this.label_subchain2Length = new System.Windows.Forms.Label();
            this.label_subchain3Length = new System.Windows.Forms.Label();
            this.label_subchain5Length = new System.Windows.Forms.Label();
            this.label_subchain4Length = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label_subchain5UrlLength = new System.Windows.Forms.Label();
            this.label_picUrlLength = new System.Windows.Forms.Label();
            this.label_subchain4UrlLength = new System.Windows.Forms.Label();
            this.label_subchain3UrlLength = new System.Windows.Forms.Label();
            this.label_subchain2UrlLength = new System.Windows.Forms.Label();
            this.label_subchain1UrlLength = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.comboBox_pause = new Melrorix.MyControl.MyComboBox();
            this.label_Start_Pause = new System.Windows.Forms.Label();
            this.button_Replace = new Melrorix.MyControl.MyButton();
            this.btn_preview = new Melrorix.MyControl.MyButton();
            this.btn_Url = new Melrorix.MyControl.MyButton();
            this.btn_PreSuf = new Melrorix.MyControl.MyButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.button_DeletePic = new Melrorix.MyControl.MyButton();
            this.button_UpdatePic = new Melrorix.MyControl.MyButton();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_subchain3Name = new Melrorix.MyControl.MyTextBox(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_subchain4Name = new Melrorix.MyControl.MyTextBox(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_subchain2Name = new Melrorix.MyControl.MyTextBox(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_subchain5Name = new Melrorix.MyControl.MyTextBox(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_subchain1Name = new Melrorix.MyControl.MyTextBox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label_pic = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_subchainStatus = new System.Windows.Forms.Label();
            this.label_picStatus = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_IdeaStatus = new System.Windows.Forms.Label();
            this.label_Title = new System.Windows.Forms.Label();
            this.label_jiange = new System.Windows.Forms.Label();
            this.label_Start_Stop = new System.Windows.Forms.Label();
            this.contextMenuIdea = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMI_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Del = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Recover = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_All = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.myDGV_extraIdea = new Melrorix.MyControl.MyDataGirdView();
            this.C_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_PID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_GID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_ExtraideaId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_Img = new System.Windows.Forms.DataGridViewImageColumn();
            this.C_LocalState = new System.Windows.Forms.DataGridViewImageColumn();
            this.C_Subchain1Name = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Subchain1Url = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Subchain2Name = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Subchain2Url = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Subchain3Name = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Subchain3Url = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Subchain4Name = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Subchain4Url = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Subchain5Name = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Subchain5Url = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Pic = new System.Windows.Forms.DataGridViewImageColumn();
            this.C_PicUrl = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_SubchainStatus = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_PicStatus = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_Pause = new Melrorix.MyControl.MyDataGridViewImageDropDownColumn();
            this.C_Validity = new Melrorix.MyControl.MyDataGridViewTextBoxColumn();
            this.C_ExtraShadowIdeaSubchain = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_ExtraShadowIdeaPic = new Melrorix.MyControl.MyDataGridViewTextAndImageColumn();
            this.C_DeviceType = new Melrorix.MyControl.MyDataGridViewTextBoxColumn();
            this.C_PlanName = new Melrorix.MyControl.MyDataGridViewTextBoxColumn();
            this.C_GroupName = new Melrorix.MyControl.MyDataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bottomCollapsed1 = new Melrorix.MyControl.MyControl.BottomCollapsed();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabSearchListControl1 = new TabSearchListControl();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox_top.SuspendLayout();
            this.panel_info.SuspendLayout();
            this.panel_edit.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.contextMenuIdea.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myDGV_extraIdea)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_top
            // 
            this.groupBox_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.groupBox_top.Controls.Add(this.btFilter);
            this.groupBox_top.Controls.Add(this.btSplitter);
            this.groupBox_top.Controls.Add(this.lbCount);
            this.groupBox_top.Controls.Add(this.myButton1);
            this.groupBox_top.Controls.Add(this.button_restore);
            this.groupBox_top.Controls.Add(this.button_adds);
            this.groupBox_top.Controls.Add(this.button_delete);
            this.groupBox_top.Controls.Add(this.button_add);
            this.groupBox_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox_top.Location = new System.Drawing.Point(0, 0);
            this.groupBox_top.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_top.Name = "groupBox_top";
            this.groupBox_top.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.groupBox_top.Size = new System.Drawing.Size(787, 25);
            this.groupBox_top.TabIndex = 2;
            // 
            // btFilter
            // 
            this.btFilter.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btFilter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.btFilter.FlatAppearance.BorderSize = 0;
            this.btFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFilter.Image = global::Melrorix.Windows.Properties.Resources.icon_filter;
            this.btFilter.Location = new System.Drawing.Point(432, 0);
            this.btFilter.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btFilter.Name = "btFilter";
            this.btFilter.Padding = new System.Windows.Forms.Padding(3);
            this.btFilter.Size = new System.Drawing.Size(70, 25);
            this.btFilter.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btFilter.TabIndex = 13;
            this.btFilter.TabStop = false;
            this.btFilter.Text = "筛选";
            this.btFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFilter.UseVisualStyleBackColor = true;
            this.btFilter.Click += new System.EventHandler(this.btFilter_Click);
            // 
            // btSplitter
            // 
            this.btSplitter.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.btSplitter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btSplitter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSplitter.Dock = System.Windows.Forms.DockStyle.Left;
            this.btSplitter.Enabled = false;
            this.btSplitter.FlatAppearance.BorderSize = 0;
            this.btSplitter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSplitter.Image = global::Melrorix.Windows.Properties.Resources.tab_splitter;
            this.btSplitter.Location = new System.Drawing.Point(417, 0);
            this.btSplitter.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btSplitter.Name = "btSplitter";
            this.btSplitter.Padding = new System.Windows.Forms.Padding(3);
            this.btSplitter.Size = new System.Drawing.Size(15, 25);
            this.btSplitter.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btSplitter.TabIndex = 14;
            this.btSplitter.TabStop = false;
            this.btSplitter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSplitter.UseVisualStyleBackColor = true;
            // 
            // lbCount
            // 
            this.lbCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbCount.Location = new System.Drawing.Point(656, 0);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(101, 25);
            this.lbCount.TabIndex = 11;
            this.lbCount.Text = "0/0";
            this.lbCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myButton1
            // 
            this.myButton1.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.myButton1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.myButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.myButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.myButton1.Image = global::Melrorix.Windows.Properties.Resources.icon_down;
            this.myButton1.Location = new System.Drawing.Point(757, 0);
            this.myButton1.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(30, 25);
            this.myButton1.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButton1.TabIndex = 10;
            this.myButton1.TabStop = false;
            this.myButton1.UseVisualStyleBackColor = true;
            this.myButton1.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // button_restore
            // 
            this.button_restore.AutoSize = true;
            this.button_restore.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.button_restore.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_restore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_restore.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_restore.Enabled = false;
            this.button_restore.FlatAppearance.BorderSize = 0;
            this.button_restore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_restore.Image = global::Melrorix.Windows.Properties.Resources.icon_restore;
            this.button_restore.Location = new System.Drawing.Point(348, 0);
            this.button_restore.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_restore.Name = "button_restore";
            this.button_restore.Padding = new System.Windows.Forms.Padding(3);
            this.button_restore.Size = new System.Drawing.Size(69, 25);
            this.button_restore.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_restore.TabIndex = 9;
            this.button_restore.TabStop = false;
            this.button_restore.Text = "还原";
            this.button_restore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_restore.UseVisualStyleBackColor = true;
            this.button_restore.Click += new System.EventHandler(this.button_restore_Click);
            // 
            // button_adds
            // 
            this.button_adds.AutoSize = true;
            this.button_adds.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.button_adds.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_adds.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_adds.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_adds.FlatAppearance.BorderSize = 0;
            this.button_adds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_adds.Image = global::Melrorix.Windows.Properties.Resources.icon_adds;
            this.button_adds.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_adds.Location = new System.Drawing.Point(158, 0);
            this.button_adds.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_adds.Name = "button_adds";
            this.button_adds.Padding = new System.Windows.Forms.Padding(3);
            this.button_adds.Size = new System.Drawing.Size(190, 25);
            this.button_adds.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_adds.TabIndex = 7;
            this.button_adds.TabStop = false;
            this.button_adds.Text = " 批量添加/更新";
            this.button_adds.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_adds.UseVisualStyleBackColor = true;
            this.button_adds.Click += new System.EventHandler(this.button_adds_Click);
            // 
            // button_delete
            // 
            this.button_delete.AutoSize = true;
            this.button_delete.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.button_delete.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_delete.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_delete.FlatAppearance.BorderSize = 0;
            this.button_delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_delete.Image = global::Melrorix.Windows.Properties.Resources.icon_delete;
            this.button_delete.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_delete.Location = new System.Drawing.Point(89, 0);
            this.button_delete.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(69, 25);
            this.button_delete.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_delete.TabIndex = 8;
            this.button_delete.TabStop = false;
            this.button_delete.Text = " 删除";
            this.button_delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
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
            this.button_add.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_add.Location = new System.Drawing.Point(20, 0);
            this.button_add.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(69, 25);
            this.button_add.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_add.TabIndex = 6;
            this.button_add.TabStop = false;
            this.button_add.Text = " 添加";
            this.button_add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // panel_info
            // 
            this.panel_info.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(247)))), ((int)(((byte)(251)))));
            this.panel_info.Controls.Add(this.myErrorMessagecs_content);
            this.panel_info.Controls.Add(this.panel_edit);
            this.panel_info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_info.Location = new System.Drawing.Point(0, 389);
            this.panel_info.Name = "panel_info";
            this.panel_info.Size = new System.Drawing.Size(787, 194);
            this.panel_info.TabIndex = 4;
            // 
            // myErrorMessagecs_content
            // 
            this.myErrorMessagecs_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myErrorMessagecs_content.Location = new System.Drawing.Point(0, 0);
            this.myErrorMessagecs_content.Margin = new System.Windows.Forms.Padding(4);
            this.myErrorMessagecs_content.Name = "myErrorMessagecs_content";
            this.myErrorMessagecs_content.ParentControl = null;
            this.myErrorMessagecs_content.ParentControlHeight = 0;
            this.myErrorMessagecs_content.Size = new System.Drawing.Size(787, 0);
            this.myErrorMessagecs_content.TabIndex = 33;
            // 
            // panel_edit
            // 
            this.panel_edit.Controls.Add(this.panel3);
            this.panel_edit.Controls.Add(this.panel5);
            this.panel_edit.Controls.Add(this.panel4);
            this.panel_edit.Controls.Add(this.label_jiange);
            this.panel_edit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_edit.Location = new System.Drawing.Point(0, 0);
            this.panel_edit.Name = "panel_edit";
            this.panel_edit.Size = new System.Drawing.Size(787, 194);
            this.panel_edit.TabIndex = 32;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel8);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(249, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(384, 194);
            this.panel3.TabIndex = 34;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.label4);
            this.panel8.Controls.Add(this.label_device);
            this.panel8.Controls.Add(this.textBox_subchain1Url);
            this.panel8.Controls.Add(this.textBox_picUrl);
            this.panel8.Controls.Add(this.textBox_subchain2Url);
            this.panel8.Controls.Add(this.textBox_subchain5Url);
            this.panel8.Controls.Add(this.textBox_subchain3Url);
            this.panel8.Controls.Add(this.textBox_subchain4Url);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(87, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(238, 194);
            this.panel8.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 115;
            this.label4.Text = "投放设备：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_device
            // 
            this.label_device.AutoSize = true;
            this.label_device.Location = new System.Drawing.Point(85, 14);
            this.label_device.Name = "label_device";
            this.label_device.Size = new System.Drawing.Size(41, 12);
            this.label_device.TabIndex = 116;
            this.label_device.Text = "计算机";
            // 
            // textBox_subchain1Url
            // 
            this.textBox_subchain1Url.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_subchain1Url.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_subchain1Url.DefaultValue = null;
            this.textBox_subchain1Url.Format = "";
            this.textBox_subchain1Url.FormatOut = null;
            this.textBox_subchain1Url.Location = new System.Drawing.Point(6, 36);
            this.textBox_subchain1Url.MaxLength = 1024;
            this.textBox_subchain1Url.Name = "textBox_subchain1Url";
            this.textBox_subchain1Url.Size = new System.Drawing.Size(226, 21);
            this.textBox_subchain1Url.TabIndex = 0;
            this.textBox_subchain1Url.Tag = "";
            this.textBox_subchain1Url.TextChanged += new System.EventHandler(this.url_textBox_TextChanged);
            this.textBox_subchain1Url.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_subchain1Url.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_subchain1Url.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // textBox_picUrl
            // 
            this.textBox_picUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_picUrl.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_picUrl.DefaultValue = null;
            this.textBox_picUrl.Format = "";
            this.textBox_picUrl.FormatOut = null;
            this.textBox_picUrl.Location = new System.Drawing.Point(6, 165);
            this.textBox_picUrl.MaxLength = 1024;
            this.textBox_picUrl.Name = "textBox_picUrl";
            this.textBox_picUrl.Size = new System.Drawing.Size(226, 21);
            this.textBox_picUrl.TabIndex = 5;
            this.textBox_picUrl.Tag = "";
            this.textBox_picUrl.TextChanged += new System.EventHandler(this.url_textBox_TextChanged);
            this.textBox_picUrl.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_picUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_picUrl.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // textBox_subchain2Url
            // 
            this.textBox_subchain2Url.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_subchain2Url.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_subchain2Url.DefaultValue = null;
            this.textBox_subchain2Url.Format = "";
            this.textBox_subchain2Url.FormatOut = null;
            this.textBox_subchain2Url.Location = new System.Drawing.Point(6, 61);
            this.textBox_subchain2Url.MaxLength = 1024;
            this.textBox_subchain2Url.Name = "textBox_subchain2Url";
            this.textBox_subchain2Url.Size = new System.Drawing.Size(226, 21);
            this.textBox_subchain2Url.TabIndex = 1;
            this.textBox_subchain2Url.Tag = "";
            this.textBox_subchain2Url.TextChanged += new System.EventHandler(this.url_textBox_TextChanged);
            this.textBox_subchain2Url.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_subchain2Url.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_subchain2Url.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // textBox_subchain5Url
            // 
            this.textBox_subchain5Url.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_subchain5Url.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_subchain5Url.DefaultValue = null;
            this.textBox_subchain5Url.Format = "";
            this.textBox_subchain5Url.FormatOut = null;
            this.textBox_subchain5Url.Location = new System.Drawing.Point(6, 138);
            this.textBox_subchain5Url.MaxLength = 1024;
            this.textBox_subchain5Url.Name = "textBox_subchain5Url";
            this.textBox_subchain5Url.Size = new System.Drawing.Size(226, 21);
            this.textBox_subchain5Url.TabIndex = 4;
            this.textBox_subchain5Url.Tag = "";
            this.textBox_subchain5Url.TextChanged += new System.EventHandler(this.url_textBox_TextChanged);
            this.textBox_subchain5Url.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_subchain5Url.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_subchain5Url.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // textBox_subchain3Url
            // 
            this.textBox_subchain3Url.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_subchain3Url.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_subchain3Url.DefaultValue = null;
            this.textBox_subchain3Url.Format = "";
            this.textBox_subchain3Url.FormatOut = null;
            this.textBox_subchain3Url.Location = new System.Drawing.Point(6, 86);
            this.textBox_subchain3Url.MaxLength = 1024;
            this.textBox_subchain3Url.Name = "textBox_subchain3Url";
            this.textBox_subchain3Url.Size = new System.Drawing.Size(226, 21);
            this.textBox_subchain3Url.TabIndex = 2;
            this.textBox_subchain3Url.Tag = "";
            this.textBox_subchain3Url.TextChanged += new System.EventHandler(this.url_textBox_TextChanged);
            this.textBox_subchain3Url.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_subchain3Url.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_subchain3Url.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // textBox_subchain4Url
            // 
            this.textBox_subchain4Url.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_subchain4Url.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_subchain4Url.DefaultValue = null;
            this.textBox_subchain4Url.Format = "";
            this.textBox_subchain4Url.FormatOut = null;
            this.textBox_subchain4Url.Location = new System.Drawing.Point(6, 111);
            this.textBox_subchain4Url.MaxLength = 1024;
            this.textBox_subchain4Url.Name = "textBox_subchain4Url";
            this.textBox_subchain4Url.Size = new System.Drawing.Size(226, 21);
            this.textBox_subchain4Url.TabIndex = 3;
            this.textBox_subchain4Url.Tag = "";
            this.textBox_subchain4Url.TextChanged += new System.EventHandler(this.url_textBox_TextChanged);
            this.textBox_subchain4Url.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_subchain4Url.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_subchain4Url.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label_subchain1Length);
            this.panel7.Controls.Add(this.label_subchain2Length);
            this.panel7.Controls.Add(this.label_subchain3Length);
            this.panel7.Controls.Add(this.label_subchain5Length);
            this.panel7.Controls.Add(this.label_subchain4Length);
            this.panel7.Controls.Add(this.label13);
            this.panel7.Controls.Add(this.label17);
            this.panel7.Controls.Add(this.label20);
            this.panel7.Controls.Add(this.label29);
            this.panel7.Controls.Add(this.label23);
            this.panel7.Controls.Add(this.label26);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(87, 194);
            this.panel7.TabIndex = 6;
            // 
            // label_subchain1Length
            // 
            this.label_subchain1Length.AutoSize = true;
            this.label_subchain1Length.ForeColor = System.Drawing.Color.Gray;
            this.label_subchain1Length.Location = new System.Drawing.Point(6, 40);
            this.label_subchain1Length.MinimumSize = new System.Drawing.Size(35, 12);
            this.label_subchain1Length.Name = "label_subchain1Length";
            this.label_subchain1Length.Size = new System.Drawing.Size(35, 12);
            this.label_subchain1Length.TabIndex = 37;
            this.label_subchain1Length.Text = "0/16";
            // 
            // label_subchain2Length
            // 
            this.label_subchain2Length.AutoSize = true;
            this.label_subchain2Length.ForeColor = System.Drawing.Color.Gray;
            this.label_subchain2Length.Location = new System.Drawing.Point(6, 65);
            this.label_subchain2Length.MinimumSize = new System.Drawing.Size(35, 12);
            this.label_subchain2Length.Name = "label_subchain2Length";
            this.label_subchain2Length.Size = new System.Drawing.Size(35, 12);
            this.label_subchain2Length.TabIndex = 38;
            this.label_subchain2Length.Text = "0/16";
            // 
            // label_subchain3Length
            // 
            this.label_subchain3Length.AutoSize = true;
            this.label_subchain3Length.ForeColor = System.Drawing.Color.Gray;
            this.label_subchain3Length.Location = new System.Drawing.Point(6, 90);
            this.label_subchain3Length.MinimumSize = new System.Drawing.Size(35, 12);
            this.label_subchain3Length.Name = "label_subchain3Length";
            this.label_subchain3Length.Size = new System.Drawing.Size(35, 12);
            this.label_subchain3Length.TabIndex = 36;
            this.label_subchain3Length.Text = "0/16";
            // 
            // label_subchain5Length
            // 
            this.label_subchain5Length.AutoSize = true;
            this.label_subchain5Length.ForeColor = System.Drawing.Color.Gray;
            this.label_subchain5Length.Location = new System.Drawing.Point(6, 142);
            this.label_subchain5Length.MinimumSize = new System.Drawing.Size(35, 12);
            this.label_subchain5Length.Name = "label_subchain5Length";
            this.label_subchain5Length.Size = new System.Drawing.Size(35, 12);
            this.label_subchain5Length.TabIndex = 34;
            this.label_subchain5Length.Text = "0/16";
            // 
            // label_subchain4Length
            // 
            this.label_subchain4Length.AutoSize = true;
            this.label_subchain4Length.ForeColor = System.Drawing.Color.Gray;
            this.label_subchain4Length.Location = new System.Drawing.Point(6, 115);
            this.label_subchain4Length.MinimumSize = new System.Drawing.Size(35, 12);
            this.label_subchain4Length.Name = "label_subchain4Length";
            this.label_subchain4Length.Size = new System.Drawing.Size(35, 12);
            this.label_subchain4Length.TabIndex = 35;
            this.label_subchain4Length.Text = "0/16";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(58, 39);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(23, 12);
            this.label13.TabIndex = 33;
            this.label13.Text = "URL";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(58, 64);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(23, 12);
            this.label17.TabIndex = 33;
            this.label17.Text = "URL";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(58, 89);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(23, 12);
            this.label20.TabIndex = 33;
            this.label20.Text = "URL";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(3, 172);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(83, 12);
            this.label29.TabIndex = 33;
            this.label29.Text = "图片访问URL：";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(58, 114);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(23, 12);
            this.label23.TabIndex = 33;
            this.label23.Text = "URL";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(58, 141);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(23, 12);
            this.label26.TabIndex = 33;
            this.label26.Text = "URL";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label_subchain5UrlLength);
            this.panel6.Controls.Add(this.label_picUrlLength);
            this.panel6.Controls.Add(this.label_subchain4UrlLength);
            this.panel6.Controls.Add(this.label_subchain3UrlLength);
            this.panel6.Controls.Add(this.label_subchain2UrlLength);
            this.panel6.Controls.Add(this.label_subchain1UrlLength);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(325, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(59, 194);
            this.panel6.TabIndex = 34;
            // 
            // label_subchain5UrlLength
            // 
            this.label_subchain5UrlLength.AutoSize = true;
            this.label_subchain5UrlLength.ForeColor = System.Drawing.Color.Gray;
            this.label_subchain5UrlLength.Location = new System.Drawing.Point(4, 143);
            this.label_subchain5UrlLength.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_subchain5UrlLength.Name = "label_subchain5UrlLength";
            this.label_subchain5UrlLength.Size = new System.Drawing.Size(59, 12);
            this.label_subchain5UrlLength.TabIndex = 6;
            this.label_subchain5UrlLength.Text = "0/1017";
            // 
            // label_picUrlLength
            // 
            this.label_picUrlLength.AutoSize = true;
            this.label_picUrlLength.ForeColor = System.Drawing.Color.Gray;
            this.label_picUrlLength.Location = new System.Drawing.Point(4, 170);
            this.label_picUrlLength.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_picUrlLength.Name = "label_picUrlLength";
            this.label_picUrlLength.Size = new System.Drawing.Size(59, 12);
            this.label_picUrlLength.TabIndex = 6;
            this.label_picUrlLength.Text = "0/1017";
            // 
            // label_subchain4UrlLength
            // 
            this.label_subchain4UrlLength.AutoSize = true;
            this.label_subchain4UrlLength.ForeColor = System.Drawing.Color.Gray;
            this.label_subchain4UrlLength.Location = new System.Drawing.Point(4, 116);
            this.label_subchain4UrlLength.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_subchain4UrlLength.Name = "label_subchain4UrlLength";
            this.label_subchain4UrlLength.Size = new System.Drawing.Size(59, 12);
            this.label_subchain4UrlLength.TabIndex = 6;
            this.label_subchain4UrlLength.Text = "0/1017";
            // 
            // label_subchain3UrlLength
            // 
            this.label_subchain3UrlLength.AutoSize = true;
            this.label_subchain3UrlLength.ForeColor = System.Drawing.Color.Gray;
            this.label_subchain3UrlLength.Location = new System.Drawing.Point(4, 91);
            this.label_subchain3UrlLength.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_subchain3UrlLength.Name = "label_subchain3UrlLength";
            this.label_subchain3UrlLength.Size = new System.Drawing.Size(59, 12);
            this.label_subchain3UrlLength.TabIndex = 6;
            this.label_subchain3UrlLength.Text = "0/1017";
            // 
            // label_subchain2UrlLength
            // 
            this.label_subchain2UrlLength.AutoSize = true;
            this.label_subchain2UrlLength.ForeColor = System.Drawing.Color.Gray;
            this.label_subchain2UrlLength.Location = new System.Drawing.Point(4, 66);
            this.label_subchain2UrlLength.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_subchain2UrlLength.Name = "label_subchain2UrlLength";
            this.label_subchain2UrlLength.Size = new System.Drawing.Size(59, 12);
            this.label_subchain2UrlLength.TabIndex = 6;
            this.label_subchain2UrlLength.Text = "0/1017";
            // 
            // label_subchain1UrlLength
            // 
            this.label_subchain1UrlLength.AutoSize = true;
            this.label_subchain1UrlLength.ForeColor = System.Drawing.Color.Gray;
            this.label_subchain1UrlLength.Location = new System.Drawing.Point(4, 41);
            this.label_subchain1UrlLength.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_subchain1UrlLength.Name = "label_subchain1UrlLength";
            this.label_subchain1UrlLength.Size = new System.Drawing.Size(59, 12);
            this.label_subchain1UrlLength.TabIndex = 6;
            this.label_subchain1UrlLength.Text = "0/1017";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.comboBox_pause);
            this.panel5.Controls.Add(this.label_Start_Pause);
            this.panel5.Controls.Add(this.button_Replace);
            this.panel5.Controls.Add(this.btn_preview);
            this.panel5.Controls.Add(this.btn_Url);
            this.panel5.Controls.Add(this.btn_PreSuf);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(633, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(154, 194);
            this.panel5.TabIndex = 0;
            // 
            // comboBox_pause
            // 
            this.comboBox_pause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_pause.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBox_pause.DropDownHeight = 20;
            this.comboBox_pause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_pause.ForeColor = System.Drawing.Color.Black;
            this.comboBox_pause.FormattingEnabled = true;
            this.comboBox_pause.IntegralHeight = false;
            this.comboBox_pause.ItemHeight = 16;
            this.comboBox_pause.Location = new System.Drawing.Point(71, 10);
            this.comboBox_pause.Name = "comboBox_pause";
            this.comboBox_pause.Size = new System.Drawing.Size(76, 22);
            this.comboBox_pause.TabIndex = 0;
            this.comboBox_pause.SelectionChangeCommitted += new System.EventHandler(this.comboBox_pause_SelectedValueChanged);
            this.comboBox_pause.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // label_Start_Pause
            // 
            this.label_Start_Pause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Start_Pause.Location = new System.Drawing.Point(-27, 14);
            this.label_Start_Pause.Name = "label_Start_Pause";
            this.label_Start_Pause.Size = new System.Drawing.Size(MaxCountShowMessage, 12);
            this.label_Start_Pause.TabIndex = 119;
            this.label_Start_Pause.Text = "启用/暂停：";
            this.label_Start_Pause.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_Replace
            // 
            this.button_Replace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Replace.BackColor = System.Drawing.Color.Transparent;
            this.button_Replace.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.button_Replace.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_Replace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Replace.FlatAppearance.BorderSize = 0;
            this.button_Replace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Replace.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(106)))), ((int)(((byte)(174)))));
            this.button_Replace.Location = new System.Drawing.Point(14, 47);
            this.button_Replace.Margin = new System.Windows.Forms.Padding(0);
            this.button_Replace.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_Replace.Name = "button_Replace";
            this.button_Replace.Size = new System.Drawing.Size(98, 23);
            this.button_Replace.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_Replace.TabIndex = 115;
            this.button_Replace.Text = "文字替换";
            this.button_Replace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Replace.UseVisualStyleBackColor = false;
            this.button_Replace.Click += new System.EventHandler(this.button_Replace_Click);
            // 
            // btn_preview
            // 
            this.btn_preview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_preview.BackColor = System.Drawing.Color.Transparent;
            this.btn_preview.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.btn_preview.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_preview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_preview.FlatAppearance.BorderSize = 0;
            this.btn_preview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(106)))), ((int)(((byte)(174)))));
            this.btn_preview.Location = new System.Drawing.Point(14, 144);
            this.btn_preview.Margin = new System.Windows.Forms.Padding(0);
            this.btn_preview.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_preview.Name = "btn_preview";
            this.btn_preview.Size = new System.Drawing.Size(98, 23);
            this.btn_preview.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_preview.TabIndex = 3;
            this.btn_preview.Text = "附加创意预览";
            this.btn_preview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_preview.UseVisualStyleBackColor = false;
            this.btn_preview.Click += new System.EventHandler(this.btn_preview_Click);
            // 
            // btn_Url
            // 
            this.btn_Url.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Url.BackColor = System.Drawing.Color.Transparent;
            this.btn_Url.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.btn_Url.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Url.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Url.FlatAppearance.BorderSize = 0;
            this.btn_Url.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Url.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(106)))), ((int)(((byte)(174)))));
            this.btn_Url.Location = new System.Drawing.Point(14, 111);
            this.btn_Url.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Url.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_Url.Name = "btn_Url";
            this.btn_Url.Size = new System.Drawing.Size(98, 23);
            this.btn_Url.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Url.TabIndex = 2;
            this.btn_Url.Text = "高级网址更改";
            this.btn_Url.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Url.UseVisualStyleBackColor = false;
            this.btn_Url.Click += new System.EventHandler(this.btn_Url_Click);
            // 
            // btn_PreSuf
            // 
            this.btn_PreSuf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_PreSuf.BackColor = System.Drawing.Color.Transparent;
            this.btn_PreSuf.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.btn_PreSuf.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_PreSuf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PreSuf.FlatAppearance.BorderSize = 0;
            this.btn_PreSuf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PreSuf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(106)))), ((int)(((byte)(174)))));
            this.btn_PreSuf.Location = new System.Drawing.Point(14, 78);
            this.btn_PreSuf.Margin = new System.Windows.Forms.Padding(0);
            this.btn_PreSuf.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_PreSuf.Name = "btn_PreSuf";
            this.btn_PreSuf.Size = new System.Drawing.Size(98, 23);
            this.btn_PreSuf.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_PreSuf.TabIndex = 1;
            this.btn_PreSuf.Text = "前后缀添加";
            this.btn_PreSuf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_PreSuf.UseVisualStyleBackColor = false;
            this.btn_PreSuf.Click += new System.EventHandler(this.btn_PreSuf_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.button_DeletePic);
            this.panel4.Controls.Add(this.button_UpdatePic);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.textBox_subchain3Name);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.textBox_subchain4Name);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.textBox_subchain2Name);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.textBox_subchain5Name);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.textBox_subchain1Name);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.label_pic);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label_subchainStatus);
            this.panel4.Controls.Add(this.label_picStatus);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.label_IdeaStatus);
            this.panel4.Controls.Add(this.label_Title);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(249, 194);
            this.panel4.TabIndex = 34;
            // 
            // button_DeletePic
            // 
            this.button_DeletePic.BackColor = System.Drawing.Color.Transparent;
            this.button_DeletePic.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.button_DeletePic.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_DeletePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_DeletePic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_DeletePic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(106)))), ((int)(((byte)(174)))));
            this.button_DeletePic.Location = new System.Drawing.Point(102, 165);
            this.button_DeletePic.Margin = new System.Windows.Forms.Padding(0);
            this.button_DeletePic.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_DeletePic.Name = "button_DeletePic";
            this.button_DeletePic.Size = new System.Drawing.Size(24, 23);
            this.button_DeletePic.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_DeletePic.TabIndex = 112;
            this.button_DeletePic.Text = "删除";
            this.button_DeletePic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_DeletePic.UseVisualStyleBackColor = false;
            this.button_DeletePic.Click += new System.EventHandler(this.button_DeletePic_Click);
            // 
            // button_UpdatePic
            // 
            this.button_UpdatePic.BackColor = System.Drawing.Color.Transparent;
            this.button_UpdatePic.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.button_UpdatePic.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_UpdatePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_UpdatePic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_UpdatePic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(106)))), ((int)(((byte)(174)))));
            this.button_UpdatePic.Location = new System.Drawing.Point(130, 165);
            this.button_UpdatePic.Margin = new System.Windows.Forms.Padding(0);
            this.button_UpdatePic.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_UpdatePic.Name = "button_UpdatePic";
            this.button_UpdatePic.Size = new System.Drawing.Size(49, 23);
            this.button_UpdatePic.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_UpdatePic.TabIndex = 113;
            this.button_UpdatePic.Text = "重新添加";
            this.button_UpdatePic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_UpdatePic.UseVisualStyleBackColor = false;
            this.button_UpdatePic.Click += new System.EventHandler(this.button_UpdatePic_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(136, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "图片状态：";
            // 
            // textBox_subchain3Name
            // 
            this.textBox_subchain3Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_subchain3Name.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_subchain3Name.DefaultValue = null;
            this.textBox_subchain3Name.Format = "";
            this.textBox_subchain3Name.FormatOut = null;
            this.textBox_subchain3Name.Location = new System.Drawing.Point(117, 86);
            this.textBox_subchain3Name.MaxLength = 16;
            this.textBox_subchain3Name.Name = "textBox_subchain3Name";
            this.textBox_subchain3Name.Size = new System.Drawing.Size(129, 21);
            this.textBox_subchain3Name.TabIndex = 2;
            this.textBox_subchain3Name.Tag = "";
            this.textBox_subchain3Name.TextChanged += new System.EventHandler(this.name_textBox_TextChanged);
            this.textBox_subchain3Name.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_subchain3Name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_subchain3Name.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(78, 141);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 33;
            this.label12.Text = "名称";
            // 
            // textBox_subchain4Name
            // 
            this.textBox_subchain4Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_subchain4Name.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_subchain4Name.DefaultValue = null;
            this.textBox_subchain4Name.Format = "";
            this.textBox_subchain4Name.FormatOut = null;
            this.textBox_subchain4Name.Location = new System.Drawing.Point(117, 111);
            this.textBox_subchain4Name.MaxLength = 16;
            this.textBox_subchain4Name.Name = "textBox_subchain4Name";
            this.textBox_subchain4Name.Size = new System.Drawing.Size(129, 21);
            this.textBox_subchain4Name.TabIndex = 3;
            this.textBox_subchain4Name.Tag = "";
            this.textBox_subchain4Name.TextChanged += new System.EventHandler(this.name_textBox_TextChanged);
            this.textBox_subchain4Name.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_subchain4Name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_subchain4Name.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(78, 114);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 33;
            this.label10.Text = "名称";
            // 
            // textBox_subchain2Name
            // 
            this.textBox_subchain2Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_subchain2Name.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_subchain2Name.DefaultValue = null;
            this.textBox_subchain2Name.Format = "";
            this.textBox_subchain2Name.FormatOut = null;
            this.textBox_subchain2Name.Location = new System.Drawing.Point(117, 61);
            this.textBox_subchain2Name.MaxLength = 16;
            this.textBox_subchain2Name.Name = "textBox_subchain2Name";
            this.textBox_subchain2Name.Size = new System.Drawing.Size(129, 21);
            this.textBox_subchain2Name.TabIndex = 1;
            this.textBox_subchain2Name.Tag = "";
            this.textBox_subchain2Name.TextChanged += new System.EventHandler(this.name_textBox_TextChanged);
            this.textBox_subchain2Name.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_subchain2Name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_subchain2Name.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(78, 89);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 33;
            this.label8.Text = "名称";
            // 
            // textBox_subchain5Name
            // 
            this.textBox_subchain5Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_subchain5Name.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_subchain5Name.DefaultValue = null;
            this.textBox_subchain5Name.Format = "";
            this.textBox_subchain5Name.FormatOut = null;
            this.textBox_subchain5Name.Location = new System.Drawing.Point(117, 138);
            this.textBox_subchain5Name.MaxLength = 16;
            this.textBox_subchain5Name.Name = "textBox_subchain5Name";
            this.textBox_subchain5Name.Size = new System.Drawing.Size(129, 21);
            this.textBox_subchain5Name.TabIndex = 4;
            this.textBox_subchain5Name.Tag = "";
            this.textBox_subchain5Name.TextChanged += new System.EventHandler(this.name_textBox_TextChanged);
            this.textBox_subchain5Name.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_subchain5Name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_subchain5Name.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 141);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 7;
            this.label11.Text = "子链五：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_subchain1Name
            // 
            this.textBox_subchain1Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_subchain1Name.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_subchain1Name.DefaultValue = null;
            this.textBox_subchain1Name.Format = "";
            this.textBox_subchain1Name.FormatOut = null;
            this.textBox_subchain1Name.Location = new System.Drawing.Point(117, 36);
            this.textBox_subchain1Name.MaxLength = 16;
            this.textBox_subchain1Name.Name = "textBox_subchain1Name";
            this.textBox_subchain1Name.Size = new System.Drawing.Size(129, 21);
            this.textBox_subchain1Name.TabIndex = 0;
            this.textBox_subchain1Name.Tag = "";
            this.textBox_subchain1Name.TextChanged += new System.EventHandler(this.name_textBox_TextChanged);
            this.textBox_subchain1Name.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_subchain1Name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_subchain1Name.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(78, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 33;
            this.label6.Text = "名称";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 168);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "图片：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 114);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "子链四：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_pic
            // 
            this.label_pic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.label_pic.Location = new System.Drawing.Point(50, 161);
            this.label_pic.Name = "label_pic";
            this.label_pic.Size = new System.Drawing.Size(49, 26);
            this.label_pic.TabIndex = 3;
            this.label_pic.Text = "<各异>";
            this.label_pic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(78, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 33;
            this.label1.Text = "名称";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "子链三：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_subchainStatus
            // 
            this.label_subchainStatus.AutoSize = true;
            this.label_subchainStatus.Location = new System.Drawing.Point(70, 15);
            this.label_subchainStatus.Name = "label_subchainStatus";
            this.label_subchainStatus.Size = new System.Drawing.Size(29, 12);
            this.label_subchainStatus.TabIndex = 6;
            this.label_subchainStatus.Text = "状态";
            // 
            // label_picStatus
            // 
            this.label_picStatus.AutoSize = true;
            this.label_picStatus.Location = new System.Drawing.Point(201, 15);
            this.label_picStatus.Name = "label_picStatus";
            this.label_picStatus.Size = new System.Drawing.Size(29, 12);
            this.label_picStatus.TabIndex = 6;
            this.label_picStatus.Text = "状态";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "子链二：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_IdeaStatus
            // 
            this.label_IdeaStatus.AutoSize = true;
            this.label_IdeaStatus.Location = new System.Drawing.Point(8, 15);
            this.label_IdeaStatus.Name = "label_IdeaStatus";
            this.label_IdeaStatus.Size = new System.Drawing.Size(65, 12);
            this.label_IdeaStatus.TabIndex = 5;
            this.label_IdeaStatus.Text = "子链状态：";
            // 
            // label_Title
            // 
            this.label_Title.Location = new System.Drawing.Point(12, 40);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(53, 12);
            this.label_Title.TabIndex = 7;
            this.label_Title.Text = "子链一：";
            this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_jiange
            // 
            this.label_jiange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_jiange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.label_jiange.Location = new System.Drawing.Point(643, 5);
            this.label_jiange.Name = "label_jiange";
            this.label_jiange.Size = new System.Drawing.Size(1, 250);
            this.label_jiange.TabIndex = 25;
            // 
            // label_Start_Stop
            // 
            this.label_Start_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Start_Stop.Location = new System.Drawing.Point(22, 8);
            this.label_Start_Stop.Name = "label_Start_Stop";
            this.label_Start_Stop.Size = new System.Drawing.Size(71, 12);
            this.label_Start_Stop.TabIndex = 15;
            this.label_Start_Stop.Text = "启动/暂停：";
            this.label_Start_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuIdea
            // 
            this.contextMenuIdea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_Add,
            this.TSMI_Del,
            this.TSMI_Recover,
            this.TSMI_Cut,
            this.TSMI_Copy,
            this.TSMI_Paste,
            this.TSMI_All});
            this.contextMenuIdea.Name = "contextMenuPlan";
            this.contextMenuIdea.Size = new System.Drawing.Size(149, 158);
            // 
            // TSMI_Add
            // 
            this.TSMI_Add.Name = "TSMI_Add";
            this.TSMI_Add.Size = new System.Drawing.Size(148, 22);
            this.TSMI_Add.Text = "添加附加创意";
            this.TSMI_Add.Click += new System.EventHandler(this.TSMI_Add_Click);
            // 
            // TSMI_Del
            // 
            this.TSMI_Del.Name = "TSMI_Del";
            this.TSMI_Del.Size = new System.Drawing.Size(148, 22);
            this.TSMI_Del.Text = "删除附加创意";
            this.TSMI_Del.Click += new System.EventHandler(this.TSMI_Del_Click);
            // 
            // TSMI_Recover
            // 
            this.TSMI_Recover.Name = "TSMI_Recover";
            this.TSMI_Recover.Size = new System.Drawing.Size(148, 22);
            this.TSMI_Recover.Text = "还原附加创意";
            this.TSMI_Recover.Click += new System.EventHandler(this.TSMI_Recover_Click);
            // 
            // TSMI_Cut
            // 
            this.TSMI_Cut.Name = "TSMI_Cut";
            this.TSMI_Cut.Size = new System.Drawing.Size(148, 22);
            this.TSMI_Cut.Text = "剪切";
            this.TSMI_Cut.Click += new System.EventHandler(this.TSMI_Cut_Click);
            // 
            // TSMI_Copy
            // 
            this.TSMI_Copy.Name = "TSMI_Copy";
            this.TSMI_Copy.Size = new System.Drawing.Size(148, 22);
            this.TSMI_Copy.Text = "复制";
            this.TSMI_Copy.Click += new System.EventHandler(this.TSMI_Copy_Click);
            // 
            // TSMI_Paste
            // 
            this.TSMI_Paste.Name = "TSMI_Paste";
            this.TSMI_Paste.Size = new System.Drawing.Size(148, 22);
            this.TSMI_Paste.Text = "粘贴";
            this.TSMI_Paste.Click += new System.EventHandler(this.TSMI_Paste_Click);
            // 
            // TSMI_All
            // 
            this.TSMI_All.Name = "TSMI_All";
            this.TSMI_All.Size = new System.Drawing.Size(148, 22);
            this.TSMI_All.Text = "全选";
            this.TSMI_All.Click += new System.EventHandler(this.TSMI_All_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.myDGV_extraIdea);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(787, 354);
            this.panel1.TabIndex = 6;
            // 
            // myDGV_extraIdea
            // 
            this.myDGV_extraIdea.AllowUserToAddRows = false;
            this.myDGV_extraIdea.AllowUserToDeleteRows = false;
            this.myDGV_extraIdea.AllowUserToOrderColumns = true;
            this.myDGV_extraIdea.AllowUserToResizeRows = false;
            this.myDGV_extraIdea.BackgroundColor = System.Drawing.Color.White;
            this.myDGV_extraIdea.CausesValidation = false;
            this.myDGV_extraIdea.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.myDGV_extraIdea.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_ID,
            this.C_PID,
            this.C_GID,
            this.C_ExtraideaId,
            this.C_Img,
            this.C_LocalState,
            this.C_Subchain1Name,
            this.C_Subchain1Url,
            this.C_Subchain2Name,
            this.C_Subchain2Url,
            this.C_Subchain3Name,
            this.C_Subchain3Url,
            this.C_Subchain4Name,
            this.C_Subchain4Url,
            this.C_Subchain5Name,
            this.C_Subchain5Url,
            this.C_Pic,
            this.C_PicUrl,
            this.C_SubchainStatus,
            this.C_PicStatus,
            this.C_Pause,
            this.C_Validity,
            this.C_ExtraShadowIdeaSubchain,
            this.C_ExtraShadowIdeaPic,
            this.C_DeviceType,
            this.C_PlanName,
            this.C_GroupName});
            this.myDGV_extraIdea.ContextMenuStrip = this.contextMenuIdea;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(218)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.myDGV_extraIdea.DefaultCellStyle = dataGridViewCellStyle1;
            this.myDGV_extraIdea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myDGV_extraIdea.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.myDGV_extraIdea.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(223)))), ((int)(((byte)(226)))));
            this.myDGV_extraIdea.Location = new System.Drawing.Point(0, 0);
            this.myDGV_extraIdea.Name = "myDGV_extraIdea";
            this.myDGV_extraIdea.RowHeadersVisible = false;
            this.myDGV_extraIdea.RowTemplate.Height = 23;
            this.myDGV_extraIdea.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.myDGV_extraIdea.ShowEditingIcon = false;
            this.myDGV_extraIdea.Size = new System.Drawing.Size(787, 354);
            this.myDGV_extraIdea.TabIndex = 5;
            this.myDGV_extraIdea.TabStop = false;
            this.myDGV_extraIdea.VirtualMode = true;
            this.myDGV_extraIdea.FilterClicked += new Melrorix.MyControl.MyDataGirdView.FilterClickedEventHandler(this.myDGV_extraIdea_FilterClicked);
            this.myDGV_extraIdea.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.myDGV_extraIdea_CellFormatting);
            this.myDGV_extraIdea.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.myDGV_extraIdea_CellMouseClick);
            this.myDGV_extraIdea.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.myDGV_extraIdea_CellMouseDoubleClick);
            this.myDGV_extraIdea.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.myDGV_extraIdea_CellMouseDown);
            this.myDGV_extraIdea.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.myDGV_CellMouseEnter);
            this.myDGV_extraIdea.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.myDGV_CellMouseLeave);
            this.myDGV_extraIdea.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.myDGV_extraIdea_CellValueNeeded);
            this.myDGV_extraIdea.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.myDGV_extraIdea_ColumnHeaderMouseClick);
            this.myDGV_extraIdea.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.myDGV_extraIdea_CellEndEdit);
            this.myDGV_extraIdea.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.myDGV_extraIdea_EditingControlShowing);
            this.myDGV_extraIdea.Scroll += new System.Windows.Forms.ScrollEventHandler(this.myDGV_extraIdea_Scroll);
            this.myDGV_extraIdea.SelectionChanged += new System.EventHandler(this.myDGV_extraIdea_SelectionChanged);
            this.myDGV_extraIdea.Paint += new System.Windows.Forms.PaintEventHandler(this.myDGV_Paint);
            this.myDGV_extraIdea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.myDGV_extraIdea_KeyDown);
            // 
            // C_ID
            // 
            this.C_ID.DataPropertyName = "Extraideauuid";
            this.C_ID.HeaderText = "ID";
            this.C_ID.Name = "C_ID";
            this.C_ID.ReadOnly = true;
            this.C_ID.Visible = false;
            // 
            // C_PID
            // 
            this.C_PID.DataPropertyName = "Planuuid";
            this.C_PID.HeaderText = "PID";
            this.C_PID.Name = "C_PID";
            this.C_PID.ReadOnly = true;
            this.C_PID.Visible = false;
            // 
            // C_GID
            // 
            this.C_GID.DataPropertyName = "Groupuuid";
            this.C_GID.HeaderText = "GID";
            this.C_GID.Name = "C_GID";
            this.C_GID.ReadOnly = true;
            this.C_GID.Visible = false;
            // 
            // C_ExtraideaId
            // 
            this.C_ExtraideaId.DataPropertyName = "ExtraideaId";
            this.C_ExtraideaId.HeaderText = "ExtraideaId";
            this.C_ExtraideaId.Name = "C_ExtraideaId";
            this.C_ExtraideaId.ReadOnly = true;
            this.C_ExtraideaId.Visible = false;
            // 
            // C_Img
            // 
            this.C_Img.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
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
            this.C_LocalState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.C_LocalState.DataPropertyName = "LocalState";
            this.C_LocalState.HeaderText = "";
            this.C_LocalState.Image = global::Melrorix.Windows.Properties.Resources.gridview_none;
            this.C_LocalState.Name = "C_LocalState";
            this.C_LocalState.ReadOnly = true;
            this.C_LocalState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_LocalState.Width = 26;
            // 
            // C_Subchain1Name
            // 
            this.C_Subchain1Name.DataPropertyName = "Subchain1Name";
            this.C_Subchain1Name.HeaderText = "子链一名称";
            this.C_Subchain1Name.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Subchain1Name.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Subchain1Name.Name = "C_Subchain1Name";
            this.C_Subchain1Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Subchain1Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Subchain1Name.Width = 110;
            // 
            // C_Subchain1Url
            // 
            this.C_Subchain1Url.DataPropertyName = "Subchain1Url";
            this.C_Subchain1Url.HeaderText = "子链一URL";
            this.C_Subchain1Url.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Subchain1Url.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Subchain1Url.Name = "C_Subchain1Url";
            this.C_Subchain1Url.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Subchain1Url.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Subchain1Url.Width = 150;
            // 
            // C_Subchain2Name
            // 
            this.C_Subchain2Name.DataPropertyName = "Subchain2Name";
            this.C_Subchain2Name.HeaderText = "子链二名称";
            this.C_Subchain2Name.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Subchain2Name.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Subchain2Name.Name = "C_Subchain2Name";
            this.C_Subchain2Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Subchain2Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Subchain2Name.Width = 110;
            // 
            // C_Subchain2Url
            // 
            this.C_Subchain2Url.DataPropertyName = "Subchain2Url";
            this.C_Subchain2Url.HeaderText = "子链二URL";
            this.C_Subchain2Url.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Subchain2Url.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Subchain2Url.Name = "C_Subchain2Url";
            this.C_Subchain2Url.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Subchain2Url.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Subchain2Url.Width = 150;
            // 
            // C_Subchain3Name
            // 
            this.C_Subchain3Name.DataPropertyName = "Subchain3Name";
            this.C_Subchain3Name.HeaderText = "子链三名称";
            this.C_Subchain3Name.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Subchain3Name.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Subchain3Name.Name = "C_Subchain3Name";
            this.C_Subchain3Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Subchain3Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Subchain3Name.Width = 110;
            // 
            // C_Subchain3Url
            // 
            this.C_Subchain3Url.DataPropertyName = "Subchain3Url";
            this.C_Subchain3Url.HeaderText = "子链三URL";
            this.C_Subchain3Url.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Subchain3Url.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Subchain3Url.Name = "C_Subchain3Url";
            this.C_Subchain3Url.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Subchain3Url.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Subchain3Url.Width = 150;
            // 
            // C_Subchain4Name
            // 
            this.C_Subchain4Name.DataPropertyName = "Subchain4Name";
            this.C_Subchain4Name.HeaderText = "子链四名称";
            this.C_Subchain4Name.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Subchain4Name.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Subchain4Name.Name = "C_Subchain4Name";
            this.C_Subchain4Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Subchain4Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Subchain4Name.Width = 110;
            // 
            // C_Subchain4Url
            // 
            this.C_Subchain4Url.DataPropertyName = "Subchain4Url";
            this.C_Subchain4Url.HeaderText = "子链四URL";
            this.C_Subchain4Url.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Subchain4Url.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Subchain4Url.Name = "C_Subchain4Url";
            this.C_Subchain4Url.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Subchain4Url.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Subchain4Url.Width = 150;
            // 
            // C_Subchain5Name
            // 
            this.C_Subchain5Name.DataPropertyName = "Subchain5Name";
            this.C_Subchain5Name.HeaderText = "子链五名称";
            this.C_Subchain5Name.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Subchain5Name.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Subchain5Name.Name = "C_Subchain5Name";
            this.C_Subchain5Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Subchain5Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Subchain5Name.Width = 110;
            // 
            // C_Subchain5Url
            // 
            this.C_Subchain5Url.DataPropertyName = "Subchain5Url";
            this.C_Subchain5Url.HeaderText = "子链五URL";
            this.C_Subchain5Url.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Subchain5Url.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Subchain5Url.Name = "C_Subchain5Url";
            this.C_Subchain5Url.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Subchain5Url.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Subchain5Url.Width = 150;
            // 
            // C_Pic
            // 
            this.C_Pic.DataPropertyName = "Pic";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = null;
            this.C_Pic.DefaultCellStyle = dataGridViewCellStyle4;
            this.C_Pic.HeaderText = "图片";
            this.C_Pic.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.C_Pic.Name = "C_Pic";
            this.C_Pic.ReadOnly = true;
            this.C_Pic.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Pic.Width = 60;
            // 
            // C_PicUrl
            // 
            this.C_PicUrl.DataPropertyName = "PicUrl";
            this.C_PicUrl.HeaderText = "图片访问URL";
            this.C_PicUrl.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_PicUrl.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_PicUrl.Name = "C_PicUrl";
            this.C_PicUrl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_PicUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_PicUrl.Width = 150;
            // 
            // C_SubchainStatus
            // 
            this.C_SubchainStatus.DataPropertyName = "SubchainStatus";
            this.C_SubchainStatus.HeaderText = "子链状态";
            this.C_SubchainStatus.Image = global::Melrorix.Windows.Properties.Resources.AuditFailed;
            this.C_SubchainStatus.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_SubchainStatus.Name = "C_SubchainStatus";
            this.C_SubchainStatus.ReadOnly = true;
            this.C_SubchainStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_SubchainStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_SubchainStatus.Width = 90;
            // 
            // C_PicStatus
            // 
            this.C_PicStatus.DataPropertyName = "PicStatus";
            this.C_PicStatus.HeaderText = "图片状态";
            this.C_PicStatus.Image = global::Melrorix.Windows.Properties.Resources.AuditFailed;
            this.C_PicStatus.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_PicStatus.Name = "C_PicStatus";
            this.C_PicStatus.ReadOnly = true;
            this.C_PicStatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_PicStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_PicStatus.Width = 90;
            // 
            // C_Pause
            // 
            this.C_Pause.DataPropertyName = "Pause";
            this.C_Pause.HeaderText = "启用/暂停";
            this.C_Pause.Image = global::Melrorix.Windows.Properties.Resources.editable;
            this.C_Pause.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_Pause.Name = "C_Pause";
            this.C_Pause.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Pause.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Pause.Width = 85;
            // 
            // C_Validity
            // 
            this.C_Validity.DataPropertyName = "Validity";
            this.C_Validity.HeaderText = "附加创意有效性";
            this.C_Validity.Name = "C_Validity";
            this.C_Validity.ReadOnly = true;
            this.C_Validity.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_Validity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_Validity.Width = 115;
            // 
            // C_ExtraShadowIdeaSubchain
            // 
            this.C_ExtraShadowIdeaSubchain.DataPropertyName = "ShadowSubchainStatus";
            this.C_ExtraShadowIdeaSubchain.HeaderText = "影子子链状态";
            this.C_ExtraShadowIdeaSubchain.Image = global::Melrorix.Windows.Properties.Resources.ShadowIdeaEdit;
            this.C_ExtraShadowIdeaSubchain.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_ExtraShadowIdeaSubchain.Name = "C_ExtraShadowIdeaSubchain";
            this.C_ExtraShadowIdeaSubchain.ReadOnly = true;
            this.C_ExtraShadowIdeaSubchain.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_ExtraShadowIdeaSubchain.Width = 105;
            // 
            // C_ExtraShadowIdeaPic
            // 
            this.C_ExtraShadowIdeaPic.DataPropertyName = "ShadowPicStatus";
            this.C_ExtraShadowIdeaPic.HeaderText = "影子图片状态";
            this.C_ExtraShadowIdeaPic.Image = global::Melrorix.Windows.Properties.Resources.ShadowIdeaEdit;
            this.C_ExtraShadowIdeaPic.ImageLocation = new System.Drawing.Point(0, 0);
            this.C_ExtraShadowIdeaPic.Name = "C_ExtraShadowIdeaPic";
            this.C_ExtraShadowIdeaPic.ReadOnly = true;
            this.C_ExtraShadowIdeaPic.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_ExtraShadowIdeaPic.Width = 105;
            // 
            // C_DeviceType
            // 
            this.C_DeviceType.DataPropertyName = "DeviceType";
            this.C_DeviceType.HeaderText = "推广设备";
            this.C_DeviceType.Name = "C_DeviceType";
            this.C_DeviceType.ReadOnly = true;
            this.C_DeviceType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_DeviceType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_DeviceType.Width = 80;
            // 
            // C_PlanName
            // 
            this.C_PlanName.DataPropertyName = "CpcPlanName";
            this.C_PlanName.HeaderText = "推广计划";
            this.C_PlanName.Name = "C_PlanName";
            this.C_PlanName.ReadOnly = true;
            this.C_PlanName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_PlanName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_PlanName.Width = 120;
            // 
            // C_GroupName
            // 
            this.C_GroupName.DataPropertyName = "GroupName";
            this.C_GroupName.HeaderText = "推广组";
            this.C_GroupName.Name = "C_GroupName";
            this.C_GroupName.ReadOnly = true;
            this.C_GroupName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.C_GroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.C_GroupName.Width = 120;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.panel2.Controls.Add(this.bottomCollapsed1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 379);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(787, 10);
            this.panel2.TabIndex = 7;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // bottomCollapsed1
            // 
            this.bottomCollapsed1.ArcWidth = 20;
            this.bottomCollapsed1.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(206)))), ((int)(((byte)(231)))));
            this.bottomCollapsed1.Location = new System.Drawing.Point(304, 0);
            this.bottomCollapsed1.Name = "bottomCollapsed1";
            this.bottomCollapsed1.Size = new System.Drawing.Size(60, 10);
            this.bottomCollapsed1.State = Melrorix.MyControl.MyControl.CollaspedState.Expanded;
            this.bottomCollapsed1.TabIndex = 0;
            this.bottomCollapsed1.Text = "bottomCollapsed1";
            this.bottomCollapsed1.Click += new System.EventHandler(this.button_zoom_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip1_Closing);
            // 
            // tabSearchListControl1
            // 
            this.tabSearchListControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tabSearchListControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(242)))));
            this.tabSearchListControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabSearchListControl1.Location = new System.Drawing.Point(0, 0);
            this.tabSearchListControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabSearchListControl1.Name = "tabSearchListControl1";
            this.tabSearchListControl1.SearchCondition = "";
            this.tabSearchListControl1.SearchText = "";
            this.tabSearchListControl1.ShowNameTextDic = new System.Collections.Generic.Dictionary<string, string>();
            this.tabSearchListControl1.Size = new System.Drawing.Size(787, 30);
            this.tabSearchListControl1.TabIndex = 14;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ID";
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "IdeaID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "cpcIdeaId";
            this.dataGridViewTextBoxColumn2.HeaderText = "广告附加创意ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "cpcGrpId";
            this.dataGridViewTextBoxColumn3.HeaderText = "广告组ID";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "title";
            this.dataGridViewTextBoxColumn4.Frozen = true;
            this.dataGridViewTextBoxColumn4.HeaderText = "附加创意标题";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn1.DataPropertyName = "Label";
            this.dataGridViewImageColumn1.Frozen = true;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.Width = 26;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn2.DataPropertyName = "LocalState";
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Width = 26;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "description1";
            this.dataGridViewTextBoxColumn5.FillWeight = 150F;
            this.dataGridViewTextBoxColumn5.Frozen = true;
            this.dataGridViewTextBoxColumn5.HeaderText = "附加创意描述第一行";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "description2";
            this.dataGridViewTextBoxColumn6.FillWeight = 150F;
            this.dataGridViewTextBoxColumn6.Frozen = true;
            this.dataGridViewTextBoxColumn6.HeaderText = "附加创意描述第二行";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 150;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "visitUrl";
            this.dataGridViewTextBoxColumn7.Frozen = true;
            this.dataGridViewTextBoxColumn7.HeaderText = "访问url";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "ShowUrl";
            this.dataGridViewTextBoxColumn8.Frozen = true;
            this.dataGridViewTextBoxColumn8.HeaderText = "显示url";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.DataPropertyName = "StatusToString";
            this.dataGridViewTextBoxColumn9.HeaderText = "状态";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Visible = false;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "PauseToString";
            this.dataGridViewTextBoxColumn10.Frozen = true;
            this.dataGridViewTextBoxColumn10.HeaderText = "是否暂停";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "GroupName";
            this.dataGridViewTextBoxColumn11.Frozen = true;
            this.dataGridViewTextBoxColumn11.HeaderText = "推广组";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "GroupStatusToString";
            this.dataGridViewTextBoxColumn12.Frozen = true;
            this.dataGridViewTextBoxColumn12.HeaderText = "推广组状态";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "PID";
            this.dataGridViewTextBoxColumn13.HeaderText = "PID";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            this.dataGridViewTextBoxColumn13.Visible = false;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewCheckBoxColumn1.Frozen = true;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewCheckBoxColumn1.Width = 26;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "GID";
            this.dataGridViewTextBoxColumn14.HeaderText = "GID";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.Visible = false;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "Label";
            this.dataGridViewTextBoxColumn15.HeaderText = "Label";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // MyextraIdea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox_top);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel_info);
            this.Controls.Add(this.tabSearchListControl1);
            this.Name = "MyExtraidea";
            this.Size = new System.Drawing.Size(787, 583);
            this.Load += new System.EventHandler(this.MyextraIdea_Load);
            this.groupBox_top.ResumeLayout(false);
            this.groupBox_top.PerformLayout();
            this.panel_info.ResumeLayout(false);
            this.panel_edit.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.contextMenuIdea.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myDGV_extraIdea)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    
        private System.Windows.Forms.Panel groupBox_top;
        private Melrorix.MyControl.MyButton btFilter;
        private Melrorix.MyControl.MyButton btSplitter;
        private System.Windows.Forms.Label lbCount;
        private Melrorix.MyControl.MyButton myButton1;
        private Melrorix.MyControl.MyButton button_restore;
        private Melrorix.MyControl.MyButton button_adds;
        private Melrorix.MyControl.MyButton button_delete;
        private Melrorix.MyControl.MyButton button_add;
        private System.Windows.Forms.Panel panel_info;
        private Melrorix.Windows.MyControl.MyErrorMessagecs myErrorMessagecs_content;
        private System.Windows.Forms.Panel panel_edit;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_device;
        private Melrorix.MyControl.MyTextBox textBox_subchain1Url;
        private Melrorix.MyControl.MyTextBox textBox_picUrl;
        private Melrorix.MyControl.MyTextBox textBox_subchain2Url;
        private Melrorix.MyControl.MyTextBox textBox_subchain5Url;
        private Melrorix.MyControl.MyTextBox textBox_subchain3Url;
        private Melrorix.MyControl.MyTextBox textBox_subchain4Url;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label_subchain1Length;
        private System.Windows.Forms.Label label_subchain2Length;
        private System.Windows.Forms.Label label_subchain3Length;
        private System.Windows.Forms.Label label_subchain5Length;
        private System.Windows.Forms.Label label_subchain4Length;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label_subchain5UrlLength;
        private System.Windows.Forms.Label label_picUrlLength;
        private System.Windows.Forms.Label label_subchain4UrlLength;
        private System.Windows.Forms.Label label_subchain3UrlLength;
        private System.Windows.Forms.Label label_subchain2UrlLength;
        private System.Windows.Forms.Label label_subchain1UrlLength;
        private System.Windows.Forms.Panel panel5;
        private Melrorix.MyControl.MyComboBox comboBox_pause;
        private System.Windows.Forms.Label label_Start_Pause;
        private Melrorix.MyControl.MyButton button_Replace;
        private Melrorix.MyControl.MyButton btn_preview;
        private Melrorix.MyControl.MyButton btn_Url;
        private Melrorix.MyControl.MyButton btn_PreSuf;
        private System.Windows.Forms.Panel panel4;
        private Melrorix.MyControl.MyButton button_DeletePic;
        private Melrorix.MyControl.MyButton button_UpdatePic;
        private System.Windows.Forms.Label label2;
        private Melrorix.MyControl.MyTextBox textBox_subchain3Name;
        private System.Windows.Forms.Label label12;
        private Melrorix.MyControl.MyTextBox textBox_subchain4Name;
        private System.Windows.Forms.Label label10;
        private Melrorix.MyControl.MyTextBox textBox_subchain2Name;
        private System.Windows.Forms.Label label8;
        private Melrorix.MyControl.MyTextBox textBox_subchain5Name;
        private System.Windows.Forms.Label label11;
        private Melrorix.MyControl.MyTextBox textBox_subchain1Name;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_pic;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_subchainStatus;
        private System.Windows.Forms.Label label_picStatus;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_IdeaStatus;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Label label_jiange;
        private System.Windows.Forms.Label label_Start_Stop;
        private System.Windows.Forms.ContextMenuStrip contextMenuIdea;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Add;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Del;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Recover;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Cut;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Copy;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Paste;
        private System.Windows.Forms.ToolStripMenuItem TSMI_All;
        private System.Windows.Forms.Panel panel1;
        public Melrorix.MyControl.MyDataGirdView myDGV_extraIdea;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_PID;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_GID;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_ExtraideaId;
        private System.Windows.Forms.DataGridViewImageColumn C_Img;
        private System.Windows.Forms.DataGridViewImageColumn C_LocalState;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_Subchain1Name;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_Subchain1Url;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_Subchain2Name;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_Subchain2Url;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_Subchain3Name;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_Subchain3Url;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_Subchain4Name;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_Subchain4Url;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_Subchain5Name;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_Subchain5Url;
        private System.Windows.Forms.DataGridViewImageColumn C_Pic;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_PicUrl;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_SubchainStatus;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_PicStatus;
        private Melrorix.MyControl.MyDataGridViewImageDropDownColumn C_Pause;
        private Melrorix.MyControl.MyDataGridViewTextBoxColumn C_Validity;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_ExtraShadowIdeaSubchain;
        private Melrorix.MyControl.MyDataGridViewTextAndImageColumn C_ExtraShadowIdeaPic;
        private Melrorix.MyControl.MyDataGridViewTextBoxColumn C_DeviceType;
        private Melrorix.MyControl.MyDataGridViewTextBoxColumn C_PlanName;
        private Melrorix.MyControl.MyDataGridViewTextBoxColumn C_GroupName;
        private System.Windows.Forms.Panel panel2;
        private Melrorix.MyControl.MyControl.BottomCollapsed bottomCollapsed1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
    
        private TabSearchListControl tabSearchListControl1;
    }
}
