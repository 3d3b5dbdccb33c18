namespace Melrorix.Windows
{
    partial class ShowRemoveIP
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
            this.textBox_ips = new Melrorix.MyControl.MyBaseTextBox();
            this.button_ok = new Melrorix.MyControl.MyButton();
            this.Lbl_Desc = new System.Windows.Forms.Label();
            this.button_cancel = new Melrorix.MyControl.MyButton();
            this.label_Example = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox_ips
            // 
            this.textBox_ips.Location = new System.Drawing.Point(12, 80);
            this.textBox_ips.Multiline = true;
            this.textBox_ips.Name = "textBox_ips";
            this.textBox_ips.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_ips.Size = new System.Drawing.Size(243, 275);
            this.textBox_ips.TabIndex = 1;
            this.textBox_ips.TextChanged += new System.EventHandler(this.textBox_ips_TextChanged);
            this.textBox_ips.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_ips_KeyDown);
            // 
            // button_ok
            // 
            this.button_ok.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.button_ok.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.button_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ok.Location = new System.Drawing.Point(159, 379);
            this.button_ok.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "  提 交  ";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // Lbl_Desc
            // 
            this.Lbl_Desc.AutoSize = true;
            this.Lbl_Desc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lbl_Desc.Location = new System.Drawing.Point(13, 59);
            this.Lbl_Desc.Margin = new System.Windows.Forms.Padding(4);
            this.Lbl_Desc.Name = "Lbl_Desc";
            this.Lbl_Desc.Size = new System.Drawing.Size(84, 12);
            this.Lbl_Desc.TabIndex = 3;
            this.Lbl_Desc.Text = "请输入IP地址";
            // 
            // button_cancel
            // 
            this.button_cancel.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.button_cancel.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.Location = new System.Drawing.Point(253, 379);
            this.button_cancel.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_cancel.TabIndex = 2;
            this.button_cancel.Text = "  取  消  ";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // label_Example
            // 
            this.label_Example.AutoSize = true;
            this.label_Example.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_Example.Location = new System.Drawing.Point(261, 83);
            this.label_Example.Name = "label_Example";
            this.label_Example.Size = new System.Drawing.Size(221, 132);
            this.label_Example.TabIndex = 4;
            this.label_Example.Text = "最多可输入20个IP地址，每个地址一行，\r\n\r\n以回车分割。IP地址的最后一段设为*,\r\n\r\n可以屏蔽一段地址的广告展现。\r\n\r\n例如：\r\n\r\n203.0.113.1\r\n\r\n203.0.113.*";
            // 
            // ShowRemoveIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 425);
            this.CloseButton = true;
            this.Controls.Add(this.label_Example);
            this.Controls.Add(this.Lbl_Desc);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_ips);
            this.HeaderText = "";
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(483, 425);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(483, 425);
            this.Name = "ShowRemoveIP";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ShowRemoveIP_FormClosed);
            this.Load += new System.EventHandler(this.ShowRemoveIP_Load);
            this.Controls.SetChildIndex(this.textBox_ips, 0);
            this.Controls.SetChildIndex(this.button_ok, 0);
            this.Controls.SetChildIndex(this.button_cancel, 0);
            this.Controls.SetChildIndex(this.Lbl_Desc, 0);
            this.Controls.SetChildIndex(this.label_Example, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Melrorix.MyControl.MyButton button_ok;
        private System.Windows.Forms.Label Lbl_Desc;
        private Melrorix.MyControl.MyButton button_cancel;
        public Melrorix.MyControl.MyBaseTextBox textBox_ips;
        private System.Windows.Forms.Label label_Example;
    }
}
