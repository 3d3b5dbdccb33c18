namespace Melrorix.Windows
{
    partial class MyGroupAdd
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
            this.components = new System.ComponentModel.Container();
            this.comboBox_plan = new Melrorix.MyControl.MyComboBox();
            this.Lbl_PromotionPlan = new System.Windows.Forms.Label();
            this.Btn_SaveGroup = new Melrorix.MyControl.MyButton();
            this.Btn_Cancel = new Melrorix.MyControl.MyButton();
            this.textBox_maxPrice = new Melrorix.MyControl.MyTextBox(this.components);
            this.textBox_cpcGrpName = new Melrorix.MyControl.MyTextBox(this.components);
            this.Lbl_MostPrice = new System.Windows.Forms.Label();
            this.Lbl_GroupName = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.label_Warning = new System.Windows.Forms.Label();
            this.btn_Continue = new Melrorix.MyControl.MyButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label_name_lenght = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_plan
            // 
            this.comboBox_plan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_plan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_plan.FormattingEnabled = true;
            this.comboBox_plan.Location = new System.Drawing.Point(20, 42);
            this.comboBox_plan.Name = "comboBox_plan";
            this.comboBox_plan.Size = new System.Drawing.Size(265, 20);
            this.comboBox_plan.TabIndex = 3;
            this.comboBox_plan.SelectedIndexChanged += new System.EventHandler(this.comboBox_plan_SelectedIndexChanged);
            // 
            // Lbl_PromotionPlan
            // 
            this.Lbl_PromotionPlan.Location = new System.Drawing.Point(20, 20);
            this.Lbl_PromotionPlan.Name = "Lbl_PromotionPlan";
            this.Lbl_PromotionPlan.Size = new System.Drawing.Size(265, 12);
            this.Lbl_PromotionPlan.TabIndex = 2;
            this.Lbl_PromotionPlan.Text = "目标推广计划名称：";
            // 
            // Btn_SaveGroup
            // 
            this.Btn_SaveGroup.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.Btn_SaveGroup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.Btn_SaveGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_SaveGroup.Location = new System.Drawing.Point(204, 213);
            this.Btn_SaveGroup.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.Btn_SaveGroup.Name = "Btn_SaveGroup";
            this.Btn_SaveGroup.Size = new System.Drawing.Size(75, 30);
            this.Btn_SaveGroup.State = Melrorix.MyControl.MyButtonState.Normal;
            this.Btn_SaveGroup.TabIndex = 5;
            this.Btn_SaveGroup.Text = "保存推广组";
            this.Btn_SaveGroup.UseVisualStyleBackColor = true;
            this.Btn_SaveGroup.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.Btn_Cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.Btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Cancel.Location = new System.Drawing.Point(293, 213);
            this.Btn_Cancel.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 30);
            this.Btn_Cancel.State = Melrorix.MyControl.MyButtonState.Normal;
            this.Btn_Cancel.TabIndex = 4;
            this.Btn_Cancel.Text = " 取  消  ";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // textBox_maxPrice
            // 
            this.textBox_maxPrice.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_maxPrice.DefaultValue = null;
            this.textBox_maxPrice.Format = "^\\d{0,3}(?:|(?:\\.)|(?:\\.\\d{1,2}))$";
            this.textBox_maxPrice.FormatOut = null;
            this.textBox_maxPrice.Location = new System.Drawing.Point(20, 147);
            this.textBox_maxPrice.Name = "textBox_maxPrice";
            this.textBox_maxPrice.Size = new System.Drawing.Size(265, 21);
            this.textBox_maxPrice.TabIndex = 21;
            this.textBox_maxPrice.Enter += new System.EventHandler(this.textBox_maxPrice_Enter);
            this.textBox_maxPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_maxPrice_KeyPress);
            this.textBox_maxPrice.Leave += new System.EventHandler(this.textBox_maxPrice_Leave);
            // 
            // textBox_cpcGrpName
            // 
            this.textBox_cpcGrpName.BackColorEnter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(220)))), ((int)(((byte)(255)))));
            this.textBox_cpcGrpName.DefaultValue = null;
            this.textBox_cpcGrpName.Format = "";
            this.textBox_cpcGrpName.FormatOut = null;
            this.textBox_cpcGrpName.Location = new System.Drawing.Point(20, 94);
            this.textBox_cpcGrpName.MaxLength = 30;
            this.textBox_cpcGrpName.Name = "textBox_cpcGrpName";
            this.textBox_cpcGrpName.Size = new System.Drawing.Size(265, 21);
            this.textBox_cpcGrpName.TabIndex = 20;
            this.textBox_cpcGrpName.TextChanged += new System.EventHandler(this.textBox_cpcGrpName_TextChanged);
            this.textBox_cpcGrpName.Enter += new System.EventHandler(this.textBox_cpcGrpName_Enter);
            this.textBox_cpcGrpName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_cpcGrpName_KeyPress);
            this.textBox_cpcGrpName.Leave += new System.EventHandler(this.textBox_cpcGrpName_Leave);
            // 
            // Lbl_MostPrice
            // 
            this.Lbl_MostPrice.Location = new System.Drawing.Point(20, 125);
            this.Lbl_MostPrice.Name = "Lbl_MostPrice";
            this.Lbl_MostPrice.Size = new System.Drawing.Size(265, 12);
            this.Lbl_MostPrice.TabIndex = 16;
            this.Lbl_MostPrice.Text = "推广组出价（元）：";
            // 
            // Lbl_GroupName
            // 
            this.Lbl_GroupName.Location = new System.Drawing.Point(20, 72);
            this.Lbl_GroupName.Name = "Lbl_GroupName";
            this.Lbl_GroupName.Size = new System.Drawing.Size(265, 12);
            this.Lbl_GroupName.TabIndex = 17;
            this.Lbl_GroupName.Text = "新建推广组名称：";
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.label_Warning);
            this.mainPanel.Controls.Add(this.btn_Continue);
            this.mainPanel.Controls.Add(this.label2);
            this.mainPanel.Controls.Add(this.label_name_lenght);
            this.mainPanel.Controls.Add(this.textBox_maxPrice);
            this.mainPanel.Controls.Add(this.textBox_cpcGrpName);
            this.mainPanel.Controls.Add(this.Lbl_MostPrice);
            this.mainPanel.Controls.Add(this.Lbl_GroupName);
            this.mainPanel.Controls.Add(this.Btn_SaveGroup);
            this.mainPanel.Controls.Add(this.Btn_Cancel);
            this.mainPanel.Controls.Add(this.comboBox_plan);
            this.mainPanel.Controls.Add(this.Lbl_PromotionPlan);
            this.mainPanel.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.mainPanel.Location = new System.Drawing.Point(1, 31);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(428, 258);
            this.mainPanel.TabIndex = 1;
            // 
            // label_Warning
            // 
            this.label_Warning.AutoSize = true;
            this.label_Warning.ForeColor = System.Drawing.Color.Red;
            this.label_Warning.Location = new System.Drawing.Point(20, 180);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(0, 12);
            this.label_Warning.TabIndex = 25;
            // 
            // btn_Continue
            // 
            this.btn_Continue.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(228)))), ((int)(((byte)(238)))));
            this.btn_Continue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(221)))));
            this.btn_Continue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Continue.Location = new System.Drawing.Point(49, 213);
            this.btn_Continue.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(211)))), ((int)(((byte)(250)))));
            this.btn_Continue.Name = "btn_Continue";
            this.btn_Continue.Size = new System.Drawing.Size(141, 30);
            this.btn_Continue.State = Melrorix.MyControl.MyButtonState.Normal;
            this.btn_Continue.TabIndex = 24;
            this.btn_Continue.Text = "保存并继续添加关键词";
            this.btn_Continue.UseVisualStyleBackColor = true;
            this.btn_Continue.Click += new System.EventHandler(this.btn_Continue_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(219)))), ((int)(((byte)(225)))));
            this.label2.Location = new System.Drawing.Point(10, 200);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(408, 1);
            this.label2.TabIndex = 23;
            this.label2.Text = "label2";
            // 
            // label_name_lenght
            // 
            this.label_name_lenght.ForeColor = System.Drawing.Color.Gray;
            this.label_name_lenght.Location = new System.Drawing.Point(291, 97);
            this.label_name_lenght.Name = "label_name_lenght";
            this.label_name_lenght.Size = new System.Drawing.Size(127, 12);
            this.label_name_lenght.TabIndex = 22;
            this.label_name_lenght.Text = "还可以输入30个字节";
            // 
            // MyGroupAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 290);
            this.CloseButton = true;
            this.Controls.Add(this.mainPanel);
            this.HeaderText = "添加推广组";
            this.Icon = global::Melrorix.Windows.Properties.Resources.melrorix_ico;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyGroupAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "添加推广组";
            this.Load += new System.EventHandler(this.MyGroupAdd_Load);
            this.Controls.SetChildIndex(this.mainPanel, 0);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Melrorix.MyControl.MyComboBox comboBox_plan;
        private System.Windows.Forms.Label Lbl_PromotionPlan;
        private Melrorix.MyControl.MyButton Btn_SaveGroup;
        private Melrorix.MyControl.MyButton Btn_Cancel;
        private Melrorix.MyControl.MyTextBox textBox_maxPrice;
        private Melrorix.MyControl.MyTextBox textBox_cpcGrpName;
        private System.Windows.Forms.Label Lbl_MostPrice;
        private System.Windows.Forms.Label Lbl_GroupName;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Label label_name_lenght;
        private System.Windows.Forms.Label label2;
        private Melrorix.MyControl.MyButton btn_Continue;
        private System.Windows.Forms.Label label_Warning;
    }
}
