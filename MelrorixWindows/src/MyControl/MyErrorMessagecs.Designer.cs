namespace Melrorix.Windows.MyControl
{
    partial class MyErrorMessagecs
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
            this.label_line = new System.Windows.Forms.Label();
            this.label_top = new System.Windows.Forms.Label();
            this.flowLayoutPanel_message = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // label_line
            // 
            this.label_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(218)))), ((int)(((byte)(225)))));
            this.label_line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_line.Location = new System.Drawing.Point(0, 112);
            this.label_line.Name = "label_line";
            this.label_line.Size = new System.Drawing.Size(674, 1);
            this.label_line.TabIndex = 13;
            // 
            // label_top
            // 
            this.label_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_top.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_top.Location = new System.Drawing.Point(0, 0);
            this.label_top.Name = "label_top";
            this.label_top.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label_top.Size = new System.Drawing.Size(674, 16);
            this.label_top.TabIndex = 14;
            this.label_top.Text = "{0} 项错误";
            this.label_top.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel_message
            // 
            this.flowLayoutPanel_message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_message.Location = new System.Drawing.Point(0, 16);
            this.flowLayoutPanel_message.Name = "flowLayoutPanel_message";
            this.flowLayoutPanel_message.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.flowLayoutPanel_message.Size = new System.Drawing.Size(674, 96);
            this.flowLayoutPanel_message.TabIndex = 25;
            // 
            // MyErrorMessagecs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel_message);
            this.Controls.Add(this.label_top);
            this.Controls.Add(this.label_line);
            this.Name = "MyErrorMessagecs";
            this.Size = new System.Drawing.Size(674, 113);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_line;
        private System.Windows.Forms.Label label_top;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_message;
    }
}
