namespace Melrorix.Windows
{
    partial class UpdateNegativeWords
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
            this.btOK = new Melrorix.MyControl.MyButton();
            this.btCancel = new Melrorix.MyControl.MyButton();
            this.labelError = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbUpdate = new System.Windows.Forms.RadioButton();
            this.rbReplace = new System.Windows.Forms.RadioButton();
            this.plUpdate = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCount = new System.Windows.Forms.Label();
            this.radioButton_Negative = new System.Windows.Forms.RadioButton();
            this.radioButton_ExactNegative = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.InputTextbox = new Melrorix.MyControl.MyTextBox(this.components);
            this.plTop = new System.Windows.Forms.Panel();
            this.plReplace = new System.Windows.Forms.Panel();
            this.cbMatchAll = new Melrorix.MyControl.MyControl.MyCheckBox(this.components);
            this.cbMatchCase = new Melrorix.MyControl.MyControl.MyCheckBox(this.components);
            this.tbReplace = new Melrorix.MyControl.MyTextBox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.tbSearch = new Melrorix.MyControl.MyTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.plMain = new System.Windows.Forms.Panel();
            this.plBotom = new System.Windows.Forms.Panel();
            this.plContent = new System.Windows.Forms.Panel();
            this.plUpdate.SuspendLayout();
            this.plTop.SuspendLayout();
            this.plReplace.SuspendLayout();
            this.plMain.SuspendLayout();
            this.plBotom.SuspendLayout();
            this.plContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btOK.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btOK.Location = new System.Drawing.Point(47, 100);
            this.btOK.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btOK.TabIndex = 8;
            this.btOK.Text = "确定";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.btCancel.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancel.Location = new System.Drawing.Point(159, 100);
            this.btCancel.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "取消";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // labelError
            // 
            this.labelError.BackColor = System.Drawing.SystemColors.Control;
            this.labelError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelError.ForeColor = System.Drawing.Color.Red;
            this.labelError.Location = new System.Drawing.Point(19, 3);
            this.labelError.Multiline = true;
            this.labelError.Name = "labelError";
            this.labelError.ReadOnly = true;
            this.labelError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.labelError.Size = new System.Drawing.Size(313, 78);
            this.labelError.TabIndex = 11;
            this.labelError.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label2.Location = new System.Drawing.Point(45, 147);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(257, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "提醒：点击确定后，已选的否定关键词会被覆盖";
            // 
            // rbUpdate
            // 
            this.rbUpdate.AutoSize = true;
            this.rbUpdate.Checked = true;
            this.rbUpdate.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.rbUpdate.Location = new System.Drawing.Point(3, 5);
            this.rbUpdate.Name = "rbUpdate";
            this.rbUpdate.Size = new System.Drawing.Size(114, 16);
            this.rbUpdate.TabIndex = 15;
            this.rbUpdate.TabStop = true;
            this.rbUpdate.Text = "将已选词修改为";
            this.rbUpdate.UseVisualStyleBackColor = true;
            // 
            // rbReplace
            // 
            this.rbReplace.AutoSize = true;
            this.rbReplace.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.rbReplace.Location = new System.Drawing.Point(131, 3);
            this.rbReplace.Name = "rbReplace";
            this.rbReplace.Size = new System.Drawing.Size(140, 16);
            this.rbReplace.TabIndex = 16;
            this.rbReplace.Text = "替换已选词中的文字";
            this.rbReplace.UseVisualStyleBackColor = true;
            this.rbReplace.CheckedChanged += new System.EventHandler(this.rb_Select_CheckChanged);
            // 
            // plUpdate
            // 
            this.plUpdate.Controls.Add(this.label7);
            this.plUpdate.Controls.Add(this.label6);
            this.plUpdate.Controls.Add(this.label5);
            this.plUpdate.Controls.Add(this.labelCount);
            this.plUpdate.Controls.Add(this.radioButton_Negative);
            this.plUpdate.Controls.Add(this.radioButton_ExactNegative);
            this.plUpdate.Controls.Add(this.label3);
            this.plUpdate.Controls.Add(this.labelDescription);
            this.plUpdate.Controls.Add(this.InputTextbox);
            this.plUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plUpdate.Location = new System.Drawing.Point(0, 0);
            this.plUpdate.Name = "plUpdate";
            this.plUpdate.Size = new System.Drawing.Size(344, 299);
            this.plUpdate.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label7.Location = new System.Drawing.Point(18, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(161, 12);
            this.label7.TabIndex = 26;
            this.label7.Text = "其中一项，也可以同时修改。";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label6.Location = new System.Drawing.Point(18, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(305, 12);
            this.label6.TabIndex = 25;
            this.label6.Text = "提示：关于文字修改和类型修改，您可以根据需要只修改";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 24;
            this.label5.Text = "修改为：";
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.labelCount.Location = new System.Drawing.Point(298, 42);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(35, 12);
            this.labelCount.TabIndex = 21;
            this.labelCount.Text = "40/40";
            // 
            // radioButton_Negative
            // 
            this.radioButton_Negative.AutoSize = true;
            this.radioButton_Negative.Checked = true;
            this.radioButton_Negative.Location = new System.Drawing.Point(38, 113);
            this.radioButton_Negative.Name = "radioButton_Negative";
            this.radioButton_Negative.Size = new System.Drawing.Size(83, 16);
            this.radioButton_Negative.TabIndex = 22;
            this.radioButton_Negative.TabStop = true;
            this.radioButton_Negative.Text = "否定关键词";
            this.radioButton_Negative.UseVisualStyleBackColor = true;
            // 
            // radioButton_ExactNegative
            // 
            this.radioButton_ExactNegative.AutoSize = true;
            this.radioButton_ExactNegative.Location = new System.Drawing.Point(169, 113);
            this.radioButton_ExactNegative.Name = "radioButton_ExactNegative";
            this.radioButton_ExactNegative.Size = new System.Drawing.Size(107, 16);
            this.radioButton_ExactNegative.TabIndex = 23;
            this.radioButton_ExactNegative.Text = "精确否定关键词";
            this.radioButton_ExactNegative.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 20;
            this.label3.Text = "将类型设置为：";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.labelDescription.Location = new System.Drawing.Point(71, 72);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(101, 12);
            this.labelDescription.TabIndex = 19;
            this.labelDescription.Text = "还可以输入40字节";
            // 
            // InputTextbox
            // 
            this.InputTextbox.BackColorEnter = System.Drawing.Color.FromArgb(180, 220, 255);
            this.InputTextbox.DefaultValue = null;
            this.InputTextbox.Format = "";
            this.InputTextbox.FormatOut = null;
            this.InputTextbox.Location = new System.Drawing.Point(76, 42);
            this.InputTextbox.Name = "InputTextbox";
            this.InputTextbox.Size = new System.Drawing.Size(211, 21);
            this.InputTextbox.TabIndex = 18;
            this.InputTextbox.TextChanged += new System.EventHandler(this.InPutTextBox_TextChanged);
            // 
            // plTop
            // 
            this.plTop.Controls.Add(this.rbReplace);
            this.plTop.Controls.Add(this.rbUpdate);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(344, 24);
            this.plTop.TabIndex = 24;
            // 
            // plReplace
            // 
            this.plReplace.Controls.Add(this.cbMatchAll);
            this.plReplace.Controls.Add(this.cbMatchCase);
            this.plReplace.Controls.Add(this.tbReplace);
            this.plReplace.Controls.Add(this.label4);
            this.plReplace.Controls.Add(this.tbSearch);
            this.plReplace.Controls.Add(this.label1);
            this.plReplace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plReplace.Location = new System.Drawing.Point(0, 0);
            this.plReplace.Name = "plReplace";
            this.plReplace.Size = new System.Drawing.Size(344, 299);
            this.plReplace.TabIndex = 15;
            // 
            // cbMatchAll
            // 
            this.cbMatchAll.AChilds = null;
            this.cbMatchAll.AParent = null;
            this.cbMatchAll.AutoSize = true;
            this.cbMatchAll.Location = new System.Drawing.Point(250, 52);
            this.cbMatchAll.Name = "cbMatchAll";
            this.cbMatchAll.Size = new System.Drawing.Size(72, 16);
            this.cbMatchAll.SkipParent = false;
            this.cbMatchAll.TabIndex = 5;
            this.cbMatchAll.Text = "完全匹配";
            this.cbMatchAll.UseVisualStyleBackColor = true;
            // 
            // cbMatchCase
            // 
            this.cbMatchCase.AChilds = null;
            this.cbMatchCase.AParent = null;
            this.cbMatchCase.AutoSize = true;
            this.cbMatchCase.Location = new System.Drawing.Point(90, 52);
            this.cbMatchCase.Name = "cbMatchCase";
            this.cbMatchCase.Size = new System.Drawing.Size(84, 16);
            this.cbMatchCase.SkipParent = false;
            this.cbMatchCase.TabIndex = 4;
            this.cbMatchCase.Text = "匹配大小写";
            this.cbMatchCase.UseVisualStyleBackColor = true;
            // 
            // tbReplace
            // 
            this.tbReplace.BackColorEnter = System.Drawing.Color.FromArgb(180, 220, 255);
            this.tbReplace.DefaultValue = null;
            this.tbReplace.Format = "";
            this.tbReplace.FormatOut = null;
            this.tbReplace.Location = new System.Drawing.Point(90, 83);
            this.tbReplace.Name = "tbReplace";
            this.tbReplace.Size = new System.Drawing.Size(240, 21);
            this.tbReplace.TabIndex = 3;
            this.tbReplace.TextChanged += new System.EventHandler(this.tbReplace_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "替换为：";
            // 
            // tbSearch
            // 
            this.tbSearch.BackColorEnter = System.Drawing.Color.FromArgb(180, 220, 255);
            this.tbSearch.DefaultValue = null;
            this.tbSearch.Format = "";
            this.tbSearch.FormatOut = null;
            this.tbSearch.Location = new System.Drawing.Point(90, 22);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(240, 21);
            this.tbSearch.TabIndex = 1;
            this.tbSearch.TextChanged += new System.EventHandler(this.tbSearch_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "查找文字：";
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.plBotom);
            this.plMain.Controls.Add(this.plTop);
            this.plMain.Controls.Add(this.plContent);
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(0, 34);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(344, 320);
            this.plMain.TabIndex = 25;
            // 
            // plBotom
            // 
            this.plBotom.Controls.Add(this.label2);
            this.plBotom.Controls.Add(this.btCancel);
            this.plBotom.Controls.Add(this.btOK);
            this.plBotom.Controls.Add(this.labelError);
            this.plBotom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plBotom.Location = new System.Drawing.Point(0, 158);
            this.plBotom.Name = "plBotom";
            this.plBotom.Size = new System.Drawing.Size(344, 162);
            this.plBotom.TabIndex = 25;
            // 
            // plContent
            // 
            this.plContent.Controls.Add(this.plUpdate);
            this.plContent.Controls.Add(this.plReplace);
            this.plContent.Location = new System.Drawing.Point(0, 21);
            this.plContent.Name = "plContent";
            this.plContent.Size = new System.Drawing.Size(344, 299);
            this.plContent.TabIndex = 15;
            // 
            // UpdateNegativeWords
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 370);
            this.CloseButton = true;
            this.Controls.Add(this.plMain);
            this.HeaderText = "修改否定关键词";
            this.Name = "UpdateNegativeWords";
            this.Text = "UpdateNegativeWords";
            this.Controls.SetChildIndex(this.plMain, 0);
            this.plUpdate.ResumeLayout(false);
            this.plUpdate.PerformLayout();
            this.plTop.ResumeLayout(false);
            this.plTop.PerformLayout();
            this.plReplace.ResumeLayout(false);
            this.plReplace.PerformLayout();
            this.plMain.ResumeLayout(false);
            this.plBotom.ResumeLayout(false);
            this.plBotom.PerformLayout();
            this.plContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Melrorix.MyControl.MyButton btOK;
        private Melrorix.MyControl.MyButton btCancel;
        private System.Windows.Forms.TextBox labelError;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbUpdate;
        private System.Windows.Forms.RadioButton rbReplace;
        private System.Windows.Forms.Panel plUpdate;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.RadioButton radioButton_Negative;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButton_ExactNegative;
        private System.Windows.Forms.Label labelDescription;
        private Melrorix.MyControl.MyTextBox InputTextbox;
        private System.Windows.Forms.Panel plTop;
        private System.Windows.Forms.Panel plMain;
        private System.Windows.Forms.Panel plBotom;
        private System.Windows.Forms.Panel plReplace;
        private System.Windows.Forms.Label label1;
        private Melrorix.MyControl.MyTextBox tbReplace;
        private System.Windows.Forms.Label label4;
        private Melrorix.MyControl.MyTextBox tbSearch;
        private Melrorix.MyControl.MyControl.MyCheckBox cbMatchAll;
        private Melrorix.MyControl.MyControl.MyCheckBox cbMatchCase;
        private System.Windows.Forms.Panel plContent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
    }
}
