namespace Melrorix.Windows
{
    partial class MyExtraideaAdd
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
            this.combox_Plan = new Melrorix.MyControl.MyComboBox();
            this.combox_Group = new Melrorix.MyControl.MyComboBox();
            this.label_ExtraideaName = new System.Windows.Forms.Label();
            this.textBox_Subchain1Url = new Melrorix.MyControl.MyTextBox(this.components);
            this.label_DescOneLength = new System.Windows.Forms.Label();
            this.textBox_Subchain1 = new Melrorix.MyControl.MyTextBox(this.components);
            this.textBox_PicUrl = new Melrorix.MyControl.MyTextBox(this.components);
            this.label_LineURL = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label_Warning = new System.Windows.Forms.Label();
            this.btn_Save = new Melrorix.MyControl.MyButton();
            this.btn_Cancel = new Melrorix.MyControl.MyButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton_Pc = new System.Windows.Forms.RadioButton();
            this.radioButton_Mobile = new System.Windows.Forms.RadioButton();
            this.button_clear = new Melrorix.MyControl.MyButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_LinkURLLength = new System.Windows.Forms.Label();
            this.textBox_Subchain2Url = new Melrorix.MyControl.MyTextBox(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_Subchain2 = new Melrorix.MyControl.MyTextBox(this.components);
            this.textBox_Subchain3Url = new Melrorix.MyControl.MyTextBox(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_Subchain3 = new Melrorix.MyControl.MyTextBox(this.components);
            this.textBox_Subchain4Url = new Melrorix.MyControl.MyTextBox(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox_Subchain4 = new Melrorix.MyControl.MyTextBox(this.components);
            this.textBox_Subchain5Url = new Melrorix.MyControl.MyTextBox(this.components);
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox_Subchain5 = new Melrorix.MyControl.MyTextBox(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.button_chooseFile = new Melrorix.MyControl.MyButton();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label_Subchain1Length = new System.Windows.Forms.Label();
            this.label_Subchain2Length = new System.Windows.Forms.Label();
            this.label_Subchain3Length = new System.Windows.Forms.Label();
            this.label_Subchain4Length = new System.Windows.Forms.Label();
            this.label_Subchain5Length = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel_warning = new System.Windows.Forms.Panel();
            this.pcPreviewPanel = new System.Windows.Forms.Panel();
            this.webBrowser_pcNormalStyle = new System.Windows.Forms.WebBrowser();
            this.webBrowser_pcCoreStyle = new System.Windows.Forms.WebBrowser();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.mobilePreviewPanel = new System.Windows.Forms.Panel();
            this.webBrowser_mobileStyle = new System.Windows.Forms.WebBrowser();
            this.label28 = new System.Windows.Forms.Label();
            this.button_removePic = new Melrorix.MyControl.MyButton();
            this.textBox_ExtraideaNameLength = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel_warning.SuspendLayout();
            this.pcPreviewPanel.SuspendLayout();
            this.mobilePreviewPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // combox_Plan
            // 
            this.combox_Plan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.combox_Plan.DropDownHeight = 20;
            this.combox_Plan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_Plan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combox_Plan.ForeColor = System.Drawing.Color.Black;
            this.combox_Plan.FormattingEnabled = true;
            this.combox_Plan.IntegralHeight = false;
            this.combox_Plan.ItemHeight = 16;
            this.combox_Plan.Location = new System.Drawing.Point(18, 47);
            this.combox_Plan.Name = "combox_Plan";
            this.combox_Plan.Size = new System.Drawing.Size(171, 22);
            this.combox_Plan.TabIndex = 2;
            this.combox_Plan.SelectedIndexChanged += new System.EventHandler(this.combox_Plan_SelectedIndexChanged);
            // 
            // combox_Group
            // 
            this.combox_Group.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.combox_Group.DropDownHeight = 20;
            this.combox_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_Group.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.combox_Group.ForeColor = System.Drawing.Color.Black;
            this.combox_Group.FormattingEnabled = true;
            this.combox_Group.IntegralHeight = false;
            this.combox_Group.ItemHeight = 16;
            this.combox_Group.Location = new System.Drawing.Point(195, 47);
            this.combox_Group.Name = "combox_Group";
            this.combox_Group.Size = new System.Drawing.Size(164, 22);
            this.combox_Group.TabIndex = 3;
            this.combox_Group.SelectedIndexChanged += new System.EventHandler(this.combox_Group_SelectedIndexChanged);
            // 
            // label_ExtraideaName
            // 
            this.label_ExtraideaName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.label_ExtraideaName.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ExtraideaName.Location = new System.Drawing.Point(13, 150);
            this.label_ExtraideaName.Name = "label_ExtraideaName";
            this.label_ExtraideaName.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label_ExtraideaName.Size = new System.Drawing.Size(355, 25);
            this.label_ExtraideaName.TabIndex = 4;
            this.label_ExtraideaName.Text = "文字子链";
            this.label_ExtraideaName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Subchain1Url
            // 
            this.textBox_Subchain1Url.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_Subchain1Url.DefaultValue = null;
            this.textBox_Subchain1Url.Format = "";
            this.textBox_Subchain1Url.FormatOut = null;
            this.textBox_Subchain1Url.Location = new System.Drawing.Point(208, 202);
            this.textBox_Subchain1Url.MaxLength = 1024;
            this.textBox_Subchain1Url.Name = "textBox_Subchain1Url";
            this.textBox_Subchain1Url.Size = new System.Drawing.Size(142, 21);
            this.textBox_Subchain1Url.TabIndex = 6;
            this.textBox_Subchain1Url.Tag = "";
            this.textBox_Subchain1Url.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_Subchain1Url.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_Subchain1Url.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label_DescOneLength
            // 
            this.label_DescOneLength.AutoSize = true;
            this.label_DescOneLength.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DescOneLength.Location = new System.Drawing.Point(20, 205);
            this.label_DescOneLength.Name = "label_DescOneLength";
            this.label_DescOneLength.Size = new System.Drawing.Size(41, 12);
            this.label_DescOneLength.TabIndex = 8;
            this.label_DescOneLength.Text = "名称：";
            this.label_DescOneLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Subchain1
            // 
            this.textBox_Subchain1.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_Subchain1.DefaultValue = null;
            this.textBox_Subchain1.Format = "";
            this.textBox_Subchain1.FormatOut = null;
            this.textBox_Subchain1.Location = new System.Drawing.Point(63, 202);
            this.textBox_Subchain1.MaxLength = 16;
            this.textBox_Subchain1.Multiline = true;
            this.textBox_Subchain1.Name = "textBox_Subchain1";
            this.textBox_Subchain1.Size = new System.Drawing.Size(84, 21);
            this.textBox_Subchain1.TabIndex = 9;
            this.textBox_Subchain1.Tag = "";
            this.textBox_Subchain1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_Subchain1.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_PicUrl
            // 
            this.textBox_PicUrl.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_PicUrl.DefaultValue = null;
            this.textBox_PicUrl.Format = "";
            this.textBox_PicUrl.FormatOut = null;
            this.textBox_PicUrl.Location = new System.Drawing.Point(127, 575);
            this.textBox_PicUrl.MaxLength = 1024;
            this.textBox_PicUrl.Name = "textBox_PicUrl";
            this.textBox_PicUrl.Size = new System.Drawing.Size(223, 21);
            this.textBox_PicUrl.TabIndex = 15;
            this.textBox_PicUrl.Tag = "1024";
            this.textBox_PicUrl.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_PicUrl.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_PicUrl.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label_LineURL
            // 
            this.label_LineURL.AutoSize = true;
            this.label_LineURL.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LineURL.Location = new System.Drawing.Point(39, 580);
            this.label_LineURL.Name = "label_LineURL";
            this.label_LineURL.Size = new System.Drawing.Size(83, 12);
            this.label_LineURL.TabIndex = 13;
            this.label_LineURL.Text = "图片访问URL：";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(219)))), ((int)(((byte)(225)))));
            this.label13.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(14, 627);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(930, 1);
            this.label13.TabIndex = 24;
            // 
            // label_Warning
            // 
            this.label_Warning.AutoSize = true;
            this.label_Warning.ForeColor = System.Drawing.Color.Black;
            this.label_Warning.Location = new System.Drawing.Point(11, 49);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(29, 12);
            this.label_Warning.TabIndex = 25;
            this.label_Warning.Text = "1234";
            // 
            // btn_Save
            // 
            this.btn_Save.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_Save.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Save.Location = new System.Drawing.Point(247, 646);
            this.btn_Save.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 22);
            this.btn_Save.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Save.TabIndex = 27;
            this.btn_Save.Text = "确认";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Location = new System.Drawing.Point(360, 646);
            this.btn_Cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 22);
            this.btn_Cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Cancel.TabIndex = 28;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(398, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "子链预览:";
            // 
            // radioButton_Pc
            // 
            this.radioButton_Pc.AutoSize = true;
            this.radioButton_Pc.Checked = true;
            this.radioButton_Pc.Location = new System.Drawing.Point(43, 75);
            this.radioButton_Pc.Name = "radioButton_Pc";
            this.radioButton_Pc.Size = new System.Drawing.Size(83, 16);
            this.radioButton_Pc.TabIndex = 30;
            this.radioButton_Pc.TabStop = true;
            this.radioButton_Pc.Text = "计算机皇冠";
            this.radioButton_Pc.UseVisualStyleBackColor = true;
            this.radioButton_Pc.CheckedChanged += new System.EventHandler(this.rationButtonChanged);
            this.radioButton_Pc.Click += new System.EventHandler(this.textBox_Enter);
            // 
            // radioButton_Mobile
            // 
            this.radioButton_Mobile.AutoSize = true;
            this.radioButton_Mobile.Location = new System.Drawing.Point(139, 75);
            this.radioButton_Mobile.Name = "radioButton_Mobile";
            this.radioButton_Mobile.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Mobile.TabIndex = 30;
            this.radioButton_Mobile.Text = "移动皇冠";
            this.radioButton_Mobile.UseVisualStyleBackColor = true;
            this.radioButton_Mobile.CheckedChanged += new System.EventHandler(this.rationButtonChanged);
            this.radioButton_Mobile.Click += new System.EventHandler(this.textBox_Enter);
            // 
            // button_clear
            // 
            this.button_clear.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_clear.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_clear.Location = new System.Drawing.Point(471, 646);
            this.button_clear.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_clear.Name = "button_clear";
            this.button_clear.Size = new System.Drawing.Size(75, 22);
            this.button_clear.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_clear.TabIndex = 28;
            this.button_clear.Text = "全部清空";
            this.button_clear.UseVisualStyleBackColor = true;
            this.button_clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(18, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "·子链一：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(78, 184);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "（*必填）";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(173, 205);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "URL：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_LinkURLLength
            // 
            this.label_LinkURLLength.AutoSize = true;
            this.label_LinkURLLength.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LinkURLLength.ForeColor = System.Drawing.Color.Gray;
            this.label_LinkURLLength.Location = new System.Drawing.Point(225, 560);
            this.label_LinkURLLength.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_LinkURLLength.Name = "label_LinkURLLength";
            this.label_LinkURLLength.Size = new System.Drawing.Size(125, 12);
            this.label_LinkURLLength.TabIndex = 14;
            this.label_LinkURLLength.Text = "还可以输入1024个字节";
            this.label_LinkURLLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Subchain2Url
            // 
            this.textBox_Subchain2Url.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_Subchain2Url.DefaultValue = null;
            this.textBox_Subchain2Url.Format = "";
            this.textBox_Subchain2Url.FormatOut = null;
            this.textBox_Subchain2Url.Location = new System.Drawing.Point(208, 249);
            this.textBox_Subchain2Url.MaxLength = 1024;
            this.textBox_Subchain2Url.Name = "textBox_Subchain2Url";
            this.textBox_Subchain2Url.Size = new System.Drawing.Size(142, 21);
            this.textBox_Subchain2Url.TabIndex = 6;
            this.textBox_Subchain2Url.Tag = "";
            this.textBox_Subchain2Url.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_Subchain2Url.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_Subchain2Url.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(18, 231);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "·子链二：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(78, 231);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "（*必填）";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(20, 252);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "名称：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(173, 252);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "URL：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Subchain2
            // 
            this.textBox_Subchain2.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_Subchain2.DefaultValue = null;
            this.textBox_Subchain2.Format = "";
            this.textBox_Subchain2.FormatOut = null;
            this.textBox_Subchain2.Location = new System.Drawing.Point(63, 249);
            this.textBox_Subchain2.MaxLength = 16;
            this.textBox_Subchain2.Multiline = true;
            this.textBox_Subchain2.Name = "textBox_Subchain2";
            this.textBox_Subchain2.Size = new System.Drawing.Size(84, 21);
            this.textBox_Subchain2.TabIndex = 9;
            this.textBox_Subchain2.Tag = "";
            this.textBox_Subchain2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_Subchain2.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_Subchain3Url
            // 
            this.textBox_Subchain3Url.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_Subchain3Url.DefaultValue = null;
            this.textBox_Subchain3Url.Format = "";
            this.textBox_Subchain3Url.FormatOut = null;
            this.textBox_Subchain3Url.Location = new System.Drawing.Point(208, 295);
            this.textBox_Subchain3Url.MaxLength = 1024;
            this.textBox_Subchain3Url.Name = "textBox_Subchain3Url";
            this.textBox_Subchain3Url.Size = new System.Drawing.Size(142, 21);
            this.textBox_Subchain3Url.TabIndex = 6;
            this.textBox_Subchain3Url.Tag = "";
            this.textBox_Subchain3Url.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_Subchain3Url.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_Subchain3Url.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(18, 277);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 12);
            this.label10.TabIndex = 7;
            this.label10.Text = "·子链三：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(78, 277);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 12);
            this.label11.TabIndex = 7;
            this.label11.Text = "（*必填）";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(20, 298);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "名称：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(173, 298);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 12);
            this.label14.TabIndex = 8;
            this.label14.Text = "URL：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Subchain3
            // 
            this.textBox_Subchain3.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_Subchain3.DefaultValue = null;
            this.textBox_Subchain3.Format = "";
            this.textBox_Subchain3.FormatOut = null;
            this.textBox_Subchain3.Location = new System.Drawing.Point(63, 295);
            this.textBox_Subchain3.MaxLength = 16;
            this.textBox_Subchain3.Multiline = true;
            this.textBox_Subchain3.Name = "textBox_Subchain3";
            this.textBox_Subchain3.Size = new System.Drawing.Size(84, 21);
            this.textBox_Subchain3.TabIndex = 9;
            this.textBox_Subchain3.Tag = "";
            this.textBox_Subchain3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_Subchain3.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_Subchain4Url
            // 
            this.textBox_Subchain4Url.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_Subchain4Url.DefaultValue = null;
            this.textBox_Subchain4Url.Format = "";
            this.textBox_Subchain4Url.FormatOut = null;
            this.textBox_Subchain4Url.Location = new System.Drawing.Point(208, 339);
            this.textBox_Subchain4Url.MaxLength = 1024;
            this.textBox_Subchain4Url.Name = "textBox_Subchain4Url";
            this.textBox_Subchain4Url.Size = new System.Drawing.Size(142, 21);
            this.textBox_Subchain4Url.TabIndex = 6;
            this.textBox_Subchain4Url.Tag = "";
            this.textBox_Subchain4Url.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_Subchain4Url.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_Subchain4Url.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(18, 321);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 12);
            this.label15.TabIndex = 7;
            this.label15.Text = "·子链四：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(20, 342);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "名称：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(173, 342);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 12);
            this.label18.TabIndex = 8;
            this.label18.Text = "URL：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Subchain4
            // 
            this.textBox_Subchain4.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_Subchain4.DefaultValue = null;
            this.textBox_Subchain4.Format = "";
            this.textBox_Subchain4.FormatOut = null;
            this.textBox_Subchain4.Location = new System.Drawing.Point(63, 339);
            this.textBox_Subchain4.MaxLength = 16;
            this.textBox_Subchain4.Multiline = true;
            this.textBox_Subchain4.Name = "textBox_Subchain4";
            this.textBox_Subchain4.Size = new System.Drawing.Size(84, 21);
            this.textBox_Subchain4.TabIndex = 9;
            this.textBox_Subchain4.Tag = "";
            this.textBox_Subchain4.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_Subchain4.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // textBox_Subchain5Url
            // 
            this.textBox_Subchain5Url.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_Subchain5Url.DefaultValue = null;
            this.textBox_Subchain5Url.Format = "";
            this.textBox_Subchain5Url.FormatOut = null;
            this.textBox_Subchain5Url.Location = new System.Drawing.Point(208, 384);
            this.textBox_Subchain5Url.MaxLength = 1024;
            this.textBox_Subchain5Url.Name = "textBox_Subchain5Url";
            this.textBox_Subchain5Url.Size = new System.Drawing.Size(142, 21);
            this.textBox_Subchain5Url.TabIndex = 6;
            this.textBox_Subchain5Url.Tag = "";
            this.textBox_Subchain5Url.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_Subchain5Url.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_Subchain5Url.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(18, 366);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 12);
            this.label19.TabIndex = 7;
            this.label19.Text = "·子链五：";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(20, 387);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 8;
            this.label21.Text = "名称：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(173, 387);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 12);
            this.label22.TabIndex = 8;
            this.label22.Text = "URL：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Subchain5
            // 
            this.textBox_Subchain5.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_Subchain5.DefaultValue = null;
            this.textBox_Subchain5.Format = "";
            this.textBox_Subchain5.FormatOut = null;
            this.textBox_Subchain5.Location = new System.Drawing.Point(63, 384);
            this.textBox_Subchain5.MaxLength = 16;
            this.textBox_Subchain5.Multiline = true;
            this.textBox_Subchain5.Name = "textBox_Subchain5";
            this.textBox_Subchain5.Size = new System.Drawing.Size(84, 21);
            this.textBox_Subchain5.TabIndex = 9;
            this.textBox_Subchain5.Tag = "";
            this.textBox_Subchain5.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_Subchain5.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.label23.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(14, 417);
            this.label23.Name = "label23";
            this.label23.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label23.Size = new System.Drawing.Size(354, 25);
            this.label23.TabIndex = 4;
            this.label23.Text = "图片";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(19, 451);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 8;
            this.label24.Text = "添加图片：";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_chooseFile
            // 
            this.button_chooseFile.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_chooseFile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_chooseFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_chooseFile.Location = new System.Drawing.Point(92, 446);
            this.button_chooseFile.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_chooseFile.Name = "button_chooseFile";
            this.button_chooseFile.Size = new System.Drawing.Size(75, 22);
            this.button_chooseFile.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_chooseFile.TabIndex = 27;
            this.button_chooseFile.Text = "上传图片";
            this.button_chooseFile.UseVisualStyleBackColor = true;
            this.button_chooseFile.Click += new System.EventHandler(this.btn_chooseFile_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(72, 486);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(75, 75);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 31;
            this.pictureBox.TabStop = false;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label27.Location = new System.Drawing.Point(399, 456);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(209, 12);
            this.label27.TabIndex = 7;
            this.label27.Text = "预览效果可能会与最终展现效果有不同";
            // 
            // label_Subchain1Length
            // 
            this.label_Subchain1Length.AutoSize = true;
            this.label_Subchain1Length.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Subchain1Length.ForeColor = System.Drawing.Color.Gray;
            this.label_Subchain1Length.Location = new System.Drawing.Point(226, 184);
            this.label_Subchain1Length.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_Subchain1Length.Name = "label_Subchain1Length";
            this.label_Subchain1Length.Size = new System.Drawing.Size(125, 12);
            this.label_Subchain1Length.TabIndex = 32;
            this.label_Subchain1Length.Text = "还可以输入1024个字节";
            this.label_Subchain1Length.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Subchain1Length.Visible = false;
            // 
            // label_Subchain2Length
            // 
            this.label_Subchain2Length.AutoSize = true;
            this.label_Subchain2Length.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Subchain2Length.ForeColor = System.Drawing.Color.Gray;
            this.label_Subchain2Length.Location = new System.Drawing.Point(225, 231);
            this.label_Subchain2Length.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_Subchain2Length.Name = "label_Subchain2Length";
            this.label_Subchain2Length.Size = new System.Drawing.Size(125, 12);
            this.label_Subchain2Length.TabIndex = 32;
            this.label_Subchain2Length.Text = "还可以输入1024个字节";
            this.label_Subchain2Length.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Subchain2Length.Visible = false;
            // 
            // label_Subchain3Length
            // 
            this.label_Subchain3Length.AutoSize = true;
            this.label_Subchain3Length.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Subchain3Length.ForeColor = System.Drawing.Color.Gray;
            this.label_Subchain3Length.Location = new System.Drawing.Point(225, 277);
            this.label_Subchain3Length.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_Subchain3Length.Name = "label_Subchain3Length";
            this.label_Subchain3Length.Size = new System.Drawing.Size(125, 12);
            this.label_Subchain3Length.TabIndex = 32;
            this.label_Subchain3Length.Text = "还可以输入1024个字节";
            this.label_Subchain3Length.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Subchain3Length.Visible = false;
            // 
            // label_Subchain4Length
            // 
            this.label_Subchain4Length.AutoSize = true;
            this.label_Subchain4Length.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Subchain4Length.ForeColor = System.Drawing.Color.Gray;
            this.label_Subchain4Length.Location = new System.Drawing.Point(226, 321);
            this.label_Subchain4Length.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_Subchain4Length.Name = "label_Subchain4Length";
            this.label_Subchain4Length.Size = new System.Drawing.Size(125, 12);
            this.label_Subchain4Length.TabIndex = 32;
            this.label_Subchain4Length.Text = "还可以输入1024个字节";
            this.label_Subchain4Length.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Subchain4Length.Visible = false;
            // 
            // label_Subchain5Length
            // 
            this.label_Subchain5Length.AutoSize = true;
            this.label_Subchain5Length.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Subchain5Length.ForeColor = System.Drawing.Color.Gray;
            this.label_Subchain5Length.Location = new System.Drawing.Point(225, 366);
            this.label_Subchain5Length.MinimumSize = new System.Drawing.Size(59, 12);
            this.label_Subchain5Length.Name = "label_Subchain5Length";
            this.label_Subchain5Length.Size = new System.Drawing.Size(125, 12);
            this.label_Subchain5Length.TabIndex = 32;
            this.label_Subchain5Length.Text = "还可以输入1024个字节";
            this.label_Subchain5Length.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Subchain5Length.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(11, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 12);
            this.label16.TabIndex = 33;
            this.label16.Text = "错误：";
            // 
            // panel_warning
            // 
            this.panel_warning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.panel_warning.Controls.Add(this.label16);
            this.panel_warning.Controls.Add(this.label_Warning);
            this.panel_warning.Location = new System.Drawing.Point(402, 486);
            this.panel_warning.Name = "panel_warning";
            this.panel_warning.Size = new System.Drawing.Size(536, 86);
            this.panel_warning.TabIndex = 34;
            this.panel_warning.Visible = false;
            // 
            // pcPreviewPanel
            // 
            this.pcPreviewPanel.Controls.Add(this.webBrowser_pcNormalStyle);
            this.pcPreviewPanel.Controls.Add(this.webBrowser_pcCoreStyle);
            this.pcPreviewPanel.Controls.Add(this.label26);
            this.pcPreviewPanel.Controls.Add(this.label25);
            this.pcPreviewPanel.Location = new System.Drawing.Point(401, 75);
            this.pcPreviewPanel.Name = "pcPreviewPanel";
            this.pcPreviewPanel.Size = new System.Drawing.Size(556, 367);
            this.pcPreviewPanel.TabIndex = 35;
            // 
            // webBrowser_pcNormalStyle
            // 
            this.webBrowser_pcNormalStyle.AllowWebBrowserDrop = false;
            this.webBrowser_pcNormalStyle.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser_pcNormalStyle.Location = new System.Drawing.Point(5, 217);
            this.webBrowser_pcNormalStyle.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_pcNormalStyle.Name = "webBrowser_pcNormalStyle";
            this.webBrowser_pcNormalStyle.ScrollBarsEnabled = false;
            this.webBrowser_pcNormalStyle.Size = new System.Drawing.Size(545, 141);
            this.webBrowser_pcNormalStyle.TabIndex = 32;
            // 
            // webBrowser_pcCoreStyle
            // 
            this.webBrowser_pcCoreStyle.AllowWebBrowserDrop = false;
            this.webBrowser_pcCoreStyle.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser_pcCoreStyle.Location = new System.Drawing.Point(5, 33);
            this.webBrowser_pcCoreStyle.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_pcCoreStyle.Name = "webBrowser_pcCoreStyle";
            this.webBrowser_pcCoreStyle.ScrollBarsEnabled = false;
            this.webBrowser_pcCoreStyle.Size = new System.Drawing.Size(545, 141);
            this.webBrowser_pcCoreStyle.TabIndex = 33;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(3, 189);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(83, 12);
            this.label26.TabIndex = 30;
            this.label26.Text = "普通样式预览";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(-1, 8);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(122, 12);
            this.label25.TabIndex = 31;
            this.label25.Text = "核心商业词样式预览";
            // 
            // mobilePreviewPanel
            // 
            this.mobilePreviewPanel.Controls.Add(this.webBrowser_mobileStyle);
            this.mobilePreviewPanel.Controls.Add(this.label28);
            this.mobilePreviewPanel.Location = new System.Drawing.Point(401, 75);
            this.mobilePreviewPanel.Name = "mobilePreviewPanel";
            this.mobilePreviewPanel.Size = new System.Drawing.Size(556, 367);
            this.mobilePreviewPanel.TabIndex = 36;
            this.mobilePreviewPanel.Visible = false;
            // 
            // webBrowser_mobileStyle
            // 
            this.webBrowser_mobileStyle.AllowWebBrowserDrop = false;
            this.webBrowser_mobileStyle.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser_mobileStyle.Location = new System.Drawing.Point(145, 46);
            this.webBrowser_mobileStyle.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_mobileStyle.Name = "webBrowser_mobileStyle";
            this.webBrowser_mobileStyle.ScrollBarsEnabled = false;
            this.webBrowser_mobileStyle.Size = new System.Drawing.Size(260, 260);
            this.webBrowser_mobileStyle.TabIndex = 33;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(-1, 8);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(83, 12);
            this.label28.TabIndex = 31;
            this.label28.Text = "无线样式预览";
            // 
            // button_removePic
            // 
            this.button_removePic.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.button_removePic.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.button_removePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_removePic.Location = new System.Drawing.Point(175, 445);
            this.button_removePic.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.button_removePic.Name = "button_removePic";
            this.button_removePic.Size = new System.Drawing.Size(75, 22);
            this.button_removePic.State = Melrorix.MyControl.MyButtonState.Normal;
            this.button_removePic.TabIndex = 27;
            this.button_removePic.Text = "删除图片";
            this.button_removePic.UseVisualStyleBackColor = true;
            this.button_removePic.Click += new System.EventHandler(this.btn_removePic_Click);
            // 
            // textBox_ExtraideaNameLength
            // 
            this.textBox_ExtraideaNameLength.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_ExtraideaNameLength.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBox_ExtraideaNameLength.Location = new System.Drawing.Point(22, 106);
            this.textBox_ExtraideaNameLength.Multiline = true;
            this.textBox_ExtraideaNameLength.Name = "textBox_ExtraideaNameLength";
            this.textBox_ExtraideaNameLength.Size = new System.Drawing.Size(346, 29);
            this.textBox_ExtraideaNameLength.TabIndex = 37;
            this.textBox_ExtraideaNameLength.Text = "请至少撰写3条子链，总长度小于50个字节，尽量确保子链飘红，与关键词相关。";
            // 
            // MyExtraideaAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(960, 680);
            this.CloseButton = true;
            this.Controls.Add(this.textBox_ExtraideaNameLength);
            this.Controls.Add(this.mobilePreviewPanel);
            this.Controls.Add(this.pcPreviewPanel);
            this.Controls.Add(this.panel_warning);
            this.Controls.Add(this.label_Subchain5Length);
            this.Controls.Add(this.label_Subchain4Length);
            this.Controls.Add(this.label_Subchain3Length);
            this.Controls.Add(this.label_Subchain2Length);
            this.Controls.Add(this.label_Subchain1Length);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.radioButton_Mobile);
            this.Controls.Add(this.radioButton_Pc);
            this.Controls.Add(this.button_clear);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.button_removePic);
            this.Controls.Add(this.button_chooseFile);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBox_Subchain1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_Subchain2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBox_Subchain3);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBox_Subchain4);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.textBox_Subchain5);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.textBox_PicUrl);
            this.Controls.Add(this.label_DescOneLength);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label_LineURL);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label_LinkURLLength);
            this.Controls.Add(this.textBox_Subchain1Url);
            this.Controls.Add(this.textBox_Subchain2Url);
            this.Controls.Add(this.textBox_Subchain3Url);
            this.Controls.Add(this.textBox_Subchain4Url);
            this.Controls.Add(this.textBox_Subchain5Url);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label_ExtraideaName);
            this.Controls.Add(this.combox_Group);
            this.Controls.Add(this.combox_Plan);
            this.Controls.Add(this.label1);
            this.HeaderText = "添加附加创意";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.MaximumSize = new System.Drawing.Size(960, 680);
            this.MinimumSize = new System.Drawing.Size(960, 680);
            this.Name = "MyExtraideaAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MyExtraideaAdd";
            this.Load += new System.EventHandler(this.MyExtraideaAdd_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.combox_Plan, 0);
            this.Controls.SetChildIndex(this.combox_Group, 0);
            this.Controls.SetChildIndex(this.label_ExtraideaName, 0);
            this.Controls.SetChildIndex(this.label23, 0);
            this.Controls.SetChildIndex(this.textBox_Subchain5Url, 0);
            this.Controls.SetChildIndex(this.textBox_Subchain4Url, 0);
            this.Controls.SetChildIndex(this.textBox_Subchain3Url, 0);
            this.Controls.SetChildIndex(this.textBox_Subchain2Url, 0);
            this.Controls.SetChildIndex(this.textBox_Subchain1Url, 0);
            this.Controls.SetChildIndex(this.label_LinkURLLength, 0);
            this.Controls.SetChildIndex(this.label19, 0);
            this.Controls.SetChildIndex(this.label15, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label27, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label_LineURL, 0);
            this.Controls.SetChildIndex(this.label21, 0);
            this.Controls.SetChildIndex(this.label24, 0);
            this.Controls.SetChildIndex(this.label17, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label_DescOneLength, 0);
            this.Controls.SetChildIndex(this.textBox_PicUrl, 0);
            this.Controls.SetChildIndex(this.label22, 0);
            this.Controls.SetChildIndex(this.textBox_Subchain5, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.textBox_Subchain4, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.textBox_Subchain3, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.textBox_Subchain2, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.textBox_Subchain1, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.btn_Save, 0);
            this.Controls.SetChildIndex(this.button_chooseFile, 0);
            this.Controls.SetChildIndex(this.button_removePic, 0);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.button_clear, 0);
            this.Controls.SetChildIndex(this.radioButton_Pc, 0);
            this.Controls.SetChildIndex(this.radioButton_Mobile, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.Controls.SetChildIndex(this.label_Subchain1Length, 0);
            this.Controls.SetChildIndex(this.label_Subchain2Length, 0);
            this.Controls.SetChildIndex(this.label_Subchain3Length, 0);
            this.Controls.SetChildIndex(this.label_Subchain4Length, 0);
            this.Controls.SetChildIndex(this.label_Subchain5Length, 0);
            this.Controls.SetChildIndex(this.panel_warning, 0);
            this.Controls.SetChildIndex(this.pcPreviewPanel, 0);
            this.Controls.SetChildIndex(this.mobilePreviewPanel, 0);
            this.Controls.SetChildIndex(this.textBox_ExtraideaNameLength, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel_warning.ResumeLayout(false);
            this.panel_warning.PerformLayout();
            this.pcPreviewPanel.ResumeLayout(false);
            this.pcPreviewPanel.PerformLayout();
            this.mobilePreviewPanel.ResumeLayout(false);
            this.mobilePreviewPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Melrorix.MyControl.MyComboBox combox_Plan;
        private Melrorix.MyControl.MyComboBox combox_Group;
        private System.Windows.Forms.Label label_ExtraideaName;
        private Melrorix.MyControl.MyTextBox textBox_Subchain1Url;
        private System.Windows.Forms.Label label_DescOneLength;
        private Melrorix.MyControl.MyTextBox textBox_Subchain1;
        private Melrorix.MyControl.MyTextBox textBox_PicUrl;
        private System.Windows.Forms.Label label_LineURL;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label_Warning;
        private Melrorix.MyControl.MyButton btn_Save;
        private Melrorix.MyControl.MyButton btn_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton_Pc;
        private System.Windows.Forms.RadioButton radioButton_Mobile;
        private Melrorix.MyControl.MyButton button_clear;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_LinkURLLength;
        private Melrorix.MyControl.MyTextBox textBox_Subchain2Url;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Melrorix.MyControl.MyTextBox textBox_Subchain2;
        private Melrorix.MyControl.MyTextBox textBox_Subchain3Url;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private Melrorix.MyControl.MyTextBox textBox_Subchain3;
        private Melrorix.MyControl.MyTextBox textBox_Subchain4Url;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private Melrorix.MyControl.MyTextBox textBox_Subchain4;
        private Melrorix.MyControl.MyTextBox textBox_Subchain5Url;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private Melrorix.MyControl.MyTextBox textBox_Subchain5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private Melrorix.MyControl.MyButton button_chooseFile;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label_Subchain1Length;
        private System.Windows.Forms.Label label_Subchain2Length;
        private System.Windows.Forms.Label label_Subchain3Length;
        private System.Windows.Forms.Label label_Subchain4Length;
        private System.Windows.Forms.Label label_Subchain5Length;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel_warning;
        private System.Windows.Forms.Panel pcPreviewPanel;
        private System.Windows.Forms.WebBrowser webBrowser_pcNormalStyle;
        private System.Windows.Forms.WebBrowser webBrowser_pcCoreStyle;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel mobilePreviewPanel;
        private System.Windows.Forms.WebBrowser webBrowser_mobileStyle;
        private System.Windows.Forms.Label label28;
        private Melrorix.MyControl.MyButton button_removePic;
        private System.Windows.Forms.TextBox textBox_ExtraideaNameLength;
    }
}
