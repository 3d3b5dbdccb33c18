namespace Melrorix.Windows
{
    partial class ShowKeywords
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_line = new System.Windows.Forms.Panel();
            this.label_exactNegativeWords_top = new System.Windows.Forms.Label();
            this.label_NegativeWords_top = new System.Windows.Forms.Label();
            this.label_exactNegativeWords_down = new System.Windows.Forms.Label();
            this.label_NegativeWords_down = new System.Windows.Forms.Label();
            this.label_mess = new System.Windows.Forms.Label();
            this.button_cancel = new Melrorix.MyControl.MyButton();
            this.button_ok = new Melrorix.MyControl.MyButton();
            this.textBox_exactNegativeWords = new Melrorix.MyControl.MyBaseTextBox();
            this.textBox_negativeWords = new Melrorix.MyControl.MyBaseTextBox();
            this.label1_Warning = new System.Windows.Forms.Label();
            this.label2_Warning = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panel_line
            // 
            this.panel_line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(229)))));
            this.panel_line.Location = new System.Drawing.Point(13, 461);
            this.panel_line.Name = "panel_line";
            this.panel_line.Size = new System.Drawing.Size(514, 1);
            this.panel_line.TabIndex = 19;
            // 
            // label_exactNegativeWords_top
            // 
            this.label_exactNegativeWords_top.AutoSize = true;
            this.label_exactNegativeWords_top.BackColor = System.Drawing.Color.Transparent;
            this.label_exactNegativeWords_top.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_exactNegativeWords_top.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label_exactNegativeWords_top.Location = new System.Drawing.Point(320, 109);
            this.label_exactNegativeWords_top.Name = "label_exactNegativeWords_top";
            this.label_exactNegativeWords_top.Size = new System.Drawing.Size(137, 12);
            this.label_exactNegativeWords_top.TabIndex = 17;
            this.label_exactNegativeWords_top.Text = "·精确否定关键词:0/" + NEGATIVEWORDS_COUNT;
            // 
            // label_NegativeWords_top
            // 
            this.label_NegativeWords_top.AutoSize = true;
            this.label_NegativeWords_top.BackColor = System.Drawing.Color.Transparent;
            this.label_NegativeWords_top.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_NegativeWords_top.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label_NegativeWords_top.Location = new System.Drawing.Point(17, 109);
            this.label_NegativeWords_top.Name = "label_NegativeWords_top";
            this.label_NegativeWords_top.Size = new System.Drawing.Size(119, 12);
            this.label_NegativeWords_top.TabIndex = 18;
            this.label_NegativeWords_top.Text = "·否定关键词:0/" + NEGATIVEWORDS_COUNT;
            // 
            // label_exactNegativeWords_down
            // 
            this.label_exactNegativeWords_down.AutoSize = true;
            this.label_exactNegativeWords_down.BackColor = System.Drawing.Color.Transparent;
            this.label_exactNegativeWords_down.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_exactNegativeWords_down.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label_exactNegativeWords_down.Location = new System.Drawing.Point(318, 396);
            this.label_exactNegativeWords_down.Name = "label_exactNegativeWords_down";
            this.label_exactNegativeWords_down.Size = new System.Drawing.Size(245, 24);
            this.label_exactNegativeWords_down.TabIndex = 15;
            this.label_exactNegativeWords_down.Text = "当网民的查询词与精确否定关键词完全一致时\r\n您的推广信息将不会展现";
            this.label_exactNegativeWords_down.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_NegativeWords_down
            // 
            this.label_NegativeWords_down.AutoSize = true;
            this.label_NegativeWords_down.BackColor = System.Drawing.Color.Transparent;
            this.label_NegativeWords_down.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_NegativeWords_down.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label_NegativeWords_down.Location = new System.Drawing.Point(18, 395);
            this.label_NegativeWords_down.Name = "label_NegativeWords_down";
            this.label_NegativeWords_down.Size = new System.Drawing.Size(209, 24);
            this.label_NegativeWords_down.TabIndex = 16;
            this.label_NegativeWords_down.Text = "当网民的查询词完全包含否定关键词时\r\n您的推广信息将不会展现";
            this.label_NegativeWords_down.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_mess
            // 
            this.label_mess.AutoSize = true;
            this.label_mess.BackColor = System.Drawing.Color.Transparent;
            this.label_mess.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_mess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label_mess.Location = new System.Drawing.Point(19, 53);
            this.label_mess.Name = "label_mess";
            this.label_mess.Size = new System.Drawing.Size(365, 36);
            this.label_mess.TabIndex = 14;
            this.label_mess.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_mess.Text = "否定关键词，精确否定关键词，只对设置了广泛匹配的关键词生效。\r\n\r\n一个词一行，每个词限40个字节，最多" + NEGATIVEWORDS_COUNT + "个。";
            // 
            // button_cancel
            // 
            this.button_cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.Location = new System.Drawing.Point(270, 475);
            this.button_cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_cancel.TabIndex = 13;
            this.button_cancel.Text = "  取  消  ";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_ok.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_ok.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ok.Location = new System.Drawing.Point(171, 475);
            this.button_ok.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_ok.TabIndex = 12;
            this.button_ok.Text = "  确  定  ";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // textBox_exactNegativeWords
            // 
            this.textBox_exactNegativeWords.Location = new System.Drawing.Point(320, 127);
            this.textBox_exactNegativeWords.Multiline = true;
            this.textBox_exactNegativeWords.Name = "textBox_exactNegativeWords";
            this.textBox_exactNegativeWords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_exactNegativeWords.Size = new System.Drawing.Size(280, 260);
            this.textBox_exactNegativeWords.TabIndex = 10;
            this.textBox_exactNegativeWords.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_exactNegativeWords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_negativeWords_KeyDown);
            this.textBox_exactNegativeWords.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox__KeyPress);
            // 
            // textBox_negativeWords
            // 
            this.textBox_negativeWords.Location = new System.Drawing.Point(17, 127);
            this.textBox_negativeWords.Multiline = true;
            this.textBox_negativeWords.Name = "textBox_negativeWords";
            this.textBox_negativeWords.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_negativeWords.Size = new System.Drawing.Size(280, 260);
            this.textBox_negativeWords.TabIndex = 11;
            this.textBox_negativeWords.Text = "1212121212121212121212121212121212121212";
            this.textBox_negativeWords.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_negativeWords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_negativeWords_KeyDown);
            this.textBox_negativeWords.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox__KeyPress);
            // 
            // label1_Warning
            // 
            this.label1_Warning.AutoSize = true;
            this.label1_Warning.ForeColor = System.Drawing.Color.Red;
            this.label1_Warning.Location = new System.Drawing.Point(17, 443);
            this.label1_Warning.Name = "label1_Warning";
            this.label1_Warning.Size = new System.Drawing.Size(0, 12);
            this.label1_Warning.TabIndex = 20;
            // 
            // label2_Warning
            // 
            this.label2_Warning.AutoSize = true;
            this.label2_Warning.ForeColor = System.Drawing.Color.Red;
            this.label2_Warning.Location = new System.Drawing.Point(279, 442);
            this.label2_Warning.Name = "label2_Warning";
            this.label2_Warning.Size = new System.Drawing.Size(0, 12);
            this.label2_Warning.TabIndex = 21;
            // 
            // ShowKeywords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 514);
            this.CloseButton = true;
            this.Controls.Add(this.label2_Warning);
            this.Controls.Add(this.label1_Warning);
            this.Controls.Add(this.panel_line);
            this.Controls.Add(this.label_exactNegativeWords_top);
            this.Controls.Add(this.label_NegativeWords_top);
            this.Controls.Add(this.label_exactNegativeWords_down);
            this.Controls.Add(this.label_NegativeWords_down);
            this.Controls.Add(this.label_mess);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.textBox_exactNegativeWords);
            this.Controls.Add(this.textBox_negativeWords);
            this.HeaderText = "否定关键词";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowKeywords";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "否定关键词";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ShowKeywords_FormClosed);
            this.Controls.SetChildIndex(this.textBox_negativeWords, 0);
            this.Controls.SetChildIndex(this.textBox_exactNegativeWords, 0);
            this.Controls.SetChildIndex(this.button_ok, 0);
            this.Controls.SetChildIndex(this.button_cancel, 0);
            this.Controls.SetChildIndex(this.label_mess, 0);
            this.Controls.SetChildIndex(this.label_NegativeWords_down, 0);
            this.Controls.SetChildIndex(this.label_exactNegativeWords_down, 0);
            this.Controls.SetChildIndex(this.label_NegativeWords_top, 0);
            this.Controls.SetChildIndex(this.label_exactNegativeWords_top, 0);
            this.Controls.SetChildIndex(this.panel_line, 0);
            this.Controls.SetChildIndex(this.label1_Warning, 0);
            this.Controls.SetChildIndex(this.label2_Warning, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_line;
        private System.Windows.Forms.Label label_exactNegativeWords_top;
        private System.Windows.Forms.Label label_NegativeWords_top;
        public System.Windows.Forms.Label label_exactNegativeWords_down;
        public System.Windows.Forms.Label label_NegativeWords_down;
        public System.Windows.Forms.Label label_mess;
        private Melrorix.MyControl.MyButton button_cancel;
        private Melrorix.MyControl.MyButton button_ok;
        public Melrorix.MyControl.MyBaseTextBox textBox_exactNegativeWords;
        public Melrorix.MyControl.MyBaseTextBox textBox_negativeWords;
        private System.Windows.Forms.Label label1_Warning;
        private System.Windows.Forms.Label label2_Warning;
    }
}
