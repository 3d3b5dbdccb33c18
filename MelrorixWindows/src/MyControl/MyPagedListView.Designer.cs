namespace Melrorix.Windows.MyControl
{
    partial class MyPagedListView<T>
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.label_Index = new System.Windows.Forms.Label();
            this.linkLabel_Last = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Next = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Pre = new System.Windows.Forms.LinkLabel();
            this.linkLabel_First = new System.Windows.Forms.LinkLabel();
            this.NUD_JumpTo = new System.Windows.Forms.NumericUpDown();
            this.NUD_PageVolumn = new System.Windows.Forms.NumericUpDown();
            this.lable_TotalCount = new System.Windows.Forms.Label();
            this.label_Page = new System.Windows.Forms.Label();
            this.label_JumpTo = new System.Windows.Forms.Label();
            this.label_Count = new System.Windows.Forms.Label();
            this.label_PageSize = new System.Windows.Forms.Label();
            this.lv = new Melrorix.MyControl.ListViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_JumpTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_PageVolumn)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Index
            // 
            this.label_Index.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label_Index.AutoSize = true;
            this.label_Index.Location = new System.Drawing.Point(271, 130);
            this.label_Index.Name = "label_Index";
            this.label_Index.Size = new System.Drawing.Size(35, 12);
            this.label_Index.TabIndex = 16;
            this.label_Index.Text = "0/0页";
            // 
            // linkLabel_Last
            // 
            this.linkLabel_Last.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.linkLabel_Last.AutoSize = true;
            this.linkLabel_Last.Location = new System.Drawing.Point(236, 130);
            this.linkLabel_Last.Name = "linkLabel_Last";
            this.linkLabel_Last.Size = new System.Drawing.Size(29, 12);
            this.linkLabel_Last.TabIndex = 13;
            this.linkLabel_Last.TabStop = true;
            this.linkLabel_Last.Text = "末页";
            this.linkLabel_Last.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Last_LinkClicked);
            // 
            // linkLabel_Next
            // 
            this.linkLabel_Next.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.linkLabel_Next.AutoSize = true;
            this.linkLabel_Next.Location = new System.Drawing.Point(189, 130);
            this.linkLabel_Next.Name = "linkLabel_Next";
            this.linkLabel_Next.Size = new System.Drawing.Size(41, 12);
            this.linkLabel_Next.TabIndex = 12;
            this.linkLabel_Next.TabStop = true;
            this.linkLabel_Next.Text = "下一页";
            this.linkLabel_Next.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Next_LinkClicked);
            // 
            // linkLabel_Pre
            // 
            this.linkLabel_Pre.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.linkLabel_Pre.AutoSize = true;
            this.linkLabel_Pre.Location = new System.Drawing.Point(142, 130);
            this.linkLabel_Pre.Name = "linkLabel_Pre";
            this.linkLabel_Pre.Size = new System.Drawing.Size(41, 12);
            this.linkLabel_Pre.TabIndex = 15;
            this.linkLabel_Pre.TabStop = true;
            this.linkLabel_Pre.Text = "上一页";
            this.linkLabel_Pre.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Pre_LinkClicked);
            // 
            // linkLabel_First
            // 
            this.linkLabel_First.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.linkLabel_First.AutoSize = true;
            this.linkLabel_First.Location = new System.Drawing.Point(107, 130);
            this.linkLabel_First.Name = "linkLabel_First";
            this.linkLabel_First.Size = new System.Drawing.Size(29, 12);
            this.linkLabel_First.TabIndex = 14;
            this.linkLabel_First.TabStop = true;
            this.linkLabel_First.Text = "首页";
            this.linkLabel_First.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_First_LinkClicked);
            // 
            // NUD_JumpTo
            // 
            this.NUD_JumpTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_JumpTo.Location = new System.Drawing.Point(324, 126);
            this.NUD_JumpTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_JumpTo.Name = "NUD_JumpTo";
            this.NUD_JumpTo.Size = new System.Drawing.Size(45, 21);
            this.NUD_JumpTo.TabIndex = 11;
            this.NUD_JumpTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_JumpTo.ValueChanged += new System.EventHandler(this.NUD_JumpTo_ValueChanged);
            // 
            // NUD_PageVolumn
            // 
            this.NUD_PageVolumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NUD_PageVolumn.Location = new System.Drawing.Point(62, 126);
            this.NUD_PageVolumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_PageVolumn.Name = "NUD_PageVolumn";
            this.NUD_PageVolumn.Size = new System.Drawing.Size(45, 21);
            this.NUD_PageVolumn.TabIndex = 10;
            this.NUD_PageVolumn.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.NUD_PageVolumn.ValueChanged += new System.EventHandler(this.NUD_PageVolumn_ValueChanged);
            // 
            // lable_TotalCount
            // 
            this.lable_TotalCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lable_TotalCount.AutoSize = true;
            this.lable_TotalCount.Location = new System.Drawing.Point(54, 130);
            this.lable_TotalCount.Name = "lable_TotalCount";
            this.lable_TotalCount.Size = new System.Drawing.Size(35, 12);
            this.lable_TotalCount.TabIndex = 6;
            this.lable_TotalCount.Text = "共0个";
            // 
            // label_Page
            // 
            this.label_Page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Page.AutoSize = true;
            this.label_Page.Location = new System.Drawing.Point(375, 130);
            this.label_Page.Name = "label_Page";
            this.label_Page.Size = new System.Drawing.Size(17, 12);
            this.label_Page.TabIndex = 5;
            this.label_Page.Text = "页";
            // 
            // label_JumpTo
            // 
            this.label_JumpTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_JumpTo.AutoSize = true;
            this.label_JumpTo.Location = new System.Drawing.Point(277, 130);
            this.label_JumpTo.Name = "label_JumpTo";
            this.label_JumpTo.Size = new System.Drawing.Size(41, 12);
            this.label_JumpTo.TabIndex = 7;
            this.label_JumpTo.Text = "跳转到";
            // 
            // label_Count
            // 
            this.label_Count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Count.AutoSize = true;
            this.label_Count.Location = new System.Drawing.Point(113, 130);
            this.label_Count.Name = "label_Count";
            this.label_Count.Size = new System.Drawing.Size(41, 12);
            this.label_Count.TabIndex = 9;
            this.label_Count.Text = "条记录";
            // 
            // label_PageSize
            // 
            this.label_PageSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_PageSize.AutoSize = true;
            this.label_PageSize.Location = new System.Drawing.Point(3, 130);
            this.label_PageSize.Name = "label_PageSize";
            this.label_PageSize.Size = new System.Drawing.Size(53, 12);
            this.label_PageSize.TabIndex = 8;
            this.label_PageSize.Text = "每页显示";
            // 
            // lv
            // 
            this.lv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv.FullRowSelect = true;
            this.lv.GridLines = true;
            this.lv.Location = new System.Drawing.Point(0, 0);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(395, 120);
            this.lv.TabIndex = 17;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            // 
            // MyPagedListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lv);
            this.Controls.Add(this.label_Index);
            this.Controls.Add(this.linkLabel_Last);
            this.Controls.Add(this.linkLabel_Next);
            this.Controls.Add(this.linkLabel_Pre);
            this.Controls.Add(this.linkLabel_First);
            this.Controls.Add(this.NUD_JumpTo);
            this.Controls.Add(this.NUD_PageVolumn);
            this.Controls.Add(this.lable_TotalCount);
            this.Controls.Add(this.label_Page);
            this.Controls.Add(this.label_JumpTo);
            this.Controls.Add(this.label_Count);
            this.Controls.Add(this.label_PageSize);
            this.Name = "MyPagedListView";
            this.Size = new System.Drawing.Size(398, 150);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_JumpTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_PageVolumn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_Index;
        private System.Windows.Forms.LinkLabel linkLabel_Last;
        private System.Windows.Forms.LinkLabel linkLabel_Next;
        private System.Windows.Forms.LinkLabel linkLabel_Pre;
        private System.Windows.Forms.LinkLabel linkLabel_First;
        private System.Windows.Forms.NumericUpDown NUD_JumpTo;
        private System.Windows.Forms.NumericUpDown NUD_PageVolumn;
        private System.Windows.Forms.Label lable_TotalCount;
        private System.Windows.Forms.Label label_Page;
        private System.Windows.Forms.Label label_JumpTo;
        private System.Windows.Forms.Label label_Count;
        private System.Windows.Forms.Label label_PageSize;
        private Melrorix.MyControl.ListViewEx lv;
    }
}
