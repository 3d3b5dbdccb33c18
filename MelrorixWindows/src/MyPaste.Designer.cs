namespace Melrorix.Windows
{
    partial class MyPaste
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnCancel = new Melrorix.MyControl.MyButton();
            this.btnCommit = new Melrorix.MyControl.MyButton();
            this.lb_Group = new System.Windows.Forms.Label();
            this.lb_Plan = new System.Windows.Forms.Label();
            this.cmbGroup = new Melrorix.MyControl.MyComboBox();
            this.cmbPlan = new Melrorix.MyControl.MyComboBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(186, 134);
            this.btnCancel.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCommit
            // 
            this.btnCommit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCommit.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btnCommit.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btnCommit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCommit.Location = new System.Drawing.Point(84, 134);
            this.btnCommit.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btnCommit.TabIndex = 8;
            this.btnCommit.Text = "确定";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // lb_Group
            // 
            this.lb_Group.AutoSize = true;
            this.lb_Group.BackColor = System.Drawing.Color.White;
            this.lb_Group.Location = new System.Drawing.Point(21, 94);
            this.lb_Group.Name = "lb_Group";
            this.lb_Group.Size = new System.Drawing.Size(101, 12);
            this.lb_Group.TabIndex = 6;
            this.lb_Group.Text = "目标推广组名称：";
            // 
            // lb_Plan
            // 
            this.lb_Plan.AutoSize = true;
            this.lb_Plan.BackColor = System.Drawing.Color.White;
            this.lb_Plan.Location = new System.Drawing.Point(9, 56);
            this.lb_Plan.Name = "lb_Plan";
            this.lb_Plan.Size = new System.Drawing.Size(113, 12);
            this.lb_Plan.TabIndex = 5;
            this.lb_Plan.Text = "目标推广计划名称：";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(126, 90);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(177, 20);
            this.cmbGroup.TabIndex = 3;
            // 
            // cmbPlan
            // 
            this.cmbPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPlan.FormattingEnabled = true;
            this.cmbPlan.Location = new System.Drawing.Point(126, 52);
            this.cmbPlan.Name = "cmbPlan";
            this.cmbPlan.Size = new System.Drawing.Size(177, 20);
            this.cmbPlan.TabIndex = 4;
            this.cmbPlan.SelectedIndexChanged += new System.EventHandler(this.cmbPlan_SelectedIndexChanged);
            // 
            // MyPaste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 170);
            this.CloseButton = true;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.lb_Group);
            this.Controls.Add(this.lb_Plan);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.cmbPlan);
            this.HeaderText = "选择粘贴位置";
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Name = "MyPaste";
            this.Text = "MyPaste";
            this.Load += new System.EventHandler(this.MyPaste_Load);
            this.Controls.SetChildIndex(this.cmbPlan, 0);
            this.Controls.SetChildIndex(this.cmbGroup, 0);
            this.Controls.SetChildIndex(this.lb_Plan, 0);
            this.Controls.SetChildIndex(this.lb_Group, 0);
            this.Controls.SetChildIndex(this.btnCommit, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Melrorix.MyControl.MyButton btnCancel;
        private Melrorix.MyControl.MyButton btnCommit;
        private System.Windows.Forms.Label lb_Group;
        private System.Windows.Forms.Label lb_Plan;
        private Melrorix.MyControl.MyComboBox cmbGroup;
        private Melrorix.MyControl.MyComboBox cmbPlan;
    }
}
