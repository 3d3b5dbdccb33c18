using Melrorix.MyControl;

namespace Melrorix.Windows.MyControl
{
    partial class MySearch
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
            this.panel_account = new System.Windows.Forms.Panel();
            this.accountSelectButton1 = new AccountSelectButton();
            this.panel_select = new System.Windows.Forms.Panel();
            this.panel_search = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label_search = new System.Windows.Forms.Label();
            this.comboBox_Condition = new Melrorix.MyControl.MyComboBox();
            this.button_search = new Melrorix.MyControl.MyButton();
            this.textBox_search = new Melrorix.MyControl.MyBaseTextBox();
            this.panel_account.SuspendLayout();
            this.panel_search.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_account
            // 
            this.panel_account.Controls.Add(this.accountSelectButton1);
            this.panel_account.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_account.Location = new System.Drawing.Point(0, 0);
            this.panel_account.Margin = new System.Windows.Forms.Padding(0);
            this.panel_account.Name = "panel_account";
            this.panel_account.Size = new System.Drawing.Size(210, 30);
            this.panel_account.TabIndex = 6;
            // 
            // accountSelectButton1
            // 
            this.accountSelectButton1.LabelAccountText = "";
            this.accountSelectButton1.Location = new System.Drawing.Point(4, 4);
            this.accountSelectButton1.Margin = new System.Windows.Forms.Padding(0);
            this.accountSelectButton1.Name = "accountSelectButton1";
            this.accountSelectButton1.Size = new System.Drawing.Size(192, 22);
            this.accountSelectButton1.TabIndex = 0;
            this.accountSelectButton1.AccountSelectedChanged += new Melrorix.MyControl.AccountSelectedChangedEventHandler(this.accountSelectButton1_AccountSelectedChanged);
            // 
            // panel_select
            // 
            this.panel_select.BackColor = System.Drawing.Color.FromArgb(223, 242, 255);
            this.panel_select.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_select.Location = new System.Drawing.Point(210, 0);
            this.panel_select.Name = "panel_select";
            this.panel_select.Size = new System.Drawing.Size(335, 30);
            this.panel_select.TabIndex = 4;
            // 
            // panel_search
            // 
            this.panel_search.Controls.Add(this.label1);
            this.panel_search.Controls.Add(this.checkBox1);
            this.panel_search.Controls.Add(this.label_search);
            this.panel_search.Controls.Add(this.comboBox_Condition);
            this.panel_search.Controls.Add(this.button_search);
            this.panel_search.Controls.Add(this.textBox_search);
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_search.Location = new System.Drawing.Point(545, 0);
            this.panel_search.Name = "panel_search";
            this.panel_search.Size = new System.Drawing.Size(479, 30);
            this.panel_search.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "查找物料:";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(410, 7);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 9;
            this.checkBox1.Text = "精确搜索";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.MyCheckBox_CheckedChanged);
            // 
            // label_search
            // 
            this.label_search.BackColor = System.Drawing.SystemColors.Window;
            this.label_search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_search.Location = new System.Drawing.Point(330, 5);
            this.label_search.Name = "label_search";
            this.label_search.Size = new System.Drawing.Size(16, 16);
            this.label_search.TabIndex = 8;
            this.label_search.Click += new System.EventHandler(this.label_search_Click);
            // 
            // comboBox_Condition
            // 
            this.comboBox_Condition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_Condition.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBox_Condition.DropDownHeight = 450;
            this.comboBox_Condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Condition.DropDownWidth = 160;
            this.comboBox_Condition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_Condition.Font = new System.Drawing.Font("SimSun", 9F);
            this.comboBox_Condition.ForeColor = System.Drawing.Color.Black;
            this.comboBox_Condition.IntegralHeight = false;
            this.comboBox_Condition.ItemHeight = 16;
            this.comboBox_Condition.Location = new System.Drawing.Point(63, 4);
            this.comboBox_Condition.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox_Condition.MaxDropDownItems = 10;
            this.comboBox_Condition.Name = "comboBox_Condition";
            this.comboBox_Condition.Size = new System.Drawing.Size(150, 22);
            this.comboBox_Condition.TabIndex = 7;
            this.comboBox_Condition.SelectedIndexChanged += new System.EventHandler(this.comboBox_Condition_SelectedIndexChanged);
            // 
            // button_search
            // 
            this.button_search.BackColor = System.Drawing.SystemColors.Control;
            this.button_search.BackGroundColor = System.Drawing.Color.FromArgb(210, 228, 238);
            this.button_search.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_search.BorderColor = System.Drawing.Color.FromArgb(172, 200, 221);
            this.button_search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_search.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_search.Location = new System.Drawing.Point(356, 4);
            this.button_search.MouseOverColor = System.Drawing.Color.FromArgb(156, 211, 250);
            this.button_search.Name = "button_search";
            this.button_search.Size = new System.Drawing.Size(49, 21);
            this.button_search.State = default(Melrorix.MyControl.MyButtonState);
            this.button_search.TabIndex = 4;
            this.button_search.Text = "搜 索";
            this.button_search.UseVisualStyleBackColor = false;
            this.button_search.Click += new System.EventHandler(this.button_search_Click);
            // 
            // textBox_search
            // 
            this.textBox_search.Font = new System.Drawing.Font("SimSun", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox_search.Location = new System.Drawing.Point(220, 4);
            this.textBox_search.Name = "textBox_search";
            this.textBox_search.Size = new System.Drawing.Size(130, 21);
            this.textBox_search.TabIndex = 3;
            this.textBox_search.Text = "请输入搜索内容";
            this.textBox_search.TextChanged += new System.EventHandler(this.textBox_search_TextChanged);
            this.textBox_search.Enter += new System.EventHandler(this.textBox_search_Enter);
            this.textBox_search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_search_KeyDown);
            this.textBox_search.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_search_KeyUp);
            this.textBox_search.Leave += new System.EventHandler(this.textBox_search_Leave);
            // 
            // MySearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(223, 242, 255);
            this.Controls.Add(this.panel_select);
            this.Controls.Add(this.panel_account);
            this.Controls.Add(this.panel_search);
            this.Name = "MySearch";
            this.Size = new System.Drawing.Size(1024, 30);
            this.panel_account.ResumeLayout(false);
            this.panel_search.ResumeLayout(false);
            this.panel_search.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_select;
        private System.Windows.Forms.Panel panel_search;
        private Melrorix.MyControl.MyButton button_search;
        private Melrorix.MyControl.MyBaseTextBox textBox_search;
        public Melrorix.MyControl.MyComboBox comboBox_Condition;
        private System.Windows.Forms.Label label_search;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_account;
        private AccountSelectButton accountSelectButton1;
    }
}
