namespace Melrorix.Windows.MyControl
{
    partial class MyAccount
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyAccount));
            this.contextMenuRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMI_AddPlan = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_AddGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_AddKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_AddIdea = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_AddExtraIdea = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView_plan = new Melrorix.MyControl.MyTreeView();
            this.contextMenuRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuRight
            // 
            this.contextMenuRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_AddPlan,
            this.TSMI_AddGroup,
            this.TSMI_AddKeyword,
            this.TSMI_AddIdea,
            this.TSMI_AddExtraIdea,
            this.TSMI_Paste});
            this.contextMenuRight.Name = "contextMenuRight";
            this.contextMenuRight.Size = new System.Drawing.Size(149, 136);
            // 
            // TSMI_AddPlan
            // 
            this.TSMI_AddPlan.Name = "TSMI_AddPlan";
            this.TSMI_AddPlan.Size = new System.Drawing.Size(148, 22);
            this.TSMI_AddPlan.Text = "添加推广计划";
            this.TSMI_AddPlan.Click += new System.EventHandler(this.TSMI_AddPlan_Click);
            // 
            // TSMI_AddGroup
            // 
            this.TSMI_AddGroup.Name = "TSMI_AddGroup";
            this.TSMI_AddGroup.Size = new System.Drawing.Size(148, 22);
            this.TSMI_AddGroup.Text = "添加推广组";
            this.TSMI_AddGroup.Click += new System.EventHandler(this.TSMI_AddGroup_Click);
            // 
            // TSMI_AddKeyword
            // 
            this.TSMI_AddKeyword.Name = "TSMI_AddKeyword";
            this.TSMI_AddKeyword.Size = new System.Drawing.Size(148, 22);
            this.TSMI_AddKeyword.Text = "添加关键词";
            this.TSMI_AddKeyword.Click += new System.EventHandler(this.TSMI_AddKeyword_Click);
            // 
            // TSMI_AddIdea
            // 
            this.TSMI_AddIdea.Name = "TSMI_AddIdea";
            this.TSMI_AddIdea.Size = new System.Drawing.Size(148, 22);
            this.TSMI_AddIdea.Text = "添加创意";
            this.TSMI_AddIdea.Click += new System.EventHandler(this.TSMI_AddIdea_Click);
            // 
            // TSMI_AddExtraIdea
            // 
            this.TSMI_AddExtraIdea.Name = "TSMI_AddExtraIdea";
            this.TSMI_AddExtraIdea.Size = new System.Drawing.Size(148, 22);
            this.TSMI_AddExtraIdea.Text = "添加附加创意";
            this.TSMI_AddExtraIdea.Click += new System.EventHandler(this.TSMI_AddExtraIdea_Click);
            // 
            // TSMI_Paste
            // 
            this.TSMI_Paste.Name = "TSMI_Paste";
            this.TSMI_Paste.Size = new System.Drawing.Size(148, 22);
            this.TSMI_Paste.Text = "粘贴";
            this.TSMI_Paste.Click += new System.EventHandler(this.TSMI_Paste_Click);
            // 
            // treeView_plan
            // 
            this.treeView_plan.BackColor = System.Drawing.Color.FromArgb(244, 247, 252);
            this.treeView_plan.BackGround = true;
            this.treeView_plan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView_plan.CheckedImage = global::Melrorix.Windows.Properties.Resources.mytrue;
            this.treeView_plan.CheckImage = global::Melrorix.Windows.Properties.Resources.gridview_none;
            this.treeView_plan.CheckingImage = global::Melrorix.Windows.Properties.Resources.gridview_none;
            this.treeView_plan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_plan.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView_plan.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treeView_plan.Indent = 20;
            this.treeView_plan.IsCollapse = true;
            this.treeView_plan.ItemHeight = 24;
            this.treeView_plan.Location = new System.Drawing.Point(0, 0);
            this.treeView_plan.MinusImage = global::Melrorix.Windows.Properties.Resources.fuhao_jian;
            this.treeView_plan.Name = "treeView_plan";
            this.treeView_plan.PlusImage = global::Melrorix.Windows.Properties.Resources.fuhao_jia;
            this.treeView_plan.SelectedImageKey = "AccountSelect";
            this.treeView_plan.ShowNodeToolTips = true;
            this.treeView_plan.Size = new System.Drawing.Size(284, 421);
            this.treeView_plan.TabIndex = 2;
            this.treeView_plan.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView_plan_AfterCollapse);
            this.treeView_plan.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_plan_BeforeExpand);
            this.treeView_plan.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_plan_AfterExpand);
            this.treeView_plan.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_plan_BeforeSelect);
            this.treeView_plan.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_plan_AfterSelect);
            this.treeView_plan.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeView_plan_MouseClick);
            this.treeView_plan.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView_plan_MouseDoubleClick);
            // 
            // MyAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.treeView_plan);
            this.Name = "MyAccount";
            this.Size = new System.Drawing.Size(284, 421);
            this.Load += new System.EventHandler(this.MyAccount_Load);
            this.contextMenuRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 推广账户树
        /// </summary>
        public Melrorix.MyControl.MyTreeView treeView_plan;
        private System.Windows.Forms.ContextMenuStrip contextMenuRight;
        private System.Windows.Forms.ToolStripMenuItem TSMI_AddGroup;
        private System.Windows.Forms.ToolStripMenuItem TSMI_AddPlan;
        private System.Windows.Forms.ToolStripMenuItem TSMI_AddKeyword;
        private System.Windows.Forms.ToolStripMenuItem TSMI_AddIdea;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Paste;
        private System.Windows.Forms.ToolStripMenuItem TSMI_AddExtraIdea;
    }
}
