namespace Melrorix.Windows.MyControl
{
    partial class MyAccountBottom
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
            this.components = new System.ComponentModel.Container();
            this.myAccountBottom1 = new Melrorix.MyControl.MyAccountBottom();
            this.linkLabel_First = new System.Windows.Forms.LinkLabel();
            this.contextMenuStrip_Message = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.linkLabel_More = new System.Windows.Forms.LinkLabel();
            this.label_New = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // myAccountBottom1
            // 
            this.myAccountBottom1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myAccountBottom1.Location = new System.Drawing.Point(0, 0);
            this.myAccountBottom1.Name = "myAccountBottom1";
            this.myAccountBottom1.Size = new System.Drawing.Size(233, 50);
            this.myAccountBottom1.TabIndex = 0;
            this.myAccountBottom1.Text = "myAccountBottom1";
            // 
            // linkLabel_First
            // 
            this.linkLabel_First.ActiveLinkColor = System.Drawing.SystemColors.Highlight;
            this.linkLabel_First.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_First.Font = new System.Drawing.Font("宋体", 9F);
            this.linkLabel_First.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_First.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLabel_First.Location = new System.Drawing.Point(32, 10);
            this.linkLabel_First.Name = "linkLabel_First";
            this.linkLabel_First.Size = new System.Drawing.Size(198, 32);
            this.linkLabel_First.TabIndex = 1;
            this.linkLabel_First.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLabel_First.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_First_LinkClicked);
            this.linkLabel_First.MouseHover += new System.EventHandler(this.linkLabel_First_MouseHover);
            // 
            // contextMenuStrip_Message
            // 
            this.contextMenuStrip_Message.ImageScalingSize = new System.Drawing.Size(35, 19);
            this.contextMenuStrip_Message.Name = "contextMenuStrip_Message";
            this.contextMenuStrip_Message.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip_Message.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_Message_ItemClicked);
            // 
            // linkLabel_More
            // 
            this.linkLabel_More.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_More.Image = global::Melrorix.Windows.Properties.Resources.arrow;
            this.linkLabel_More.Location = new System.Drawing.Point(207, 29);
            this.linkLabel_More.Name = "linkLabel_More";
            this.linkLabel_More.Size = new System.Drawing.Size(22, 12);
            this.linkLabel_More.TabIndex = 2;
            this.linkLabel_More.Click += new System.EventHandler(this.linkLabel_More_Click);
            // 
            // label_New
            // 
            this.label_New.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_New.Image = global::Melrorix.Windows.Properties.Resources._new;
            this.label_New.Location = new System.Drawing.Point(0, 10);
            this.label_New.Name = "label_New";
            this.label_New.Size = new System.Drawing.Size(28, 19);
            this.label_New.TabIndex = 3;
            this.label_New.Visible = false;
            // 
            // MyAccountBottom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkLabel_More);
            this.Controls.Add(this.label_New);
            this.Controls.Add(this.linkLabel_First);
            this.Controls.Add(this.myAccountBottom1);
            this.Name = "MyAccountBottom";
            this.Size = new System.Drawing.Size(233, 50);
            this.ResumeLayout(false);
        }

        private Melrorix.MyControl.MyAccountBottom myAccountBottom1;
        private System.Windows.Forms.LinkLabel linkLabel_First;
        private System.Windows.Forms.LinkLabel linkLabel_More;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Message;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label_New;
    }
}
