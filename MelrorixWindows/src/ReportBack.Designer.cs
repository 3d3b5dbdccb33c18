namespace Melrorix.Windows
{
    partial class ReportBack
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
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.progressBar_down = new System.Windows.Forms.ProgressBar();
            this.label_message = new System.Windows.Forms.Label();
            this.dgv_message = new System.Windows.Forms.DataGridView();
            this.C_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Ok = new Melrorix.MyControl.MyButton();
            this.btn_cancel = new Melrorix.MyControl.MyButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_message)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar_down
            // 
            this.progressBar_down.Location = new System.Drawing.Point(10, 68);
            this.progressBar_down.Maximum = 20;
            this.progressBar_down.Name = "progressBar_down";
            this.progressBar_down.Size = new System.Drawing.Size(428, 19);
            this.progressBar_down.TabIndex = 1;
            // 
            // label_message
            // 
            this.label_message.AutoSize = true;
            this.label_message.Location = new System.Drawing.Point(15, 49);
            this.label_message.Name = "label_message";
            this.label_message.Size = new System.Drawing.Size(101, 12);
            this.label_message.TabIndex = 2;
            this.label_message.Text = "正在下载统计报告";
            // 
            // dgv_message
            // 
            this.dgv_message.AllowUserToAddRows = false;
            this.dgv_message.AllowUserToDeleteRows = false;
            this.dgv_message.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            alternatingStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            alternatingStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            alternatingStyle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            alternatingStyle.SelectionBackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            alternatingStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dgv_message.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgv_message.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_message.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_message.BackgroundColor = System.Drawing.Color.White;
            this.dgv_message.ColumnHeadersVisible = false;
            this.dgv_message.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.C_message});
            defaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            defaultStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultStyle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            defaultStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            defaultStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            defaultStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_message.DefaultCellStyle = defaultStyle;
            this.dgv_message.Location = new System.Drawing.Point(13, 96);
            this.dgv_message.MultiSelect = false;
            this.dgv_message.Name = "dgv_message";
            this.dgv_message.ReadOnly = true;
            this.dgv_message.RowHeadersVisible = false;
            this.dgv_message.RowTemplate.Height = 23;
            this.dgv_message.Size = new System.Drawing.Size(423, 307);
            this.dgv_message.TabIndex = 3;
            // 
            // C_message
            // 
            columnStyle.BackColor = System.Drawing.Color.White;
            columnStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            columnStyle.ForeColor = System.Drawing.Color.Black;
            columnStyle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            columnStyle.SelectionBackColor = System.Drawing.Color.White;
            columnStyle.SelectionForeColor = System.Drawing.Color.Black;
            columnStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.C_message.DefaultCellStyle = columnStyle;
            this.C_message.HeaderText = "";
            this.C_message.Name = "C_message";
            this.C_message.ReadOnly = true;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Ok.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btn_Ok.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btn_Ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Ok.Location = new System.Drawing.Point(272, 410);
            this.btn_Ok.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(75, 25);
            this.btn_Ok.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Ok.TabIndex = 11;
            this.btn_Ok.Text = "后台处理";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Visible = false;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btn_cancel.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.Location = new System.Drawing.Point(359, 410);
            this.btn_cancel.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_cancel.TabIndex = 10;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // ReportBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 445);
            this.CloseButton = true;
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.dgv_message);
            this.Controls.Add(this.label_message);
            this.Controls.Add(this.progressBar_down);
            this.HeaderText = "正在下载统计报告";
            this.Icon = Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.MaximumSize = new System.Drawing.Size(450, 445);
            this.Name = "ReportBack";
            this.ShowInTaskbar = false;
            this.Text = "正在下载统计报告";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportBack_FormClosed);
            this.Load += new System.EventHandler(this.ReportBack_Load);
            this.Controls.SetChildIndex(this.progressBar_down, 0);
            this.Controls.SetChildIndex(this.label_message, 0);
            this.Controls.SetChildIndex(this.dgv_message, 0);
            this.Controls.SetChildIndex(this.btn_cancel, 0);
            this.Controls.SetChildIndex(this.btn_Ok, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_message)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar_down;
        private System.Windows.Forms.Label label_message;
        private System.Windows.Forms.DataGridView dgv_message;
        private Melrorix.MyControl.MyButton btn_Ok;
        private Melrorix.MyControl.MyButton btn_cancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_message;
    }
}
