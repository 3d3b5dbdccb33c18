namespace Melrorix.Windows
{
    partial class Popualize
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.mySubRegionComboBox = new Melrorix.MyControl.MyComboBox();
            this.myRegionComboBox = new Melrorix.MyControl.MyComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioMobileButton = new System.Windows.Forms.RadioButton();
            this.radioPcButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.myResetButton = new Melrorix.MyControl.MyButton();
            this.mySeachButton = new Melrorix.MyControl.MyButton();
            this.label3 = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.myComboBox = new System.Windows.Forms.ComboBox();
            this.labelTip = new System.Windows.Forms.Label();
            this.labelTip2 = new System.Windows.Forms.Label();
            this.myButtonPrePage = new Melrorix.MyControl.MyButton();
            this.myButtonNextPage = new Melrorix.MyControl.MyButton();
            this.lbCurPage = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbKeyword = new System.Windows.Forms.Label();
            this.flpTip = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label_jiange = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flpTip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.mySubRegionComboBox);
            this.panel1.Controls.Add(this.myRegionComboBox);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.radioMobileButton);
            this.panel1.Controls.Add(this.radioPcButton);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(7, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(550, 24);
            this.panel1.TabIndex = 2;
            // 
            // mySubRegionComboBox
            // 
            this.mySubRegionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mySubRegionComboBox.FormattingEnabled = true;
            this.mySubRegionComboBox.Location = new System.Drawing.Point(431, 1);
            this.mySubRegionComboBox.Name = "mySubRegionComboBox";
            this.mySubRegionComboBox.Size = new System.Drawing.Size(104, 20);
            this.mySubRegionComboBox.TabIndex = 7;
            this.mySubRegionComboBox.Visible = false;
            this.mySubRegionComboBox.SelectedIndexChanged += new System.EventHandler(this.mySubRegion_SelectChanged);
            // 
            // myRegionComboBox
            // 
            this.myRegionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myRegionComboBox.FormattingEnabled = true;
            this.myRegionComboBox.Location = new System.Drawing.Point(298, 2);
            this.myRegionComboBox.Name = "myRegionComboBox";
            this.myRegionComboBox.Size = new System.Drawing.Size(109, 20);
            this.myRegionComboBox.TabIndex = 6;
            this.myRegionComboBox.SelectedIndexChanged += new System.EventHandler(this.myRegion_SelectChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(237, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "目标地域：";
            // 
            // radioMobileButton
            // 
            this.radioMobileButton.AutoSize = true;
            this.radioMobileButton.Location = new System.Drawing.Point(136, 5);
            this.radioMobileButton.Name = "radioMobileButton";
            this.radioMobileButton.Size = new System.Drawing.Size(71, 16);
            this.radioMobileButton.TabIndex = 3;
            this.radioMobileButton.Text = "移动设备";
            this.radioMobileButton.UseVisualStyleBackColor = true;
            // 
            // radioPcButton
            // 
            this.radioPcButton.AutoSize = true;
            this.radioPcButton.Checked = true;
            this.radioPcButton.Location = new System.Drawing.Point(70, 5);
            this.radioPcButton.Name = "radioPcButton";
            this.radioPcButton.Size = new System.Drawing.Size(59, 16);
            this.radioPcButton.TabIndex = 4;
            this.radioPcButton.TabStop = true;
            this.radioPcButton.Text = "计算机";
            this.radioPcButton.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "推广设备：";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.myResetButton);
            this.panel3.Controls.Add(this.mySeachButton);
            this.panel3.Location = new System.Drawing.Point(7, 94);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(550, 32);
            this.panel3.TabIndex = 4;
            // 
            // myResetButton
            // 
            this.myResetButton.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.myResetButton.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.myResetButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myResetButton.Location = new System.Drawing.Point(209, 4);
            this.myResetButton.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.myResetButton.Name = "myResetButton";
            this.myResetButton.Size = new System.Drawing.Size(75, 23);
            this.myResetButton.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myResetButton.TabIndex = 1;
            this.myResetButton.Text = "重置";
            this.myResetButton.UseVisualStyleBackColor = true;
            this.myResetButton.Click += new System.EventHandler(this.myResetButton_Click);
            // 
            // mySeachButton
            // 
            this.mySeachButton.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.mySeachButton.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.mySeachButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mySeachButton.Location = new System.Drawing.Point(4, 5);
            this.mySeachButton.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.mySeachButton.Name = "mySeachButton";
            this.mySeachButton.Size = new System.Drawing.Size(81, 23);
            this.mySeachButton.State = Melrorix.MyControl.MyButtonState.Normal;
            this.mySeachButton.TabIndex = 0;
            this.mySeachButton.Text = "查看推广实况";
            this.mySeachButton.UseVisualStyleBackColor = true;
            this.mySeachButton.Click += new System.EventHandler(this.mySeachButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Location = new System.Drawing.Point(13, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "查询关键词：";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(10, 173);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(780, 413);
            this.webBrowser1.TabIndex = 8;
            // 
            // myComboBox
            // 
            this.myComboBox.FormattingEnabled = true;
            this.myComboBox.Location = new System.Drawing.Point(93, 67);
            this.myComboBox.Name = "myComboBox";
            this.myComboBox.Size = new System.Drawing.Size(274, 20);
            this.myComboBox.TabIndex = 9;
            this.myComboBox.SelectedIndexChanged += new System.EventHandler(this.myComboBox_SelectedIndexChanged);
            this.myComboBox.TextChanged += new System.EventHandler(this.myComboBox_TextChanged);
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.Location = new System.Drawing.Point(3, 0);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(0, 12);
            this.labelTip.TabIndex = 10;
            // 
            // labelTip2
            // 
            this.labelTip2.AutoSize = true;
            this.labelTip2.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.labelTip2.Location = new System.Drawing.Point(7, 154);
            this.labelTip2.Name = "labelTip2";
            this.labelTip2.Size = new System.Drawing.Size(0, 12);
            this.labelTip2.TabIndex = 11;
            // 
            // myButtonPrePage
            // 
            this.myButtonPrePage.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.myButtonPrePage.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.myButtonPrePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButtonPrePage.Location = new System.Drawing.Point(260, 604);
            this.myButtonPrePage.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.myButtonPrePage.Name = "myButtonPrePage";
            this.myButtonPrePage.Size = new System.Drawing.Size(75, 23);
            this.myButtonPrePage.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButtonPrePage.TabIndex = 2;
            this.myButtonPrePage.Text = "上一页";
            this.myButtonPrePage.UseVisualStyleBackColor = true;
            this.myButtonPrePage.Visible = false;
            this.myButtonPrePage.Click += new System.EventHandler(this.myButtonPrePage_Click);
            // 
            // myButtonNextPage
            // 
            this.myButtonNextPage.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.myButtonNextPage.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.myButtonNextPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.myButtonNextPage.Location = new System.Drawing.Point(450, 604);
            this.myButtonNextPage.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.myButtonNextPage.Name = "myButtonNextPage";
            this.myButtonNextPage.Size = new System.Drawing.Size(75, 23);
            this.myButtonNextPage.State = Melrorix.MyControl.MyButtonState.Normal;
            this.myButtonNextPage.TabIndex = 12;
            this.myButtonNextPage.Text = "下一页";
            this.myButtonNextPage.UseVisualStyleBackColor = true;
            this.myButtonNextPage.Visible = false;
            this.myButtonNextPage.Click += new System.EventHandler(this.myButtonNextPage_Click);
            // 
            // lbCurPage
            // 
            this.lbCurPage.AutoSize = true;
            this.lbCurPage.Location = new System.Drawing.Point(380, 609);
            this.lbCurPage.Name = "lbCurPage";
            this.lbCurPage.Size = new System.Drawing.Size(29, 12);
            this.lbCurPage.TabIndex = 13;
            this.lbCurPage.Text = "1000";
            this.lbCurPage.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.label_jiange);
            this.panel2.Location = new System.Drawing.Point(1, 30);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(797, 102);
            this.panel2.TabIndex = 14;
            // 
            // lbKeyword
            // 
            this.lbKeyword.AutoSize = true;
            this.lbKeyword.ForeColor = System.Drawing.Color.Red;
            this.lbKeyword.Location = new System.Drawing.Point(9, 0);
            this.lbKeyword.Name = "lbKeyword";
            this.lbKeyword.Size = new System.Drawing.Size(0, 12);
            this.lbKeyword.TabIndex = 15;
            // 
            // flpTip
            // 
            this.flpTip.Controls.Add(this.labelTip);
            this.flpTip.Controls.Add(this.lbKeyword);
            this.flpTip.Controls.Add(this.label5);
            this.flpTip.Location = new System.Drawing.Point(3, 136);
            this.flpTip.Margin = new System.Windows.Forms.Padding(0);
            this.flpTip.Name = "flpTip";
            this.flpTip.Size = new System.Drawing.Size(795, 15);
            this.flpTip.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 12);
            this.label5.TabIndex = 16;
            // 
            // label_jiange
            // 
            this.label_jiange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_jiange.BackColor = System.Drawing.Color.FromArgb(202, 223, 238);
            this.label_jiange.Location = new System.Drawing.Point(1, 100);
            this.label_jiange.Name = "label_jiange";
            this.label_jiange.Size = new System.Drawing.Size(795, 1);
            this.label_jiange.TabIndex = 23;
            // 
            // Popualize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.CloseButton = true;
            this.Controls.Add(this.flpTip);
            this.Controls.Add(this.lbCurPage);
            this.Controls.Add(this.myButtonNextPage);
            this.Controls.Add(this.myButtonPrePage);
            this.Controls.Add(this.labelTip2);
            this.Controls.Add(this.myComboBox);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.HeaderText = "推广实况";
            this.Name = "Popualize";
            this.Text = "推广实况";
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.webBrowser1, 0);
            this.Controls.SetChildIndex(this.myComboBox, 0);
            this.Controls.SetChildIndex(this.labelTip2, 0);
            this.Controls.SetChildIndex(this.myButtonPrePage, 0);
            this.Controls.SetChildIndex(this.myButtonNextPage, 0);
            this.Controls.SetChildIndex(this.lbCurPage, 0);
            this.Controls.SetChildIndex(this.flpTip, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flpTip.ResumeLayout(false);
            this.flpTip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioMobileButton;
        private System.Windows.Forms.RadioButton radioPcButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private Melrorix.MyControl.MyComboBox myRegionComboBox;
        private Melrorix.MyControl.MyButton myResetButton;
        private Melrorix.MyControl.MyButton mySeachButton;
        private Melrorix.MyControl.MyComboBox mySubRegionComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ComboBox myComboBox;
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.Label labelTip2;
        private Melrorix.MyControl.MyButton myButtonPrePage;
        private Melrorix.MyControl.MyButton myButtonNextPage;
        private System.Windows.Forms.Label lbCurPage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbKeyword;
        private System.Windows.Forms.FlowLayoutPanel flpTip;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_jiange;
    }
}
