namespace Melrorix.Windows
{
    partial class MyIdeaAdd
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

        #region 设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_AddTo = new System.Windows.Forms.Label();
            this.combox_Plan = new Melrorix.MyControl.MyComboBox();
            this.combox_Group = new Melrorix.MyControl.MyComboBox();
            this.label_IdeaName = new System.Windows.Forms.Label();
            this.label_IdeaNameLength = new System.Windows.Forms.Label();
            this.textBox_IdeaName = new Melrorix.MyControl.MyTextBox(this.components);
            this.label_DescOneLength = new System.Windows.Forms.Label();
            this.label_DescOne = new System.Windows.Forms.Label();
            this.textBox_DescOne = new Melrorix.MyControl.MyTextBox(this.components);
            this.textBox_DescTwo = new Melrorix.MyControl.MyTextBox(this.components);
            this.label_DescTwoLength = new System.Windows.Forms.Label();
            this.label_DescTwo = new System.Windows.Forms.Label();
            this.textBox_VisitUrl = new Melrorix.MyControl.MyTextBox(this.components);
            this.label_LinkURLLength = new System.Windows.Forms.Label();
            this.label_LineURL = new System.Windows.Forms.Label();
            this.textBox_ShowUrl = new Melrorix.MyControl.MyTextBox(this.components);
            this.label_URLLength = new System.Windows.Forms.Label();
            this.label_URL = new System.Windows.Forms.Label();
            this.linkLabel_URL = new System.Windows.Forms.LinkLabel();
            this.btn_InsertWildCards = new Melrorix.MyControl.MyButton();
            this.btn_DescOne = new Melrorix.MyControl.MyButton();
            this.btn_DescTwo = new Melrorix.MyControl.MyButton();
            this.label13 = new System.Windows.Forms.Label();
            this.label_Warning = new System.Windows.Forms.Label();
            this.btn_Save = new Melrorix.MyControl.MyButton();
            this.btn_Cancel = new Melrorix.MyControl.MyButton();
            this.label1 = new System.Windows.Forms.Label();
            this.webBrowser_ideahtml = new System.Windows.Forms.WebBrowser();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.textBox_MobileShowUrl = new Melrorix.MyControl.MyTextBox(this.components);
            this.label_MobileShowUrlLength = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_MobileVisitUrl = new Melrorix.MyControl.MyTextBox(this.components);
            this.label_MobileVisitUrlLength = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_AddTo
            // 
            this.label_AddTo.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AddTo.Location = new System.Drawing.Point(1, 50);
            this.label_AddTo.Name = "label_AddTo";
            this.label_AddTo.Size = new System.Drawing.Size(194, 12);
            this.label_AddTo.TabIndex = 1;
            this.label_AddTo.Text = "·添加至:";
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
            this.combox_Plan.Location = new System.Drawing.Point(10, 68);
            this.combox_Plan.Name = "combox_Plan";
            this.combox_Plan.Size = new System.Drawing.Size(170, 22);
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
            this.combox_Group.Location = new System.Drawing.Point(186, 68);
            this.combox_Group.Name = "combox_Group";
            this.combox_Group.Size = new System.Drawing.Size(170, 22);
            this.combox_Group.TabIndex = 3;
            this.combox_Group.SelectedIndexChanged += new System.EventHandler(this.combox_Group_SelectedIndexChanged);
            // 
            // label_IdeaName
            // 
            this.label_IdeaName.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_IdeaName.Location = new System.Drawing.Point(10, 94);
            this.label_IdeaName.Name = "label_IdeaName";
            this.label_IdeaName.Size = new System.Drawing.Size(130, 12);
            this.label_IdeaName.TabIndex = 4;
            this.label_IdeaName.Text = "输入创意标题：";
            // 
            // label_IdeaNameLength
            // 
            this.label_IdeaNameLength.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_IdeaNameLength.Location = new System.Drawing.Point(175, 94);
            this.label_IdeaNameLength.Name = "label_IdeaNameLength";
            this.label_IdeaNameLength.Size = new System.Drawing.Size(168, 12);
            this.label_IdeaNameLength.TabIndex = 5;
            this.label_IdeaNameLength.Text = "还可以输入50个字节";
            this.label_IdeaNameLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_IdeaName
            // 
            this.textBox_IdeaName.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_IdeaName.DefaultValue = null;
            this.textBox_IdeaName.Format = "";
            this.textBox_IdeaName.FormatOut = null;
            this.textBox_IdeaName.Location = new System.Drawing.Point(10, 112);
            this.textBox_IdeaName.Name = "textBox_IdeaName";
            this.textBox_IdeaName.Size = new System.Drawing.Size(343, 21);
            this.textBox_IdeaName.TabIndex = 6;
            this.textBox_IdeaName.Tag = "50";
            this.textBox_IdeaName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_IdeaName.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_IdeaName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_IdeaName_KeyDown);
            this.textBox_IdeaName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_IdeaName.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label_DescOneLength
            // 
            this.label_DescOneLength.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DescOneLength.Location = new System.Drawing.Point(177, 165);
            this.label_DescOneLength.Name = "label_DescOneLength";
            this.label_DescOneLength.Size = new System.Drawing.Size(166, 12);
            this.label_DescOneLength.TabIndex = 8;
            this.label_DescOneLength.Text = "还可以输入80个字节";
            this.label_DescOneLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_DescOne
            // 
            this.label_DescOne.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DescOne.Location = new System.Drawing.Point(10, 165);
            this.label_DescOne.Name = "label_DescOne";
            this.label_DescOne.Size = new System.Drawing.Size(161, 12);
            this.label_DescOne.TabIndex = 7;
            this.label_DescOne.Text = "输入创意描述第一行：";
            // 
            // textBox_DescOne
            // 
            this.textBox_DescOne.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_DescOne.DefaultValue = null;
            this.textBox_DescOne.Format = "";
            this.textBox_DescOne.FormatOut = null;
            this.textBox_DescOne.Location = new System.Drawing.Point(10, 183);
            this.textBox_DescOne.Multiline = true;
            this.textBox_DescOne.Name = "textBox_DescOne";
            this.textBox_DescOne.Size = new System.Drawing.Size(343, 42);
            this.textBox_DescOne.TabIndex = 9;
            this.textBox_DescOne.Tag = "80";
            this.textBox_DescOne.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_DescOne.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_DescOne.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_DescOne_KeyDown);
            this.textBox_DescOne.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_DescOne.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // textBox_DescTwo
            // 
            this.textBox_DescTwo.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_DescTwo.DefaultValue = null;
            this.textBox_DescTwo.Format = "";
            this.textBox_DescTwo.FormatOut = null;
            this.textBox_DescTwo.Location = new System.Drawing.Point(10, 275);
            this.textBox_DescTwo.Multiline = true;
            this.textBox_DescTwo.Name = "textBox_DescTwo";
            this.textBox_DescTwo.Size = new System.Drawing.Size(343, 42);
            this.textBox_DescTwo.TabIndex = 12;
            this.textBox_DescTwo.Tag = "80";
            this.textBox_DescTwo.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_DescTwo.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_DescTwo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_DescOne_KeyDown);
            this.textBox_DescTwo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_DescTwo.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label_DescTwoLength
            // 
            this.label_DescTwoLength.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DescTwoLength.Location = new System.Drawing.Point(186, 257);
            this.label_DescTwoLength.Name = "label_DescTwoLength";
            this.label_DescTwoLength.Size = new System.Drawing.Size(157, 12);
            this.label_DescTwoLength.TabIndex = 11;
            this.label_DescTwoLength.Text = "还可以输入80个字节";
            this.label_DescTwoLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_DescTwo
            // 
            this.label_DescTwo.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DescTwo.Location = new System.Drawing.Point(10, 257);
            this.label_DescTwo.Name = "label_DescTwo";
            this.label_DescTwo.Size = new System.Drawing.Size(157, 12);
            this.label_DescTwo.TabIndex = 10;
            this.label_DescTwo.Text = "输入创意描述第二行：";
            // 
            // textBox_VisitUrl
            // 
            this.textBox_VisitUrl.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_VisitUrl.DefaultValue = null;
            this.textBox_VisitUrl.Format = "";
            this.textBox_VisitUrl.FormatOut = null;
            this.textBox_VisitUrl.Location = new System.Drawing.Point(10, 367);
            this.textBox_VisitUrl.MaxLength = 1024;
            this.textBox_VisitUrl.Name = "textBox_VisitUrl";
            this.textBox_VisitUrl.Size = new System.Drawing.Size(343, 21);
            this.textBox_VisitUrl.TabIndex = 15;
            this.textBox_VisitUrl.Tag = "1017";
            this.textBox_VisitUrl.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_VisitUrl.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_VisitUrl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_VisitUrl.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label_LinkURLLength
            // 
            this.label_LinkURLLength.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LinkURLLength.Location = new System.Drawing.Point(175, 349);
            this.label_LinkURLLength.Name = "label_LinkURLLength";
            this.label_LinkURLLength.Size = new System.Drawing.Size(180, 12);
            this.label_LinkURLLength.TabIndex = 14;
            this.label_LinkURLLength.Text = "还可以输入1017个字节";
            this.label_LinkURLLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_LineURL
            // 
            this.label_LineURL.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_LineURL.Location = new System.Drawing.Point(10, 349);
            this.label_LineURL.Name = "label_LineURL";
            this.label_LineURL.Size = new System.Drawing.Size(135, 12);
            this.label_LineURL.TabIndex = 13;
            this.label_LineURL.Text = "输入访问URL：";
            // 
            // textBox_ShowUrl
            // 
            this.textBox_ShowUrl.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_ShowUrl.DefaultValue = null;
            this.textBox_ShowUrl.Format = "";
            this.textBox_ShowUrl.FormatOut = null;
            this.textBox_ShowUrl.Location = new System.Drawing.Point(10, 430);
            this.textBox_ShowUrl.MaxLength = 43;
            this.textBox_ShowUrl.Name = "textBox_ShowUrl";
            this.textBox_ShowUrl.Size = new System.Drawing.Size(343, 21);
            this.textBox_ShowUrl.TabIndex = 18;
            this.textBox_ShowUrl.Tag = "36";
            this.textBox_ShowUrl.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_ShowUrl.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_ShowUrl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_ShowUrl.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label_URLLength
            // 
            this.label_URLLength.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_URLLength.Location = new System.Drawing.Point(173, 412);
            this.label_URLLength.Name = "label_URLLength";
            this.label_URLLength.Size = new System.Drawing.Size(170, 12);
            this.label_URLLength.TabIndex = 17;
            this.label_URLLength.Text = "还可以输入36个字节";
            this.label_URLLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_URL
            // 
            this.label_URL.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_URL.Location = new System.Drawing.Point(10, 412);
            this.label_URL.Name = "label_URL";
            this.label_URL.Size = new System.Drawing.Size(135, 12);
            this.label_URL.TabIndex = 16;
            this.label_URL.Text = "输入显示URL：";
            // 
            // linkLabel_URL
            // 
            this.linkLabel_URL.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel_URL.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(108)))), ((int)(((byte)(174)))));
            this.linkLabel_URL.Location = new System.Drawing.Point(10, 394);
            this.linkLabel_URL.Name = "linkLabel_URL";
            this.linkLabel_URL.Size = new System.Drawing.Size(101, 12);
            this.linkLabel_URL.TabIndex = 20;
            this.linkLabel_URL.TabStop = true;
            this.linkLabel_URL.Text = "查看推广注册域名";
            this.linkLabel_URL.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(108)))), ((int)(((byte)(174)))));
            this.linkLabel_URL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_URL_LinkClicked);
            // 
            // btn_InsertWildCards
            // 
            this.btn_InsertWildCards.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_InsertWildCards.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_InsertWildCards.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_InsertWildCards.Location = new System.Drawing.Point(10, 139);
            this.btn_InsertWildCards.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_InsertWildCards.Name = "btn_InsertWildCards";
            this.btn_InsertWildCards.Size = new System.Drawing.Size(99, 20);
            this.btn_InsertWildCards.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_InsertWildCards.TabIndex = 21;
            this.btn_InsertWildCards.Text = "插入通配符";
            this.btn_InsertWildCards.UseVisualStyleBackColor = true;
            this.btn_InsertWildCards.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_DescOne
            // 
            this.btn_DescOne.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_DescOne.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_DescOne.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_DescOne.Location = new System.Drawing.Point(10, 231);
            this.btn_DescOne.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_DescOne.Name = "btn_DescOne";
            this.btn_DescOne.Size = new System.Drawing.Size(99, 20);
            this.btn_DescOne.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_DescOne.TabIndex = 22;
            this.btn_DescOne.Text = "插入通配符";
            this.btn_DescOne.UseVisualStyleBackColor = true;
            this.btn_DescOne.Click += new System.EventHandler(this.btn_Click);
            // 
            // btn_DescTwo
            // 
            this.btn_DescTwo.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_DescTwo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_DescTwo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_DescTwo.Location = new System.Drawing.Point(10, 323);
            this.btn_DescTwo.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_DescTwo.Name = "btn_DescTwo";
            this.btn_DescTwo.Size = new System.Drawing.Size(99, 20);
            this.btn_DescTwo.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_DescTwo.TabIndex = 23;
            this.btn_DescTwo.Text = "插入通配符";
            this.btn_DescTwo.UseVisualStyleBackColor = true;
            this.btn_DescTwo.Click += new System.EventHandler(this.btn_Click);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(219)))), ((int)(((byte)(225)))));
            this.label13.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(6, 589);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(702, 1);
            this.label13.TabIndex = 24;
            // 
            // label_Warning
            // 
            this.label_Warning.AutoSize = true;
            this.label_Warning.ForeColor = System.Drawing.Color.Red;
            this.label_Warning.Location = new System.Drawing.Point(7, 556);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(0, 12);
            this.label_Warning.TabIndex = 25;
            // 
            // btn_Save
            // 
            this.btn_Save.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_Save.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Save.Location = new System.Drawing.Point(267, 603);
            this.btn_Save.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 22);
            this.btn_Save.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Save.TabIndex = 27;
            this.btn_Save.Text = "保存创意";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Location = new System.Drawing.Point(373, 603);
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
            this.label1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(371, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "·创意预览:";
            // 
            // webBrowser_ideahtml
            // 
            this.webBrowser_ideahtml.AllowWebBrowserDrop = false;
            this.webBrowser_ideahtml.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser_ideahtml.Location = new System.Drawing.Point(378, 79);
            this.webBrowser_ideahtml.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser_ideahtml.Name = "webBrowser_ideahtml";
            this.webBrowser_ideahtml.ScrollBarsEnabled = false;
            this.webBrowser_ideahtml.Size = new System.Drawing.Size(340, 498);
            this.webBrowser_ideahtml.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(10, 587);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 38;
            // 
            // linkLabel1
            // 
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(108)))), ((int)(((byte)(174)))));
            this.linkLabel1.Location = new System.Drawing.Point(6, 522);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(0, 0);
            this.linkLabel1.TabIndex = 37;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "查看推广注册域名";
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(108)))), ((int)(((byte)(174)))));
            // 
            // textBox_MobileShowUrl
            // 
            this.textBox_MobileShowUrl.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_MobileShowUrl.DefaultValue = null;
            this.textBox_MobileShowUrl.Format = "";
            this.textBox_MobileShowUrl.FormatOut = null;
            this.textBox_MobileShowUrl.Location = new System.Drawing.Point(10, 531);
            this.textBox_MobileShowUrl.MaxLength = 43;
            this.textBox_MobileShowUrl.Name = "textBox_MobileShowUrl";
            this.textBox_MobileShowUrl.Size = new System.Drawing.Size(343, 21);
            this.textBox_MobileShowUrl.TabIndex = 35;
            this.textBox_MobileShowUrl.Tag = "36";
            this.textBox_MobileShowUrl.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_MobileShowUrl.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_MobileShowUrl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_MobileShowUrl.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label_MobileShowUrlLength
            // 
            this.label_MobileShowUrlLength.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MobileShowUrlLength.Location = new System.Drawing.Point(169, 513);
            this.label_MobileShowUrlLength.Name = "label_MobileShowUrlLength";
            this.label_MobileShowUrlLength.Size = new System.Drawing.Size(170, 12);
            this.label_MobileShowUrlLength.TabIndex = 34;
            this.label_MobileShowUrlLength.Text = "还可以输入36个字节";
            this.label_MobileShowUrlLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(10, 513);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 12);
            this.label5.TabIndex = 33;
            this.label5.Text = "移动显示URL：";
            // 
            // textBox_MobileVisitUrl
            // 
            this.textBox_MobileVisitUrl.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_MobileVisitUrl.DefaultValue = null;
            this.textBox_MobileVisitUrl.Format = "";
            this.textBox_MobileVisitUrl.FormatOut = null;
            this.textBox_MobileVisitUrl.Location = new System.Drawing.Point(10, 478);
            this.textBox_MobileVisitUrl.MaxLength = 1024;
            this.textBox_MobileVisitUrl.Name = "textBox_MobileVisitUrl";
            this.textBox_MobileVisitUrl.Size = new System.Drawing.Size(343, 21);
            this.textBox_MobileVisitUrl.TabIndex = 32;
            this.textBox_MobileVisitUrl.Tag = "1017";
            this.textBox_MobileVisitUrl.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox_MobileVisitUrl.Enter += new System.EventHandler(this.textBox_Enter);
            this.textBox_MobileVisitUrl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_MobileVisitUrl.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label_MobileVisitUrlLength
            // 
            this.label_MobileVisitUrlLength.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MobileVisitUrlLength.Location = new System.Drawing.Point(171, 460);
            this.label_MobileVisitUrlLength.Name = "label_MobileVisitUrlLength";
            this.label_MobileVisitUrlLength.Size = new System.Drawing.Size(180, 12);
            this.label_MobileVisitUrlLength.TabIndex = 31;
            this.label_MobileVisitUrlLength.Text = "还可以输入1017个字节";
            this.label_MobileVisitUrlLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(10, 460);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 12);
            this.label7.TabIndex = 30;
            this.label7.Text = "移动访问URL：";
            // 
            // MyIdeaAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(731, 650);
            this.CloseButton = true;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.textBox_MobileShowUrl);
            this.Controls.Add(this.label_MobileShowUrlLength);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_MobileVisitUrl);
            this.Controls.Add(this.label_MobileVisitUrlLength);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.webBrowser_ideahtml);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.label_Warning);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btn_DescTwo);
            this.Controls.Add(this.btn_DescOne);
            this.Controls.Add(this.btn_InsertWildCards);
            this.Controls.Add(this.linkLabel_URL);
            this.Controls.Add(this.textBox_ShowUrl);
            this.Controls.Add(this.label_URLLength);
            this.Controls.Add(this.label_URL);
            this.Controls.Add(this.textBox_VisitUrl);
            this.Controls.Add(this.label_LinkURLLength);
            this.Controls.Add(this.label_LineURL);
            this.Controls.Add(this.textBox_DescTwo);
            this.Controls.Add(this.label_DescTwoLength);
            this.Controls.Add(this.label_DescTwo);
            this.Controls.Add(this.textBox_DescOne);
            this.Controls.Add(this.label_DescOneLength);
            this.Controls.Add(this.label_DescOne);
            this.Controls.Add(this.textBox_IdeaName);
            this.Controls.Add(this.label_IdeaNameLength);
            this.Controls.Add(this.label_IdeaName);
            this.Controls.Add(this.combox_Group);
            this.Controls.Add(this.combox_Plan);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_AddTo);
            this.HeaderText = "添加创意";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.MaximumSize = new System.Drawing.Size(731, 650);
            this.MinimumSize = new System.Drawing.Size(731, 526);
            this.Name = "MyIdeaAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MyIdeaAdd";
            this.Load += new System.EventHandler(this.MyIdeaAdd_Load);
            this.Controls.SetChildIndex(this.label_AddTo, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.combox_Plan, 0);
            this.Controls.SetChildIndex(this.combox_Group, 0);
            this.Controls.SetChildIndex(this.label_IdeaName, 0);
            this.Controls.SetChildIndex(this.label_IdeaNameLength, 0);
            this.Controls.SetChildIndex(this.textBox_IdeaName, 0);
            this.Controls.SetChildIndex(this.label_DescOne, 0);
            this.Controls.SetChildIndex(this.label_DescOneLength, 0);
            this.Controls.SetChildIndex(this.textBox_DescOne, 0);
            this.Controls.SetChildIndex(this.label_DescTwo, 0);
            this.Controls.SetChildIndex(this.label_DescTwoLength, 0);
            this.Controls.SetChildIndex(this.textBox_DescTwo, 0);
            this.Controls.SetChildIndex(this.label_LineURL, 0);
            this.Controls.SetChildIndex(this.label_LinkURLLength, 0);
            this.Controls.SetChildIndex(this.textBox_VisitUrl, 0);
            this.Controls.SetChildIndex(this.label_URL, 0);
            this.Controls.SetChildIndex(this.label_URLLength, 0);
            this.Controls.SetChildIndex(this.textBox_ShowUrl, 0);
            this.Controls.SetChildIndex(this.linkLabel_URL, 0);
            this.Controls.SetChildIndex(this.btn_InsertWildCards, 0);
            this.Controls.SetChildIndex(this.btn_DescOne, 0);
            this.Controls.SetChildIndex(this.btn_DescTwo, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.label_Warning, 0);
            this.Controls.SetChildIndex(this.btn_Save, 0);
            this.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.Controls.SetChildIndex(this.webBrowser_ideahtml, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label_MobileVisitUrlLength, 0);
            this.Controls.SetChildIndex(this.textBox_MobileVisitUrl, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label_MobileShowUrlLength, 0);
            this.Controls.SetChildIndex(this.textBox_MobileShowUrl, 0);
            this.Controls.SetChildIndex(this.linkLabel1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_AddTo;
        private Melrorix.MyControl.MyComboBox combox_Plan;
        private Melrorix.MyControl.MyComboBox combox_Group;
        private System.Windows.Forms.Label label_IdeaName;
        private System.Windows.Forms.Label label_IdeaNameLength;
        private Melrorix.MyControl.MyTextBox textBox_IdeaName;
        private System.Windows.Forms.Label label_DescOneLength;
        private System.Windows.Forms.Label label_DescOne;
        private Melrorix.MyControl.MyTextBox textBox_DescOne;
        private Melrorix.MyControl.MyTextBox textBox_DescTwo;
        private System.Windows.Forms.Label label_DescTwoLength;
        private System.Windows.Forms.Label label_DescTwo;
        private Melrorix.MyControl.MyTextBox textBox_VisitUrl;
        private System.Windows.Forms.Label label_LinkURLLength;
        private System.Windows.Forms.Label label_LineURL;
        private Melrorix.MyControl.MyTextBox textBox_ShowUrl;
        private System.Windows.Forms.Label label_URLLength;
        private System.Windows.Forms.Label label_URL;
        private System.Windows.Forms.LinkLabel linkLabel_URL;
        private Melrorix.MyControl.MyButton btn_InsertWildCards;
        private Melrorix.MyControl.MyButton btn_DescOne;
        private Melrorix.MyControl.MyButton btn_DescTwo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label_Warning;
        private Melrorix.MyControl.MyButton btn_Save;
        private Melrorix.MyControl.MyButton btn_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.WebBrowser webBrowser_ideahtml;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Melrorix.MyControl.MyTextBox textBox_MobileShowUrl;
        private System.Windows.Forms.Label label_MobileShowUrlLength;
        private System.Windows.Forms.Label label5;
        private Melrorix.MyControl.MyTextBox textBox_MobileVisitUrl;
        private System.Windows.Forms.Label label_MobileVisitUrlLength;
        private System.Windows.Forms.Label label7;
    }
}
