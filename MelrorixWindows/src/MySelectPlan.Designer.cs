namespace Melrorix.Windows
{
    partial class MySelectPlan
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
            this.panelTree = new System.Windows.Forms.Panel();
            this.treeView_Plans = new System.Windows.Forms.TreeView();
            this.radioButton_PublishSelected = new System.Windows.Forms.RadioButton();
            this.radioButton_PublishAll = new System.Windows.Forms.RadioButton();
            this.label_title = new System.Windows.Forms.Label();
            this.panelTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTree
            // 
            this.panelTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTree.AutoScroll = true;
            this.panelTree.Controls.Add(this.treeView_Plans);
            this.panelTree.Location = new System.Drawing.Point(14, 93);
            this.panelTree.Name = "panelTree";
            this.panelTree.Size = new System.Drawing.Size(401, 170);
            this.panelTree.TabIndex = 2;
            // 
            // treeView_Plans
            // 
            this.treeView_Plans.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView_Plans.Location = new System.Drawing.Point(0, 0);
            this.treeView_Plans.Name = "treeView_Plans";
            this.treeView_Plans.Size = new System.Drawing.Size(401, 162);
            this.treeView_Plans.TabIndex = 1;
            // 
            // radioButton_PublishSelected
            // 
            this.radioButton_PublishSelected.AutoSize = true;
            this.radioButton_PublishSelected.Location = new System.Drawing.Point(17, 65);
            this.radioButton_PublishSelected.Name = "radioButton_PublishSelected";
            this.radioButton_PublishSelected.Size = new System.Drawing.Size(143, 16);
            this.radioButton_PublishSelected.TabIndex = 0;
            this.radioButton_PublishSelected.TabStop = true;
            this.radioButton_PublishSelected.Text = "从以下推广计划中选择";
            this.radioButton_PublishSelected.UseVisualStyleBackColor = true;
            this.radioButton_PublishSelected.CheckedChanged += new System.EventHandler(this.radioButton_PublishSelected_CheckedChanged);
            // 
            // radioButton_PublishAll
            // 
            this.radioButton_PublishAll.AutoSize = true;
            this.radioButton_PublishAll.Checked = true;
            this.radioButton_PublishAll.Location = new System.Drawing.Point(17, 39);
            this.radioButton_PublishAll.Name = "radioButton_PublishAll";
            this.radioButton_PublishAll.Size = new System.Drawing.Size(95, 16);
            this.radioButton_PublishAll.TabIndex = 0;
            this.radioButton_PublishAll.TabStop = true;
            this.radioButton_PublishAll.Text = "发布所有更改";
            this.radioButton_PublishAll.UseVisualStyleBackColor = true;
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Location = new System.Drawing.Point(19, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(125, 12);
            this.label_title.TabIndex = 3;
            this.label_title.Text = "请选择需要发布的物料";
            // 
            // MySelectPlan
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(430, 270);
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.panelTree);
            this.Controls.Add(this.radioButton_PublishSelected);
            this.Controls.Add(this.radioButton_PublishAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Name = "MySelectPlan";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MySelectPlan";
            this.Load += new System.EventHandler(this.MySelectPlan_Load);
            this.panelTree.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButton_PublishSelected;
        private System.Windows.Forms.RadioButton radioButton_PublishAll;
        private System.Windows.Forms.TreeView treeView_Plans;
        private System.Windows.Forms.Panel panelTree;
        private System.Windows.Forms.Label label_title;
    }
}
